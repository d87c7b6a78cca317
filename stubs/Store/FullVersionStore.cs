// Stands in for the app store's full-version purchase, which this machine cannot reach: nothing can be
// bought here, so the store answers unpaid. Only a test's own call may mark the purchase as made.
namespace Store;

public static class FullVersionStore
{
    /// <summary>Whether the full version was bought; the program only reads it.</summary>
    public static bool IsPaid { get; internal set; }
}

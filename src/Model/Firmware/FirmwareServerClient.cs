/*
 * Fetches the firmware index and build files over HTTP, turning network errors, failing status
 * codes and unreadable JSON into a FirmwareException with localized text. GetIndexAsync and
 * DownloadAsync both go through GetAsync, which reads the configured server address on each call,
 * so a changed setting applies from the next request on.
 */
using System.Text.Json;
using GalaxyBudsClient.Model.Config;
using GalaxyBudsClient.Utils.Interface;

namespace GalaxyBudsClient.Model.Firmware;

/// <summary>
/// The firmware server at Settings.Data.FirmwareServer: GET index.json lists its builds,
/// GET firmware/{build name} is a build's file.
/// </summary>
public static class FirmwareServerClient
{
    /// <summary>
    /// One client is shared by all requests; a request running past 15 seconds ends in
    /// TaskCanceledException, which GetAsync reports as a network error.
    /// </summary>
    private static readonly HttpClient Http = new() { Timeout = TimeSpan.FromSeconds(15) };
    /// <summary>
    /// Case-insensitive matching lets index keys such as buildName or BuildName fill the properties
    /// of FirmwareRemoteBinary.
    /// </summary>
    private static readonly JsonSerializerOptions Options = new() { PropertyNameCaseInsensitive = true };

    public static async Task<FirmwareRemoteBinary[]> GetIndexAsync()
    {
        var json = await GetAsync("index.json");
        try
        {
            // A JSON null document yields an empty array rather than null.
            return JsonSerializer.Deserialize<FirmwareRemoteBinary[]>(json, Options) ?? [];
        }
        catch (JsonException)
        {
            throw new FirmwareException(Loc.Resolve("fw_select_net_index_error"));
        }
    }

    /// <summary>
    /// The build name is percent-escaped, so a name containing spaces or slashes stays a single
    /// path segment.
    /// </summary>
    public static Task<byte[]> DownloadAsync(FirmwareRemoteBinary build) =>
        GetAsync("firmware/" + Uri.EscapeDataString(build.BuildName));

    private static async Task<byte[]> GetAsync(string path)
    {
        try
        {
            // Relative resolution replaces the last segment of a base address that lacks a
            // trailing slash, so the configured server address must end in a slash to keep its
            // full path.
            using var response = await Http.GetAsync(new Uri(new Uri(Settings.Data.FirmwareServer), path));
            // A non-success status becomes a FirmwareException carrying the numeric code, for
            // example 404; the catch filter below does not match it, so it reaches the caller
            // unchanged.
            if (!response.IsSuccessStatusCode)
                throw new FirmwareException($"{Loc.Resolve("fw_select_http_error")} ({(int)response.StatusCode})");
            return await response.Content.ReadAsByteArrayAsync();
        }
        catch (Exception ex) when (ex is HttpRequestException or TaskCanceledException or UriFormatException)
        {
            throw new FirmwareException(Loc.Resolve("fw_select_net_error"));
        }
    }
}

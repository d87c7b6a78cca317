using GalaxyBudsClient.Model.Config;

namespace GalaxyBudsClient;

public static class Program
{
    [STAThread]
    public static void Main(string[] args)
    {
        Settings.Load();
    }
}

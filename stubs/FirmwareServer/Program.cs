// Stand-in for the firmware list server (the manufacturer's update service, out of reach here).
// FirmwareServer [folder] [port]: serves the firmware files of folder (default: the firmware folder
// beside the program) on 127.0.0.1:port (default 8475) until stopped with Ctrl+C.
// FirmwareServer generate <folder>: writes the sample firmware files into folder.
using FirmwareServer;

if (args is ["generate", var target])
{
    Samples.Write(target);
    return;
}
var folder = args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "firmware");
using var server = new Server(folder, args.Length > 1 ? int.Parse(args[1]) : Server.DefaultPort);
Console.WriteLine($"Serving the firmware files of {folder} at {server.Address} (index.json, firmware/<build>); Ctrl+C stops");
await Task.Delay(Timeout.Infinite);

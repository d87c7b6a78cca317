// Stand-in for the firmware list server (the manufacturer's update service, out of reach here).
// An HTTP server on 127.0.0.1 for the firmware files (*.bin) of one folder.
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;

namespace FirmwareServer;

/// <summary>
/// GET /index.json: a JSON array of the builds of the folder's firmware files, read from their
/// headers; GET /firmware/{build name}: that build's file. The folder is read on every request.
/// </summary>
public sealed class Server : IDisposable
{
    public const int DefaultPort = 8475;

    private readonly HttpListener _listener = new();
    private readonly string _folder;

    /// <param name="port">0 takes a free port.</param>
    public Server(string folder, int port = DefaultPort)
    {
        _folder = folder;
        if (port == 0)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
        }
        Address = new Uri($"http://127.0.0.1:{port}/");
        _listener.Prefixes.Add(Address.ToString());
        _listener.Start();
        _ = Task.Run(ServeAsync);
    }

    public Uri Address { get; }

    /// <summary>
    /// An index entry. Year, month and revision come from the build name's last three characters:
    /// year letter (A = 2001), month letter (A = January), revision (0-9, then A-Z for 10-35).
    /// </summary>
    public record Build(string BuildName, int Model, int Year, int Month, int Revision);

    /// <summary>The build of a firmware file's header ("GBFW", size, model, build name), else null.</summary>
    public static Build? Read(byte[] file)
    {
        if (file.Length < 10 || Encoding.ASCII.GetString(file, 0, 4) != "GBFW" || file[9] < 3 || file.Length < 10 + file[9])
            return null;
        var name = Encoding.UTF8.GetString(file, 10, file[9]);
        var tail = name[^3..].ToUpperInvariant();
        return new Build(name, file[8], 2001 + tail[0] - 'A', tail[1] - 'A' + 1,
            char.IsDigit(tail[2]) ? tail[2] - '0' : tail[2] - 'A' + 10);
    }

    private async Task ServeAsync()
    {
        while (true)
        {
            HttpListenerContext context;
            try
            {
                context = await _listener.GetContextAsync();
            }
            catch (Exception e) when (e is HttpListenerException or ObjectDisposedException)
            {
                return;
            }
            var path = Uri.UnescapeDataString(context.Request.Url!.AbsolutePath);
            var files = Directory.GetFiles(_folder, "*.bin").Order()
                .Select(file => (Build: Read(File.ReadAllBytes(file)), File: file)).Where(f => f.Build != null).ToList();
            var body = path == "/index.json" ? JsonSerializer.SerializeToUtf8Bytes(files.Select(f => f.Build))
                : files.FirstOrDefault(f => path == "/firmware/" + f.Build!.BuildName).File is { } hit ? File.ReadAllBytes(hit)
                : null;
            context.Response.StatusCode = body == null ? 404 : 200;
            Console.WriteLine($"GET {path}: {context.Response.StatusCode}");
            try
            {
                await context.Response.OutputStream.WriteAsync(body ?? []);
                context.Response.Close();
            }
            catch (Exception e) when (e is HttpListenerException or IOException)
            {
                Console.WriteLine($"GET {path}: {e.Message}");
            }
        }
    }

    public void Dispose() => _listener.Close();
}

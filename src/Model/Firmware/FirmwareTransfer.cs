using GalaxyBudsClient.Message;
using GalaxyBudsClient.Message.Decoder;
using GalaxyBudsClient.Message.Encoder;
using GalaxyBudsClient.Platform;

namespace GalaxyBudsClient.Model.Firmware;

/// <summary>
/// Installs a firmware image on the connected earbuds: opens the session, answers their FirmwareData
/// requests from the image and ends with their FirmwareResult, with Connection when the link drops or
/// with ControlTimeout when they fall silent. On Success the earbuds restart; the transfer then
/// connects again, and the next status carries the new version.
/// </summary>
public class FirmwareTransfer(FirmwareBinary binary, BluetoothConnection connection)
{
    /// <summary>How long the earbuds may stay silent during the session, and take to restart.</summary>
    public static TimeSpan ControlTimeout { get; set; } = TimeSpan.FromSeconds(10);

    /// <summary>The earbuds' last reported progress, 0..100.</summary>
    public int Percent { get; private set; }
    /// <summary>Where the last part they asked for starts, and its segment.</summary>
    public uint Offset { get; private set; }
    public uint Segment { get; private set; }
    /// <summary>The bytes of the image sent up to the end of the last part.</summary>
    public long Sent { get; private set; }

    /// <summary>Raised on the connection's thread after each request and progress report.</summary>
    public event EventHandler? Changed;

    public async Task<FirmwareResults> RunAsync()
    {
        if (!connection.IsConnected)
            return FirmwareResults.ConnectionPrecheck;
        var result = new TaskCompletionSource<FirmwareResults>(TaskCreationOptions.RunContinuationsAsynchronously);
        var dropped = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
        using var silence = new CancellationTokenSource(ControlTimeout);
        using var timeout = silence.Token.Register(() => result.TrySetResult(FirmwareResults.ControlTimeout));

        void OnDecoder(object? sender, BaseMessageDecoder decoder)
        {
            silence.CancelAfter(ControlTimeout);
            switch (decoder)
            {
                case FirmwareDataRequestDecoder request:
                    var length = (int)Math.Clamp(binary.Data.Length - (long)request.Offset, 0, request.Length);
                    (Offset, Segment, Sent) = (request.Offset, binary.SegmentAt(request.Offset), request.Offset + length);
                    _ = connection.SendAsync(new FirmwareDataEncoder(request.Offset, binary.Data.AsMemory((int)Offset, length)));
                    break;
                case FirmwareProgressDecoder progress:
                    Percent = progress.Percent;
                    break;
                case FirmwareResultDecoder end:
                    result.TrySetResult(end.Result);
                    return;
                default:
                    return;
            }
            Changed?.Invoke(this, EventArgs.Empty);
        }

        void OnDisconnected(object? sender, string reason)
        {
            dropped.TrySetResult();
            result.TrySetResult(FirmwareResults.Connection);
        }

        connection.DecoderReceived += OnDecoder;
        connection.Disconnected += OnDisconnected;
        try
        {
            await connection.SendAsync(new FirmwareSessionEncoder(binary.Data, binary.Segments.Count));
            if (await result.Task is var outcome and not FirmwareResults.Success)
                return outcome;
            await Task.WhenAny(dropped.Task, Task.Delay(ControlTimeout));
        }
        finally
        {
            connection.DecoderReceived -= OnDecoder;
            connection.Disconnected -= OnDisconnected;
        }
        await connection.ConnectAsync();
        return FirmwareResults.Success;
    }
}

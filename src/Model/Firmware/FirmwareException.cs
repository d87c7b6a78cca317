namespace GalaxyBudsClient.Model.Firmware;

/// <summary>
/// A firmware file that cannot be installed, or a firmware server that cannot be read; the message is
/// the text to show.
/// </summary>
public class FirmwareException(string message) : Exception(message);

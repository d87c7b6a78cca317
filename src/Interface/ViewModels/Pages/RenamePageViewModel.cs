/*
 * Lets the user read and change the earbuds' name. Read runs on each visit and on every connect:
 * it shows a placeholder, marks _reading and requests the name. The answer arrives as a
 * DeviceNameDecoder and is handled on the UI thread in OnAnswer. DoRenameAsync marks _renaming and
 * sends the trimmed name. The answer to that shows a success or error line and, on success,
 * replaces the active device's entry in Settings. Validate runs after every Name change and
 * decides both the warning and whether renaming is allowed.
 */
using System.Windows.Input;
using Avalonia.Threading;
using GalaxyBudsClient.Generated.I18N;
using GalaxyBudsClient.Message;
using GalaxyBudsClient.Message.Decoder;
using GalaxyBudsClient.Message.Encoder;
using GalaxyBudsClient.Model.Config;
using GalaxyBudsClient.Platform;
using GalaxyBudsClient.Utils.Interface;
using ReactiveUI;
using ReactiveUI.SourceGenerators;

namespace GalaxyBudsClient.Interface.ViewModels.Pages;

/// <summary>
/// Reads the earbuds' name when shown and sets a new one. The earbuds refuse an empty name, so a name
/// without a visible character is too short.
/// </summary>
public partial class RenamePageViewModel : BasePageViewModel
{
    public override string TitleKey => Keys.Rename;

    [Reactive] private string _name = "";
    [Reactive] private string? _warningText;
    [Reactive] private bool _isWarningHidden = true;
    [Reactive] private bool _isActive;
    /// <summary>
    /// True while an answer is awaited. Each of these two flags blocks renaming, and OnAnswer
    /// clears both.
    /// </summary>
    private bool _reading;
    private bool _renaming;

    public RenamePageViewModel()
    {
        DoRenameCommand = ReactiveCommand.CreateFromTask(DoRenameAsync);
        PropertyChanged += (_, e) =>
        {
            if (e.PropertyName == nameof(Name))
                Validate();
        };
        BluetoothConnection.Instance.Connected += (_, _) => Dispatcher.UIThread.Post(Read);
        BluetoothConnection.Instance.DecoderReceived += (_, decoder) =>
        {
            if (decoder is DeviceNameDecoder answer)
                Dispatcher.UIThread.Post(() => OnAnswer(answer));
        };
    }

    public ICommand DoRenameCommand { get; }

    public override void OnNavigatedTo(object? parameter) => Read();

    private void Read()
    {
        _reading = true;
        Name = Loc.Resolve(Keys.RenameReadingName);
        Validate();
        _ = BluetoothConnection.Instance.SendAsync(new DeviceNameEncoder());
    }

    private Task DoRenameAsync()
    {
        if (!IsActive)
            return Task.CompletedTask;
        _renaming = true;
        IsActive = false;
        // Trimmed, so surrounding spaces are not sent. A name of only whitespace never gets here,
        // because Validate left IsActive false.
        return BluetoothConnection.Instance.SendAsync(new DeviceNameEncoder(Name.Trim()));
    }

    private void OnAnswer(DeviceNameDecoder answer)
    {
        // Read before the reset: only an answer to a rename shows a result line.
        var renamed = _renaming;
        var ok = answer.Result == SdkEarbudResult.Success;
        _reading = _renaming = false;
        // A refused name stays in the box for correction.
        if (ok || !renamed)
            Name = answer.Name;
        Validate();
        if (!renamed)
            return;
        IsWarningHidden = false;
        WarningText = ok ? Loc.Resolve(Keys.RenameOk) : $"{Loc.Resolve(Keys.Error)}: {answer.Result}";
        var devices = Settings.Data.Devices;
        if (ok && BluetoothConnection.Instance.ActiveDevice is { } device)
            devices[devices.IndexOf(device)] = new Device { Name = answer.Name, MacAddress = device.MacAddress, Model = device.Model };
    }

    private void Validate()
    {
        var tooShort = !_reading && string.IsNullOrWhiteSpace(Name);
        WarningText = tooShort ? Loc.Resolve(Keys.RenameTooShort) : null;
        IsWarningHidden = !tooShort;
        IsActive = !_reading && !_renaming && !tooShort;
    }
}

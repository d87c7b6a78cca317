using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using GalaxyBudsClient.Model.Constants;
using ReactiveUI;
using ReactiveUI.SourceGenerators;

namespace GalaxyBudsClient.Model.Config;

/// <summary>
/// Every setting of the program. Loaded at start from a JSON file in the user's config folder and
/// saved on each change.
/// </summary>
public partial class SettingsData : ReactiveObject
{
    [Reactive] private Locales _locale = Locales.en;
    [Reactive] private Themes _theme = Themes.Dark;
    [Reactive] private int _blurStrength = 144;
    [Reactive] private uint _accentColor = 0xFF0078D7;
    [Reactive] private bool _realisticEarbudImages = true;
    [Reactive] private DeviceIds? _colorOverride;
    [Reactive] private bool _showSidebar = true;
    [Reactive] private bool _minimizeToTray = true;
    [Reactive] private DynamicTrayIconModes _dynamicTrayIconMode;
    [Reactive] private bool _popupEnabled = true;
    [Reactive] private bool _popupCompact;
    [Reactive] private PopupPlacement _popupPlacement;
    [Reactive] private bool _experimentsDisabled;
    [Reactive] private bool _disableCrashReporting;
    [Reactive] private bool _isUsageReportHintHidden;
    [Reactive] private Event _bixbyRemapEvent;
    [Reactive] private CustomAction? _customActionLeft;
    [Reactive] private CustomAction? _customActionRight;
    /// <summary>
    /// The MacAddress of the active device among Devices; empty while none is chosen.
    /// </summary>
    [Reactive] private string _lastDeviceMac = string.Empty;
    /// <summary>
    /// The firmware server's address; by default the stand-in stubs/FirmwareServer on this machine.
    /// </summary>
    [Reactive] private string _firmwareServer = "http://127.0.0.1:8475/";

    public ObservableCollection<Device> Devices { get; set; } = [];
    public ObservableCollection<Hotkey> Hotkeys { get; set; } = [];
}

public static class Settings
{
    private static readonly JsonSerializerOptions Options = new()
    {
        WriteIndented = true,
        Converters = { new JsonStringEnumConverter() },
        // ReactiveObject's own observables are no settings.
        TypeInfoResolver = new DefaultJsonTypeInfoResolver
        {
            Modifiers = { info =>
            {
                foreach (var property in info.Properties.Where(p => p.AttributeProvider is System.Reflection.MemberInfo m
                             && m.DeclaringType == typeof(ReactiveObject)).ToList())
                    info.Properties.Remove(property);
            } }
        }
    };

    public static string Path { get; set; } = System.IO.Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData, Environment.SpecialFolderOption.DoNotVerify),
        "GalaxyBudsClient", "settings.json");

    /// <summary>
    /// One instance for the whole run, so that what binds to it or listens to it stays attached when
    /// Load reads the file into it.
    /// </summary>
    public static SettingsData Data { get; } = new();

    private static bool _loaded, _loading;

    static Settings()
    {
        Data.PropertyChanged += (_, _) => Save();
        Data.Devices.CollectionChanged += (_, _) => Save();
        Data.Hotkeys.CollectionChanged += OnHotkeysChanged;
    }

    /// <summary>
    /// Reads the settings file at Path into Data (defaults where it is missing or unreadable) and
    /// saves every later change to it.
    /// </summary>
    public static void Load()
    {
        var loaded = new SettingsData();
        try
        {
            if (File.Exists(Path))
                loaded = JsonSerializer.Deserialize<SettingsData>(File.ReadAllText(Path), Options) ?? loaded;
        }
        catch (Exception ex) when (ex is JsonException or IOException)
        {
            Console.Error.WriteLine($"Settings: {Path} unreadable, defaults used: {ex.Message}");
        }

        _loading = true;
        foreach (var property in typeof(SettingsData).GetProperties()
                     .Where(p => p.DeclaringType == typeof(SettingsData) && !typeof(IList).IsAssignableFrom(p.PropertyType)))
            property.SetValue(Data, property.GetValue(loaded));
        Data.Devices.Clear();
        foreach (var device in loaded.Devices)
            Data.Devices.Add(device);
        Data.Hotkeys.Clear();
        foreach (var hotkey in loaded.Hotkeys)
            Data.Hotkeys.Add(hotkey);
        _loading = false;
        _loaded = true;
    }

    private static void OnHotkeysChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        foreach (var hotkey in e.NewItems?.OfType<Hotkey>() ?? [])
            hotkey.PropertyChanged += OnHotkeyChanged;
        Save();
    }

    private static void OnHotkeyChanged(object? sender, PropertyChangedEventArgs e) => Save();

    public static void Save()
    {
        if (!_loaded || _loading)
            return;
        try
        {
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(Path)!);
            File.WriteAllText(Path, JsonSerializer.Serialize(Data, Options));
        }
        catch (IOException ex)
        {
            Console.Error.WriteLine($"Settings: cannot write {Path}: {ex.Message}");
        }
    }
}

using System.Globalization;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Media;
using Avalonia.Media.Imaging;
using Avalonia.Platform;
using Avalonia.Threading;
using GalaxyBudsClient.Model;
using GalaxyBudsClient.Model.Config;
using GalaxyBudsClient.Model.Constants;
using GalaxyBudsClient.Model.Specifications;
using GalaxyBudsClient.Platform;
using GalaxyBudsClient.Utils;
using GalaxyBudsClient.Utils.Interface;

namespace GalaxyBudsClient.Interface;

/// <summary>
/// The tray icon (with Settings.Data.MinimizeToTray where the platform has one) and its menu of the
/// earbuds' quick actions. While it is shown, closing the main window hides the window to the tray.
/// </summary>
public class TrayManager
{
    public static TrayManager Instance { get; } = new();

    private readonly TrayIcon _icon = new();
    private Bitmap? _blankIcon;

    public bool IsShown => PlatformUtils.SupportsTrayIcon && Settings.Data.MinimizeToTray;

    private static IClassicDesktopStyleApplicationLifetime? Desktop =>
        Application.Current?.ApplicationLifetime as IClassicDesktopStyleApplicationLifetime;

    public void Start()
    {
        _blankIcon = new Bitmap(AssetLoader.Open(new Uri("avares://GalaxyBudsClient/Resources/icon.ico")));
        _icon.Clicked += (_, _) => ToggleManagerVisibility();
        TrayIcon.SetIcons(Application.Current!, [_icon]);
        var connection = BluetoothConnection.Instance;
        connection.Connected += OnChanged;
        connection.Disconnected += OnChanged;
        connection.StatusUpdated += OnChanged;
        Settings.Data.PropertyChanged += (_, e) =>
        {
            if (e.PropertyName is nameof(SettingsData.MinimizeToTray) or nameof(SettingsData.DynamicTrayIconMode) or nameof(SettingsData.Locale))
                Dispatcher.UIThread.Post(Update);
        };
        if (Desktop?.MainWindow is { } window)
            window.Closing += (_, e) =>
            {
                if (IsShown && e.CloseReason == WindowCloseReason.WindowClosing)
                {
                    e.Cancel = true;
                    window.Hide();
                }
            };
        Update();
    }

    private void OnChanged(object? sender, object? e) => Dispatcher.UIThread.Post(Update);

    /// <summary>Shows or hides the icon and renews its menu and battery level.</summary>
    public void Update()
    {
        _icon.IsVisible = IsShown;
        _icon.ToolTipText = Loc.Resolve("mainpage_header");
        _icon.Menu = BuildMenu();
        var level = BluetoothConnection.Instance.Status is { } s && BluetoothConnection.Instance.IsConnected
            ? Level(Settings.Data.DynamicTrayIconMode, s.BatteryL, s.BatteryR) : null;
        _icon.Icon = _blankIcon == null ? null : new WindowIcon(level == null ? _blankIcon : Draw(_blankIcon, level.Value));
    }

    /// <summary>The battery level the icon shows: none, the lower or the average of the two earbuds.</summary>
    public static int? Level(DynamicTrayIconModes mode, int left, int right) => mode switch
    {
        DynamicTrayIconModes.BatteryMin => Math.Min(left, right),
        DynamicTrayIconModes.BatteryAvg => (left + right) / 2,
        _ => null
    };

    /// <summary>The quick actions the connected earbuds support, then Quit.</summary>
    public NativeMenu BuildMenu()
    {
        var menu = new NativeMenu();
        var connection = BluetoothConnection.Instance;
        if (connection is { IsConnected: true, Status: { } s })
        {
            var mode = s.NoiseControlMode;
            menu.Add(Item(s.IsTouchpadLocked ? "tray_unlock_touchpad" : "tray_lock_touchpad", Event.LockTouchpadToggle));
            if (connection.Supports(Features.AmbientSound))
                menu.Add(Item(mode == NoiseControlModes.AmbientSound ? "tray_disable_ambient_sound" : "tray_enable_ambient_sound", Event.AmbientToggle));
            menu.Add(Item(s.IsEqEnabled ? "tray_disable_eq" : "tray_enable_eq", Event.EqualizerToggle));
            if (connection.Supports(Features.Anc))
            {
                menu.Add(Item(mode == NoiseControlModes.NoiseReduction ? "tray_disable_anc" : "tray_enable_anc", Event.AncToggle));
                var next = mode switch
                {
                    NoiseControlModes.NoiseReduction => NoiseControlModes.AmbientSound,
                    NoiseControlModes.AmbientSound => NoiseControlModes.Off,
                    _ => NoiseControlModes.NoiseReduction
                };
                menu.Add(Item("tray_switch_noise", Event.SetNoiseControlState, next));
            }
            menu.Add(new NativeMenuItemSeparator());
        }
        menu.Add(new NativeMenuItem(Loc.Resolve("tray_quit")) { Command = new MiniCommand(_ => Desktop?.Shutdown()) });
        return menu;
    }

    private static NativeMenuItem Item(string key, Event e, object? arg = null) => new(Loc.Resolve(key))
    {
        Command = new MiniCommand(_ => EventDispatcher.Instance.Dispatch(e, arg))
    };

    /// <summary>Shows the hidden or minimized main window, or hides the shown one.</summary>
    public static void ToggleManagerVisibility()
    {
        if (Desktop?.MainWindow is not { } window)
            return;
        if (window is { IsVisible: true, WindowState: not WindowState.Minimized })
        {
            window.Hide();
            return;
        }
        window.WindowState = WindowState.Normal;
        window.Show();
        window.Activate();
    }

    /// <summary>The blank icon with the level written over it.</summary>
    private static Bitmap Draw(Bitmap blank, int level)
    {
        var bitmap = new RenderTargetBitmap(new PixelSize(32, 32));
        using var context = bitmap.CreateDrawingContext();
        context.DrawImage(blank, new Rect(0, 0, 32, 32));
        var text = new FormattedText(level.ToString(), CultureInfo.CurrentCulture, FlowDirection.LeftToRight,
            new Typeface(FontFamily.Default, FontStyle.Normal, FontWeight.Bold), level == 100 ? 13 : 18, Brushes.White);
        context.DrawText(text, new Point((32 - text.Width) / 2, (32 - text.Height) / 2));
        return bitmap;
    }
}

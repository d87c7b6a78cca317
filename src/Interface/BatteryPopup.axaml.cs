using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Input;
using Avalonia.Threading;
using GalaxyBudsClient.Interface.Controls;
using GalaxyBudsClient.Model.Config;
using GalaxyBudsClient.Model.Constants;
using GalaxyBudsClient.Platform;

namespace GalaxyBudsClient.Interface;

/// <summary>
/// A small window at Settings.Data.PopupPlacement showing the battery of both earbuds and the case; it
/// closes when clicked or after a few seconds. Only one is open at a time.
/// </summary>
public partial class BatteryPopup : Window
{
    private const int Gap = 16;
    internal static BatteryPopup? Current { get; private set; }
    private readonly DispatcherTimer _timer = new() { Interval = TimeSpan.FromSeconds(5) };

    public BatteryPopup()
    {
        InitializeComponent();
        _timer.Tick += (_, _) => Close();
        SizeChanged += (_, _) => Place();
        Closed += (_, _) =>
        {
            _timer.Stop();
            BluetoothConnection.Instance.StatusUpdated -= OnStatusUpdated;
            Current = null;
        };
        BluetoothConnection.Instance.StatusUpdated += OnStatusUpdated;
    }

    /// <summary>Opens the popup, or brings the open one up to date and keeps it a while longer.</summary>
    public static void ShowPopup()
    {
        Current ??= new BatteryPopup();
        Current.Update();
        Current.Show();
        Current.Place();
        Current._timer.Stop();
        Current._timer.Start();
    }

    /// <summary>Where a window of this size goes in the working area, Gap pixels from its edges.</summary>
    public static PixelPoint Locate(PixelRect area, PixelSize size, PopupPlacement placement)
    {
        var x = placement switch
        {
            PopupPlacement.TopLeft or PopupPlacement.BottomLeft => area.X + Gap,
            PopupPlacement.TopCenter or PopupPlacement.BottomCenter => area.X + (area.Width - size.Width) / 2,
            _ => area.Right - size.Width - Gap
        };
        var y = placement is PopupPlacement.TopLeft or PopupPlacement.TopCenter or PopupPlacement.TopRight
            ? area.Y + Gap
            : area.Bottom - size.Height - Gap;
        return new PixelPoint(x, y);
    }

    protected override void OnPointerPressed(PointerPressedEventArgs e)
    {
        base.OnPointerPressed(e);
        Close();
    }

    private void OnStatusUpdated(object? sender, object e) => Dispatcher.UIThread.Post(Update);

    private void Update()
    {
        var status = BluetoothConnection.Instance.IsConnected ? BluetoothConnection.Instance.Status : null;
        var compact = Settings.Data.PopupCompact;
        DeviceName.Text = BluetoothConnection.Instance.ActiveDevice?.Name;
        DeviceName.IsVisible = LeftImage.IsVisible = RightImage.IsVisible = !compact;
        foreach (var column in Levels.ColumnDefinitions)
            column.MinWidth = compact ? 0 : 98;
        LeftBattery.Text = EarbudStatusUnit.BatteryText("left", status?.BatteryL);
        RightBattery.Text = EarbudStatusUnit.BatteryText("right", status?.BatteryR);
        CaseBattery.Text = EarbudStatusUnit.BatteryText("case", status?.BatteryCase);
    }

    /// <summary>On the screen of the main window, else the primary screen.</summary>
    private void Place()
    {
        var main = (Application.Current?.ApplicationLifetime as IClassicDesktopStyleApplicationLifetime)?.MainWindow;
        var screen = (main == null ? null : Screens.ScreenFromWindow(main)) ?? Screens.Primary;
        if (screen != null)
            Position = Locate(screen.WorkingArea, PixelSize.FromSize(ClientSize, screen.Scaling), Settings.Data.PopupPlacement);
    }
}

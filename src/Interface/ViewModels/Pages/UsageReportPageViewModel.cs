/*
 * Shows the earbuds' metering counters and usage log as name and value rows. Each visit requests
 * both reports. Answers arrive through DecoderReceived, are handled on the UI thread, and replace
 * the whole row list of their kind plus its last-updated line. Names come from localised texts
 * where one exists: UsageNames maps known usage ids, metering counters use a metering_ key, and
 * otherwise the raw id is shown. Each usage item's values are formatted by Describe, by logging
 * type and side, then joined with commas.
 */
using Avalonia.Threading;
using GalaxyBudsClient.Generated.I18N;
using GalaxyBudsClient.Message.Decoder;
using GalaxyBudsClient.Message.Encoder;
using GalaxyBudsClient.Platform;
using GalaxyBudsClient.Utils.Interface;
using ReactiveUI.SourceGenerators;

namespace GalaxyBudsClient.Interface.ViewModels.Pages;

/// <summary>
/// The earbuds' metering counters and usage log, read each time the page is shown.
/// </summary>
public partial class UsageReportPageViewModel : BasePageViewModel
{
    public override string TitleKey => Keys.UsageReportsHeader;

    /// <summary>Texts for the usage ids the earbuds send; other ids show as sent.</summary>
    private static readonly Dictionary<string, string> UsageNames = new()
    {
        ["TAP"] = Keys.TouchpadGestureSingle, ["WEAR"] = Keys.PlacementWearing, ["CONNECT"] = Keys.ConnpopupTitle,
        ["NC_SWITCH"] = Keys.TouchoptionSwitchNoisecontrols, ["FIND"] = Keys.MainpageFindMyEarbuds,
        ["FITTEST"] = Keys.MainpageFitTest, ["BATTERY"] = Keys.BattHistYAxis,
    };

    [Reactive] private string _meteringDescription = Loc.Resolve(Keys.NoDataStored);
    [Reactive] private string _usageDescription = Loc.Resolve(Keys.NoDataStored);
    [Reactive] private IEnumerable<ItemViewHolder> _meteringItems = [];
    [Reactive] private IEnumerable<ItemViewHolder> _usageItems = [];

    public UsageReportPageViewModel()
    {
        // Every decoder is posted to the UI thread and filtered there.
        BluetoothConnection.Instance.DecoderReceived += (_, decoder) => Dispatcher.UIThread.Post(() =>
        {
            if (decoder is MeteringReportDecoder metering)
            {
                MeteringItems = metering.Counters.Select(c => new ItemViewHolder(MeteringName(c.Key), c.Value.ToString())).ToList();
                MeteringDescription = UpdatedNow();
            }
            else if (decoder is Usage2ReportDecoder usage)
            {
                UsageItems = usage.Items.Select(i => new ItemViewHolder(
                    UsageNames.TryGetValue(i.Id, out var key) ? Loc.Resolve(key) : i.Id,
                    string.Join(", ", i.ValueItems.Select(v => Describe(i.Type, v))))).ToList();
                UsageDescription = UpdatedNow();
            }
        });
    }

    public override void OnNavigatedTo(object? parameter)
    {
        _ = BluetoothConnection.Instance.SendAsync(new MeteringReportEncoder());
        _ = BluetoothConnection.Instance.SendAsync(new UsageReportEncoder());
    }

    /// <summary>The metering_ text of a counter, else its name.</summary>
    private static string MeteringName(string counter)
    {
        var text = Loc.Resolve("metering_" + counter);
        // The code takes getting the key itself back as having no text. For example, counter X
        // with no metering_X text shows as X.
        return text == "metering_" + counter ? counter : text;
    }

    private static string Describe(Usage2ReportDecoder.LoggingType type, Usage2ReportDecoder.ValueItem item)
    {
        // Duration values are seconds: 3725 becomes 01:02:05 through TimeSpan.
        var value = type == Usage2ReportDecoder.LoggingType.Duration
            ? TimeSpan.FromSeconds(item.Value).ToString()
            : item.Value.ToString();
        // Detail 'L' or 'R' adds the side. Any other detail, '\0' included, shows the bare value.
        return item.Detail switch
        {
            'L' => $"{Loc.Resolve(Keys.Left)}: {value}",
            'R' => $"{Loc.Resolve(Keys.Right)}: {value}",
            _ => value
        };
    }

    /// <summary>
    /// The "T" format gives the long time pattern of the current culture.
    /// </summary>
    private static string UpdatedNow() => string.Format(Loc.Resolve(Keys.LastUpdatedAtN), DateTime.Now.ToString("T"));
}

using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Markup.Xaml;
using FluentIcons.Avalonia.Fluent;
using FluentIcons.Common;
using GalaxyBudsClient.Model.Config;
using GalaxyBudsClient.Utils.Interface;

namespace GalaxyBudsClient.Interface.MarkupExtensions;

/// <summary>
/// What a device row shows of whether its device (DeviceBinding) is the active one of Settings.Data.
/// </summary>
public class DeviceStateBindingExtension : MarkupExtension
{
    public enum Targets
    {
        /// <summary>True while the device is not the active one.</summary>
        BoolInverted,
        /// <summary>"Connected" for the active device, "Connect" for the others.</summary>
        Label,
        /// <summary>A checked box for the active device, an empty one for the others.</summary>
        Icon
    }

    public BindingBase? DeviceBinding { get; set; }
    public Targets Target { get; set; }

    public override object ProvideValue(IServiceProvider serviceProvider) => new MultiBinding
    {
        Bindings =
        {
            DeviceBinding ?? new Binding(),
            new Binding(nameof(SettingsData.LastDeviceMac)) { Source = Settings.Data },
            new Binding(nameof(LocaleSource.Locale)) { Source = LocaleSource.Instance }
        },
        Converter = new FuncMultiValueConverter<object?, object?>(values =>
        {
            var args = values.ToList();
            var active = args[0] is Device device && device.MacAddress == args[1] as string;
            return Target switch
            {
                Targets.BoolInverted => !active,
                Targets.Label => Loc.Resolve(active ? "devices_select_active" : "devices_select_inactive"),
                _ => new SymbolIconSource { Symbol = active ? Symbol.CheckboxChecked : Symbol.CheckboxUnchecked }
            };
        })
    };
}

using Avalonia.Markup.Xaml;
using GalaxyBudsClient.Model;
using GalaxyBudsClient.Model.Constants;
using GalaxyBudsClient.Platform;

namespace GalaxyBudsClient.Interface.MarkupExtensions;

/// <summary>
/// {Binding Source={ext:XBindingSource}}: the values a settings combo box offers.
/// </summary>
public abstract class BindingSource(Func<System.Collections.IEnumerable> values) : MarkupExtension
{
    public override object ProvideValue(IServiceProvider serviceProvider) => values();
}

public class BixbyLanguagesBindingSourceExtension() : BindingSource(BixbyLanguagesExtensions.GetValues);

public class VoiceDetectTimeoutsBindingSourceExtension() : BindingSource(VoiceDetectTimeoutsExtensions.GetValues);

public class DynamicTrayIconModesBindingSourceExtension() : BindingSource(DynamicTrayIconModesExtensions.GetValues);

public class PopupPlacementBindingSourceExtension() : BindingSource(PopupPlacementExtensions.GetValues);

/// <summary>The events a user can bind: those with a description.</summary>
public class EventBindingSourceExtension() : BindingSource(() =>
    EventExtensions.GetValues().Where(e => e.HasLocalizableDescription()).ToList());

/// <summary>The built-in languages; a custom one is chosen by its file, not here.</summary>
public class LocalesBindingSourceExtension() : BindingSource(() =>
    LocalesExtensions.GetValues().Where(l => l != Locales.custom).ToList());

/// <summary>The themes this system can show (DarkMica needs Windows 11).</summary>
public class ThemesBindingSourceExtension() : BindingSource(() => ThemesExtensions.GetValues()
    .Where(t => t.GetRequiresPlatformAttribute() is not { } needs || needs.Platform == PlatformUtils.Platform
        && Environment.OSVersion.Version.Build >= needs.MinVersion)
    .ToList());

/// <summary>The colours of the active device's model.</summary>
public class DeviceColorBindingSourceExtension() : BindingSource(() =>
{
    var model = BluetoothConnection.Instance.ActiveDevice?.Model;
    return DeviceIdsExtensions.GetValues().Where(id => id.GetAssociatedModelAttribute()?.Model == model).ToList();
});

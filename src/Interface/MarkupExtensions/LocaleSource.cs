using System.ComponentModel;
using Avalonia.Threading;
using GalaxyBudsClient.Model.Config;
using GalaxyBudsClient.Model.Constants;

namespace GalaxyBudsClient.Interface.MarkupExtensions;

/// <summary>
/// Settings.Data.Locale for bindings that follow the language: it tells of a change on the thread that
/// made it (the UI thread), wherever the setting was changed.
/// </summary>
public class LocaleSource : INotifyPropertyChanged
{
    public static LocaleSource Instance { get; } = new();

    private readonly Dispatcher _dispatcher = Dispatcher.UIThread;

    public event PropertyChangedEventHandler? PropertyChanged;

    public Locales Locale => Settings.Data.Locale;

    private LocaleSource()
    {
        Settings.Data.PropertyChanged += (_, e) =>
        {
            if (e.PropertyName != nameof(SettingsData.Locale))
                return;
            if (_dispatcher.CheckAccess())
                Raise();
            else
                _dispatcher.Post(Raise);
        };
    }

    private void Raise() => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Locale)));
}

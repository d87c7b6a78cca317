// FluentAvalonia 3 prefixes its type names with FA; the first commit's C# files keep the old names.
global using ContentDialog = FluentAvalonia.UI.Controls.FAContentDialog;
global using ContentDialogButton = FluentAvalonia.UI.Controls.FAContentDialogButton;
global using ContentDialogResult = FluentAvalonia.UI.Controls.FAContentDialogResult;
global using ContentDialogButtonClickEventArgs = FluentAvalonia.UI.Controls.FAContentDialogButtonClickEventArgs;
global using SettingsExpander = FluentAvalonia.UI.Controls.FASettingsExpander;
global using SettingsExpanderItem = FluentAvalonia.UI.Controls.FASettingsExpanderItem;
global using InfoBar = FluentAvalonia.UI.Controls.FAInfoBar;
global using InfoBarClosedEventArgs = FluentAvalonia.UI.Controls.FAInfoBarClosedEventArgs;

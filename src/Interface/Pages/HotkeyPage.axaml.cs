/*
 * Loads the page's XAML, optionally, and then looks up the ListBox named HotkeyList.
 */
using System.Diagnostics.CodeAnalysis;
using Avalonia.Controls;
using Avalonia.Interactivity;
using Avalonia.Markup.Xaml;
using FluentAvalonia.UI.Input;

namespace GalaxyBudsClient.Interface.Pages;

public class HotkeyPage : BasePage<ViewModels.Pages.HotkeyPageViewModel>
{
    internal ListBox HotkeyList;

    public HotkeyPage()
    {
        InitializeComponent();
    }

    [ExcludeFromCodeCoverage]
    public new void InitializeComponent(bool loadXaml = true)
    {
        if (loadXaml)
        {
            AvaloniaXamlLoader.Load(this);
        }

        HotkeyList = this.FindNameScope()?.Find<ListBox>("HotkeyList");
    }
}

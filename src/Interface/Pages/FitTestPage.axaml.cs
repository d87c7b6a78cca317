/*
 * Defines the fit test page, typed to FitTestPageViewModel through BasePage, which loads its
 * Avalonia XAML markup when constructed.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using GalaxyBudsClient.Interface.ViewModels.Pages;

namespace GalaxyBudsClient.Interface.Pages;

public class FitTestPage : BasePage<FitTestPageViewModel>
{
	public FitTestPage()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Passing false for loadXaml skips AvaloniaXamlLoader.Load, so the page gets none of its
	/// XAML-defined content; the constructor uses the default true.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("Avalonia.Generators.NameGenerator.InitializeComponentCodeGenerator", "11.3.9.0")]
	[global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
	public void InitializeComponent([global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "Generated code.")]bool loadXaml = true)
	{
		if (loadXaml)
		{
			AvaloniaXamlLoader.Load(this);
		}
	}
}

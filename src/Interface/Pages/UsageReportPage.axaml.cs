	/*
	 * Code-behind for the usage report page; closing its hint InfoBar sets the
	 * IsUsageReportHintHidden flag in the shared settings data.
	 */
	using FluentAvalonia.UI.Controls;
	using GalaxyBudsClient.Interface.ViewModels.Pages;
	using GalaxyBudsClient.Model.Config;

	namespace GalaxyBudsClient.Interface.Pages;

	public partial class UsageReportPage : BasePage<UsageReportPageViewModel> {
		public UsageReportPage() {
			InitializeComponent();
		}

		private void OnHintClosed(InfoBar sender, InfoBarClosedEventArgs args) {
			// Sender and args are ignored.
			Settings.Data.IsUsageReportHintHidden = true;
		}
	}

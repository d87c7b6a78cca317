/*
 * Page view typed to BixbyRemapPageViewModel, whose constructor loads its Avalonia markup.
 */
using GalaxyBudsClient.Interface.ViewModels.Pages;

namespace GalaxyBudsClient.Interface.Pages
{
    public partial class BixbyRemapPage : BasePage<BixbyRemapPageViewModel>
    {
        public BixbyRemapPage()
        {
            InitializeComponent();
        }
    }
}

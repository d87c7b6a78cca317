using Avalonia.Controls;

namespace GalaxyBudsClient.Interface;

public partial class MainWindow : Window
{
    public MainWindow()
    {
        InitializeComponent();
    }
}

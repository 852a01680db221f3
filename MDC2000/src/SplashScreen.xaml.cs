/*
 * A splash window whose content comes entirely from its XAML.
 */
namespace MDC2000
{
    using System.Windows;

    public partial class SplashScreen : Window
    {
        public SplashScreen()
        {
            InitializeComponent();
        }
    }
}

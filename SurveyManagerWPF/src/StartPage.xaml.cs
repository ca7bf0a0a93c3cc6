/*
 * Start page with one button per instrument family. Each click navigates the hosting
 * NavigationService to a new instance of that family's page, so no page state carries over between
 * visits.
 */
using System.Windows;
using System.Windows.Controls;

namespace SurveyManagerWPF
{
    public partial class StartPage : Page
    {
        public StartPage()
        {
            InitializeComponent();
        }

        private void MagBase_Click(object sender, RoutedEventArgs e) => NavigationService.Navigate(new MainMagBasePage());

        private void MagArrow2KHz_Click(object sender, RoutedEventArgs e) => NavigationService.Navigate(new MagArrow2KHzPage());

        private void MagArrowDualSensors_Click(object sender, RoutedEventArgs e) => NavigationService.Navigate(new MagArrowDualSensorsPage());
    }
}

/*
 * A WPF page for MagBase projects: its GoToPage command handler opens a NewProject page for a new
 * MagBase survey, and its open-file button hands off to the inherited OpenProjectFile.
 */
using System.Windows;
using System.Windows.Controls;

namespace SurveyManagerWPF
{
    /// <summary>
    /// Interaction logic for MainMagBasePage.xaml
    /// </summary>
    public partial class MainMagBasePage : GenericProjectPage
    {
        public MainMagBasePage() : base()
        {
            InitializeComponent();
        }

        private void GoToPageExecuted(object target, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            string command_param = e.Parameter as string;
            // Parameters other than "NewMagBaseSurvey", including null from a non-string
            // parameter, fall through and leave the page unchanged.
            switch (command_param)
            {
                case "NewMagBaseSurvey":
                    this.NavigationService.Navigate(new NewProject("MagBase"));
                    break;
            }
        }

        private void btnOpenFile_Click(object sender, RoutedEventArgs e)
        {
            OpenProjectFile("MagBase", "MagBase");
        }
    }
}

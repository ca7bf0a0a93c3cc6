using System.Windows;
using System.Windows.Navigation;
using MagDataLib;

namespace SurveyManagerWPF
{
    public partial class SurveyManagerApp : Application
    {
        /// <summary>
        /// The project that the pages create, open and show.
        /// </summary>
        public static MagProjectViewModel ProjectViewModel { get; } = new MagProjectViewModel();

        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            // The pages are hosted directly in the window, which is their Parent.
            var window = new NavigationWindow { Title = "Survey Manager" };
            window.Navigate(new StartPage());
            window.Show();
        }
    }
}

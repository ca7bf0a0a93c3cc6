/*
 * Asks for a .dbt path for a new project of the instrument type given at construction. It then
 * puts that type and the typed name into the shared SurveyManagerApp.ProjectViewModel, saves the
 * new project to the chosen file and navigates to ProjectMain for it. Cancelling the dialog leaves
 * the view model and the page as they were.
 */
using System.Windows;
using Microsoft.Win32;

namespace SurveyManagerWPF
{
    /// <summary>
    /// Names a new project of one instrument type and creates its database file.
    /// </summary>
    public partial class NewProject : GenericProjectPage
    {
        private readonly string mMagType;

        public NewProject(string magType)
        {
            mMagType = magType;
            InitializeComponent();
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "DBT files (*.dbt, *.DBT)|*.dbt;*.DBT|All files (*.*)|*.*";
            saveFileDialog.DefaultExt = "dbt";
            saveFileDialog.Title = "Choose the new project's database file";

            if (saveFileDialog.ShowDialog(Application.Current.MainWindow) == true)
            {
                string dbfile = saveFileDialog.FileName;
                // Type and name are set before SaveNewProject, which saves the project from what
                // the view model holds.
                SurveyManagerApp.ProjectViewModel.MagType = mMagType;
                SurveyManagerApp.ProjectViewModel.ProjectName = txtProjectName.Text;
                SurveyManagerApp.ProjectViewModel.SaveNewProject(dbfile);
                NavigationService.Navigate(new ProjectMain(dbfile));
            }
        }
    }
}

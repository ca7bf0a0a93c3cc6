namespace SurveyManagerWPF
{
    /// <summary>
    /// The opened project: its name, its instrument and its database.
    /// </summary>
    public partial class ProjectMain : GenericProjectPage
    {
        public ProjectMain(string dbfile)
        {
            InitializeComponent();
            Title = dbfile;
            SurveyManagerApp.ProjectViewModel.Refresh();
            DataContext = SurveyManagerApp.ProjectViewModel;
        }
    }
}

namespace MagDataLib
{
    /// <summary>
    /// The survey view of an open project.
    /// </summary>
    public class MagSurveyViewModel
    {
        private readonly MagProjectViewModel _projectViewModel;

        public MagSurveyViewModel(MagProjectViewModel projectViewModel)
        {
            _projectViewModel = projectViewModel;
        }
    }
}

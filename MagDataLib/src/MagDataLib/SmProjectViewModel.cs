namespace MagDataLib
{
    /// <summary>
    /// The base of the project view models: what every kind of survey project has.
    /// </summary>
    public class SmProjectViewModel
    {
        private string _projectName = "";

        public string ProjectName
        {
            get => _projectName;
            set => _projectName = value;
        }
    }
}

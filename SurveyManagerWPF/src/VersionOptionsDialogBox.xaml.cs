using System.Globalization;
using System.Windows;

namespace SurveyManagerWPF
{
    /// <summary>
    /// Asks whether an older project database is upgraded to this software's version.
    /// </summary>
    public partial class VersionOptionsDialogBox : Window
    {
        /// <summary>
        /// The version chosen, or -1 when the upgrade is declined.
        /// </summary>
        public int mSelectedVersion = -1;

        private readonly int mWantedVersion;

        public VersionOptionsDialogBox(int found, int wanted)
        {
            mWantedVersion = wanted;
            InitializeComponent();
            txtQuestion.Text = string.Format(CultureInfo.InvariantCulture, "This project's database is version {0}. Upgrade it to version {1} to open it?", found, wanted);
        }

        private void btnUpgrade_Click(object sender, RoutedEventArgs e)
        {
            mSelectedVersion = mWantedVersion;
            DialogResult = true;
        }
    }
}

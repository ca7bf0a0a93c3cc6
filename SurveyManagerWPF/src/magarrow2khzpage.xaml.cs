/*
 * Pages for two magnetometer product lines let the user start a new project, run quick conversions
 * or open an existing database file. The shared base page hides the navigation bar, cancels
 * forward navigation while it is loaded, and provides the open-file flow and back button. The
 * open-file flow asks the shared project view model to open the chosen database, passing one
 * callback for an instrument mismatch and one for a version mismatch, then navigates to
 * ProjectMain on success. Each derived page passes its own instrument type string to the base open
 * routine and to the pages it creates.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Navigation;
using System.Windows.Interop;
using System.Globalization;
using Microsoft.Win32;
using MagDataLib;

namespace SurveyManagerWPF
{
    public class GenericProjectPage : System.Windows.Controls.Page
    {
        public GenericProjectPage()
        {
            this.ShowsNavigationUI = false;

            // The page has a navigation service only once it is loaded; the one it was loaded
            // into is kept, to unhook from when the page is unloaded.
            NavigationService navigationService = null;
            this.Loaded += (e, r) =>
            {
                navigationService = NavigationService;
                navigationService?.Navigating += new NavigatingCancelEventHandler(MyNavHandler);
            };
            this.Unloaded += (e, r) =>
            {
                navigationService?.Navigating -= new NavigatingCancelEventHandler(MyNavHandler);
            };
        }

        /// <summary>
        /// Forward history entries are refused, while back navigation and explicit Navigate calls
        /// (mode New) pass through.
        /// </summary>
        private void MyNavHandler(object sender, NavigatingCancelEventArgs e)
        {
            if (e.NavigationMode == NavigationMode.Forward)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Every GoTo command is enabled, and each query also re-hides the navigation bar.
        /// </summary>
        protected void GoToPageCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
            this.ShowsNavigationUI = false;
        }

        protected void OpenProjectFile(string magType, string longDescription)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "DBT files (*.dbt, *.DBT)|*.dbt;*.DBT|All files (*.*)|*.*";
            openFileDialog.DefaultExt = "dbt";
            openFileDialog.Title = "Choose magnetometer database file";

            // ShowDialog returns a nullable bool, so cancelling or closing the dialog (false or
            // null) does nothing.
            if (openFileDialog.ShowDialog(Application.Current.MainWindow) == true)
            {
                string dbfile = openFileDialog.FileName;
                // Set by either callback once it has shown its own message, so the generic failure
                // box below is not shown a second time.
                bool failMessageDone = false;
                // The instrument type is stored on the view model before the open attempt, whether
                // or not the open succeeds.
                SurveyManagerApp.ProjectViewModel.MagType = magType;
                // The first callback handles a database from another instrument. It names the
                // found type and returns false to decline the open.
                if (SurveyManagerApp.ProjectViewModel.OpenDatabase(dbfile, magType, (string wanted, string found) =>
                {
                    System.Windows.Forms.MessageBox.Show(string.Format(CultureInfo.InvariantCulture, "This database is from a different type of instrument ({0}), and cannot be opened as a " + longDescription + " project.", GeoSurveyStorage.GetPrettyMagName(found)),
                                        "Database version choice", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    failMessageDone = true;
                    return false;
                }, (int found, int wanted) =>
                {
                    if (wanted > found)
                    {
                        VersionOptionsDialogBox versionOptionsDialog = new VersionOptionsDialogBox(found, wanted);
                        // The dialog's owner is taken from the page's parent cast to a Window.
                        versionOptionsDialog.Owner = (Window)this.Parent;
                        versionOptionsDialog.ShowDialog();

                        return versionOptionsDialog.mSelectedVersion;
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("This project's database is version " + found.ToString() + ", but this software only supports up to version " + wanted.ToString() + ". To open this database you must upgrade to the current version of Survey Manager.",
                                        "Upgrade needed", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        failMessageDone = true;
                    }
                    return -1;
                }))
                {
                    // Only a successful open leads to the project's main page, which is given the
                    // same file path.
                    NavigationService.Navigate(new ProjectMain(dbfile));
                }
                else
                {
                    // Reached when the open fails without either callback having reported the
                    // reason.
                    if (!failMessageDone) System.Windows.Forms.MessageBox.Show("Failed opening project!", "Confirmation", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// The back button returns to the previous page in the journal.
        /// </summary>
        protected void Button_Click(object sender, RoutedEventArgs e)
        {
            NavigationService.GoBack();
        }
    }

    public partial class MagArrow2KHzPage : GenericProjectPage
    {
        public MagArrow2KHzPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The command parameter chooses the destination. A parameter that is not a string, or an
        /// unknown name, is ignored.
        /// </summary>
        private void GoToPageExecuted(object target, ExecutedRoutedEventArgs e)
        {
            string s = e.Parameter as string;
            if (s != null)
            {
                switch (s)
                {
                    case "New2KHzSensorProject":
                        // The instrument type string is handed to the new page so it works with
                        // this instrument's data.
                        NavigationService.Navigate(new NewProject("MFAMII2KHz"));
                        break;
                    case "QuickConversions":
                        NavigationService.Navigate(new QuickConversions2KHzCombined("MFAMII2KHz"));
                        break;
                    default: break;
                }
            }
        }

        private void btnOpenFile_Click2KHz(object sender, RoutedEventArgs e)
        {
            // The second argument is the product wording used in the wrong-instrument message.
            OpenProjectFile("MFAMII2KHz", "MagArrowII-2kHz");
        }
    }

    public partial class MagArrowDualSensorsPage : GenericProjectPage
    {
        public MagArrowDualSensorsPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Same routing as the 2 kHz page, with this page's own parameter names and the "MFAM"
        /// type.
        /// </summary>
        private void GoToPageExecuted(object target, ExecutedRoutedEventArgs e)
        {

            string s = e.Parameter as string;
            if (s != null)
            {
                switch (s)
                {
                    case "NewDualSensorProject":
                        NavigationService.Navigate(new NewProject("MFAM"));
                        break;
                    case "QuickConversionsDualSensor":
                        NavigationService.Navigate(new QuickConversions1KHzDual("MFAM"));
                        break;
                    default: break;
                }
            }
        }

        private void btnOpenFile_ClickDualSensor(object sender, RoutedEventArgs e)
        {
            // Opens a database as an "MFAM" project, using this product's wording in the mismatch
            // message.
            OpenProjectFile("MFAM", "MagArrow 1kHz Dual Sensor");
        }
    }

}

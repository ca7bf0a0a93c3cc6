/*
 * Lets the user pick one or more recordings and converts them all into a single text file through
 * GeoSurveyStorage.DebugConvertMagArrowData, with the instrument type passed in by the derived
 * page. It then shows the reading count and the file's path in a message box. The click handler is
 * protected, so the derived XAML pages can bind their button to it.
 */
using System.Globalization;
using System.Windows;
using MagDataLib;
using Microsoft.Win32;

namespace SurveyManagerWPF
{
    /// <summary>
    /// The base of the Quick conversions pages: converts recordings of one instrument type to
    /// text, next to the first recording.
    /// </summary>
    public class QuickConversionsPage : GenericProjectPage
    {
        private readonly string mMagType;

        protected QuickConversionsPage(string magType)
        {
            mMagType = magType;
        }

        protected void btnConvert_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Recordings (*.bin)|*.bin|All files (*.*)|*.*";
            openFileDialog.Multiselect = true;
            openFileDialog.Title = "Choose the recordings to convert";

            if (openFileDialog.ShowDialog(Application.Current.MainWindow) == true)
            {
                // Named after the first selected file with .txt appended, so rec.bin gives
                // rec.bin.txt, the name ImportTests also reads.
                string textFile = openFileDialog.FileNames[0] + ".txt";
                // Every selected file goes into this one text file, and readings receives the
                // count shown in the message.
                new GeoSurveyStorage().DebugConvertMagArrowData(openFileDialog.FileNames, textFile, mMagType, -1, 0, 100, out int readings);
                // The invariant culture fixes how the count is formatted.
                System.Windows.Forms.MessageBox.Show(string.Format(CultureInfo.InvariantCulture, "The text of the recordings, {0} readings, is in {1}.", readings, textFile),
                    "Quick conversions", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
        }
    }
}

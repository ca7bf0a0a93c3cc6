/*
 * XAML page for this variant; QuickConversionsPage keeps the type and converts.
 */
namespace SurveyManagerWPF
{
    public partial class QuickConversions2KHzCombined : QuickConversionsPage
    {
        public QuickConversions2KHzCombined(string magType) : base(magType)
        {
            InitializeComponent();
        }
    }
}

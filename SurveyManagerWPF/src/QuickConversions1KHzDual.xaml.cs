/*
 * XAML page for this variant; QuickConversionsPage keeps the type and converts.
 */
namespace SurveyManagerWPF
{
    public partial class QuickConversions1KHzDual : QuickConversionsPage
    {
        public QuickConversions1KHzDual(string magType) : base(magType)
        {
            InitializeComponent();
        }
    }
}

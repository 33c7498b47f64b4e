/*
 * Code-behind for the page where receipt evidence is chosen; it only loads its XAML.
 */
using System.Windows.Controls;

namespace JallaTor.ManualVerificationTool.Views
{
    /// <summary>
    /// Interaction logic for SelectEvidencePage.xaml
    /// </summary>
    public partial class SelectEvidencePage : UserControl
    {
        public SelectEvidencePage()
        {
            InitializeComponent();
        }
    }
}

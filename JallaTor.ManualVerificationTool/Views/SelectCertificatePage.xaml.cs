/*
 * Code-behind for the page where a proof certificate is chosen; it only loads its XAML.
 */
using System.Windows.Controls;

namespace JallaTor.ManualVerificationTool.Views
{
    /// <summary>
    /// Interaction logic for SelectCertificatePage.xaml
    /// </summary>
    public partial class SelectCertificatePage : UserControl
    {
        public SelectCertificatePage()
        {
            InitializeComponent();
        }
    }
}

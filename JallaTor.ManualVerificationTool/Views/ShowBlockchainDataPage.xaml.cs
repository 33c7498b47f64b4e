/*
 * Code-behind for the page that shows blockchain data; it does nothing beyond loading its XAML.
 */
using System.Windows.Controls;

namespace JallaTor.ManualVerificationTool.Views
{
    /// <summary>
    /// Interaction logic for ShowBlockchainDataPage.xaml
    /// </summary>
    public partial class ShowBlockchainDataPage : UserControl
    {
        public ShowBlockchainDataPage()
        {
            InitializeComponent();
        }
    }
}

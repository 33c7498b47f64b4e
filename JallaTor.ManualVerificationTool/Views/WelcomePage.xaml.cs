using System.Windows.Controls;

namespace JallaTor.ManualVerificationTool.Views
{
    /// <summary>
    /// Interaction logic for WelcomePage.xaml
    /// </summary>
    public partial class WelcomePage : UserControl
    {
        public WelcomePage()
        {
            // Loads the paired XAML; named elements stay unset until this runs.
            InitializeComponent();
        }
    }
}

/*
 * Code-behind for a control that lays out a label beside a value; both are bindable string
 * dependency properties.
 */
using System.Windows;
using System.Windows.Controls;

namespace JallaTor.ManualVerificationTool.Views
{
    /// <summary>
    /// Interaction logic for HorizontalLabelValue.xaml
    /// </summary>
    public partial class HorizontalLabelValue : UserControl
    {
        public HorizontalLabelValue()
        {
            InitializeComponent();
        }

        public static readonly DependencyProperty LabelProperty =
            DependencyProperty.Register("Label", typeof(string),
            typeof(HorizontalLabelValue), new PropertyMetadata(""));

        public string Label
        {
            get { return (string)GetValue(LabelProperty); }
            set { SetValue(LabelProperty, value); }
        }

        /// <summary>
        /// Empty-string default, so an unset value renders blank; the Label and DataValue wrappers
        /// only forward to GetValue and SetValue.
        /// </summary>
        public static readonly DependencyProperty DataValueProperty =
            DependencyProperty.Register("DataValue", typeof(string),
            typeof(HorizontalLabelValue), new PropertyMetadata(""));

        public string DataValue
        {
            get { return (string)GetValue(DataValueProperty); }
            set { SetValue(DataValueProperty, value); }
        }
    }
}

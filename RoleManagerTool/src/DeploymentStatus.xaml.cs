/*
 * A user control that shows a deployment's status through two string dependency properties.
 * Setting ErrorDescription copies the new text into the txt_errorinformation text block. Setting
 * StatusStyle moves the control into the visual state with that name through SetStyle. Both
 * callbacks run only when a property's value actually changes, so assigning the same string twice
 * does nothing.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace RoleManagerTool
{
    public partial class DeploymentStatus : UserControl
    {
        /// <summary>
        /// The default is an empty string, so the text block keeps its XAML content until a
        /// different value is assigned.
        /// </summary>
        public static DependencyProperty ErrorDescriptionProperty =
          DependencyProperty.Register("ErrorDescription", typeof(string), typeof(DeploymentStatus),
          new UIPropertyMetadata(string.Empty, ErrorDescriptionPropertyChangedCallBack));

        public string ErrorDescription
        {
            get { return (string)GetValue(ErrorDescriptionProperty); }
            set { SetValue(ErrorDescriptionProperty, value); }
        }

        static void ErrorDescriptionPropertyChangedCallBack(DependencyObject property, DependencyPropertyChangedEventArgs args)
        {
            DeploymentStatus control = property as DeploymentStatus;
            control.txt_errorinformation.Text = (string)args.NewValue;
        }

        public static DependencyProperty StatusStyleProperty =
        DependencyProperty.Register("StatusStyle", typeof(string), typeof(DeploymentStatus),
        new UIPropertyMetadata(string.Empty, styleChangedCallBack));


        public string StatusStyle
        {
            get { return (string)GetValue(StatusStyleProperty); }
            set { SetValue(StatusStyleProperty, value); }
        }


        static void styleChangedCallBack(DependencyObject property, DependencyPropertyChangedEventArgs args)
        {
            DeploymentStatus control = property as DeploymentStatus;
            control.SetStyle((string)args.NewValue);
        }

        public void SetStyle(string style)
        {
            // A null or empty name is ignored, so clearing StatusStyle leaves the control in
            // whatever visual state it last entered.
            if (string.IsNullOrEmpty(style))
            {
                return;
            }
            // With useTransitions true, any defined transitions play. The boolean result is
            // discarded, so an unknown state name leaves the current state unchanged.
            System.Windows.VisualStateManager.GoToState(this, style, true);
        }

        public DeploymentStatus()
        {
            InitializeComponent();
        }
    }
}

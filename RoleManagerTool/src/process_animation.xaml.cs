/*
 * A user control with no code-behind logic; its constructor just loads the markup defined in XAML.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace RoleManagerTool
{
    public partial class process_animation : UserControl
    {
        public process_animation()
        {
            InitializeComponent();
        }
    }
}

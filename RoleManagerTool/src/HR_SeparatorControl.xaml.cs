/*
 * A user control with no logic of its own; the constructor only loads its XAML layout.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace RoleManagerTool
{
    public partial class HR_SeparatorControl : UserControl
    {
        public HR_SeparatorControl()
        {
            InitializeComponent();
        }
    }
}

/*
 * A user control defined entirely by its XAML, which the constructor loads.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace RoleManagerTool
{
    public partial class EditPanel : UserControl
    {
        public EditPanel()
        {
            InitializeComponent();
        }
    }
}

using System.Windows;

namespace RoleManagerTool
{
    /// <summary>
    /// Asks, before an RBAC file import, whether roles and groups with the same names are
    /// overwritten. The choice is read from OverwritePanel after ShowDialog returns true.
    /// </summary>
    public partial class WindowOverwrite : Window
    {
        public WindowOverwrite()
        {
            InitializeComponent();
        }

        private void btn_ok_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}

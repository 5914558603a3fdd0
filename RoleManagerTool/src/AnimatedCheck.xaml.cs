/*
 * Partial WPF user control whose constructor only loads its markup-defined content.
 */
namespace RoleManagerTool {

    /// <summary>
    /// animatedCheck
    /// </summary>
    public partial class animatedCheck : System.Windows.Controls.UserControl {

        public animatedCheck() {
            InitializeComponent();
        }
    }
}

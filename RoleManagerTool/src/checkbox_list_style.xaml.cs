/*
 * A WPF user control whose visuals come entirely from its XAML markup.
 */
namespace RoleManagerTool {
    
    
    /// <summary>
    /// checkbox_list_style
    /// </summary>
    public partial class checkbox_list_style : System.Windows.Controls.UserControl {
        
        public checkbox_list_style() {
            // Builds the control's element tree from the companion XAML.
            InitializeComponent();
        }
    }
}

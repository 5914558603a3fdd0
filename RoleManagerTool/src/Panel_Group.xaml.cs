using System.Windows.Controls;

namespace RoleManagerTool
{
    /// <summary>
    /// A view for the Group of Roles
    /// </summary>
    public partial class Panel_Group : UserControl
    {
        /// <summary>
        /// Constructor
        /// </summary>        
        public Panel_Group()
        {
            // Loads the markup, whose LayoutRoot grid holds no content.
            InitializeComponent();
        }
    }
}

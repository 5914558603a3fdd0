namespace RoleManagerTool
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Ink;
    using System.Windows.Media.Animation;

    /// <summary>
    /// Class for view panel.
    /// </summary>
    public partial class ViewPanel : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the ViewPanel class.
        /// </summary>
        public ViewPanel()
        {
            // LayoutRoot is an empty Grid, so this control shows nothing until children are added.
            InitializeComponent();
        }
    }
}

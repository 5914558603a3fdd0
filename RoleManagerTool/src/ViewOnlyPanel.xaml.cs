namespace RoleManagerTool
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Ink;
    using System.Windows.Media.Animation;

    /// <summary>
    /// Class for view only panel.
    /// </summary>
    public partial class ViewOnlyPanel : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the ViewOnlyPanel class.
        /// </summary>
        public ViewOnlyPanel()
        {
            // LayoutRoot is an empty Grid; the panel renders nothing until content is placed in
            // it.
            InitializeComponent();
        }
    }
}

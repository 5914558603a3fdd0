using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;


namespace RoleManagerTool
{
    /// <summary>
    /// Control which launches when the Role/Security Group(s) with the same Name as the Role/Security Group to be created is/are present in the database
    /// </summary>
    public partial class OverwriteRoleGroupControl : UserControl
    {
        /// <summary>
        /// Both flags start false, matching the checkboxes, which the markup leaves unticked;
        /// setting a flag from code does not tick its box.
        /// </summary>
        private bool _roleOverwrite;
        private bool _groupOverwrite;

        /// <summary>
        /// Whether the Role with the Same Name is to be overwritten
        /// </summary>
        public bool roleOverwrite
        {
            // The getter is internal, so only this assembly can read the choice, while any caller
            // may set it.
            internal get { return _roleOverwrite; }
            set { _roleOverwrite = value; }
        }

        /// <summary>
        /// Whether the Security Group with the Same Name is to be overwritten
        /// </summary>
        public bool groupOverwrite
        {
            internal get { return _groupOverwrite; }
            set { _groupOverwrite = value; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public OverwriteRoleGroupControl()
        {
            // Loads the markup and wires the four checkbox handlers that keep both flags in step
            // with the boxes.
            InitializeComponent();
        }

        /// <summary>
        /// Sets the flag if the user decides to overwrite the Role with the Same Name
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chk_Role_Checked(object sender, RoutedEventArgs e)
        {
            // Each flag follows its own box, so ticking one leaves the other choice unchanged.
            roleOverwrite = true;
        }

        /// <summary>
        /// Unsets the flag if the user decides not to overwrite the Role with the Same Name
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chk_Role_Unchecked(object sender, RoutedEventArgs e)
        {
            roleOverwrite = false;
        }

        /// <summary>
        /// Sets the flag if the user decides to overwrite the Security Group with the Same Name
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chk_Group_Checked(object sender, RoutedEventArgs e)
        {
            groupOverwrite = true;
        }

        /// <summary>
        /// Unsets the flag if the user decides not to overwrite the Security Group with the Same Name
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chk_Group_Unchecked(object sender, RoutedEventArgs e)
        {
            groupOverwrite = false;
        }
    }
}

using MidaTra.RoleManagerTool.BusinessLayer.Interfaces;

namespace MidaTra.RoleManagerTool.BusinessLayer.Implementation
{
    /// <summary>
    /// Defines the main unit commands for the overall tool
    /// </summary>
    public class MainUnitCommand : UnitCommand
    {
        #region Constructors
        /// <summary>
        /// Default Constructor
        /// </summary>
        public MainUnitCommand()
        {
        }
        #endregion // Constructors

        #region Enumerations
        /// <summary>
        /// All the unit commands that are available for use
        /// </summary>
        public enum eMainUnitCommand
        {
            Unknown,
            /// <summary>
            /// Unknown and this member keep 0 and 1, matching the first two members of
            /// UnitCommand.eUnitCommand.
            /// </summary>
            Creat,
            /// <summary>
            /// The explicit value skips 2 and 3, so Open is 4 and every following member counts on
            /// from it, making StartUp 5 and LoadDevices 14.
            /// </summary>
            Open = 4,
            StartUp,
            Loading,
            Loaded,
            SaveAs,
            ImportUser,
            ImportRBAC,
            ExportRBAC,
            ImportLdapRoleMap,
            ImportFromNetwork,
            SaveDevices,
            LoadDevices,
            /// <summary>
            /// Opens the project with the password typed in the password dialog.
            /// </summary>
            ValidatePassword,
            /// <summary>
            /// Asks for the new-project dialog; Creat follows once the dialog has created the
            /// project.
            /// </summary>
            NewProject,
        }
        #endregion // Enumerations

        #region Properties
        /// <summary>
        /// The command that should be executed
        /// </summary>
        public eMainUnitCommand UnitCommand { get; set; }
        #endregion // Properties
    }
}

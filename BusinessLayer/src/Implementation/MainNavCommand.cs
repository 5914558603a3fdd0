using MidaTra.RoleManagerTool.BusinessLayer.Interfaces;

namespace MidaTra.RoleManagerTool.BusinessLayer.Implementation
{
    /// <summary>
    /// Defines the different navigation commands that can navigate the tool to different
    /// components or activities within the class
    /// </summary>
    public class MainNavCommand : NavigationCommand
    {
        #region Enumerations
        /// <summary>
        /// All the application navigation commands that are available for use
        /// </summary>
        public enum eMainCommand
        {
            /// <summary>
            /// The first five members repeat NavigationCommand.eCommand in the same order, so
            /// Unknown through Stay share the values 0 to 4 with the base enumeration.
            /// </summary>
            Unknown,
            Close,
            Hide,
            Restart,
            Stay,
            /// <summary>
            /// Members from here on have no counterpart in eCommand, so their values are defined
            /// only by this enumeration.
            /// </summary>
            StartPage,
            NewOpenProject,
            RequireEncoding,
            Settings,   
            RequirePassword,
            UserManagement,
            RoleManagement,
            EbxRoleMap,
            ImportCancelled,
            Error,
            ODCASettings,
            /// <summary>
            /// The password was right and the project is open.
            /// </summary>
            Update_MainWindow_Values,
        }
        #endregion // Enumerations
        #region Constructor
        /// <summary>
        ///  Default constructor
        /// </summary>
        public MainNavCommand()
        {
            // A new command defaults to Stay rather than Unknown, so an instance whose command is
            // never set keeps the tool on the current screen.
            NavCommand = eMainCommand.Stay;
        }
        #endregion //Constructor
        #region Properties
        /// <summary>
        ///  Navigation command for the MainNavCommand 
        /// </summary>
        public eMainCommand NavCommand { get; set; }
        #endregion // Properties
    }
}

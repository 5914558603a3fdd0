namespace MidaTra.RoleManagerTool.BusinessLayer.Interfaces
{
    /// <summary>
    /// Base logic for all application navigation commands
    /// </summary>
    public abstract class NavigationCommand
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        protected NavigationCommand()
        {   
        }

        #region Enumerations
        /// <summary>
        /// Standard application navigation elements
        /// </summary>
        public enum eCommand { Unknown, Close, Hide, Restart, Stay }
        #endregion // Enumerations
    }
}

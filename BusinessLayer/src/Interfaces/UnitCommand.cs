namespace MidaTra.RoleManagerTool.BusinessLayer.Interfaces
{
    /// <summary>
    /// Defines the unit command class
    /// </summary>
    public abstract class UnitCommand
    {
        #region Constructors
        /// <summary>
        /// Default constructor
        /// </summary>
        protected UnitCommand()
        {
        }
        #endregion // Constructors

        #region Enumerations
        /// <summary>
        /// Enumeration for the different commands that can be implemented by the unit manager
        /// </summary>
        public enum eUnitCommand { Unknown, Create, Save, SaveAs, Open, Delete }
        #endregion // Enumerations
    }
}

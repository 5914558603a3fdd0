namespace MidaTra.RoleManagerTool.Data
{
    /// <summary>
    /// Represents the domain information obtained by through looping through _domains 
    /// dictionary object.
    /// </summary>
    public class DomainInfo
    {
        #region Fields (4) 

        /// <summary>
        /// Gets or sets the type of the domain to indicate whether
        /// it is the product's own domain, Windows Domain or User on 
        /// local machine.
        /// <remarks>
        /// To use to know if user is on the lan.
        /// </remarks>
        /// </summary>
        public eDomainType type;

        /// <summary>
        /// This domain name.
        /// </summary>
        public string name;

        /// <summary>
        /// The PDC Server in this domain.
        /// </summary>
        public string pdc;  //PDC Server

        /// <summary>
        /// The BDC Server in this domain.
        /// </summary>
        public string bdc;  //BDC Server

        #endregion Fields 
    }

}

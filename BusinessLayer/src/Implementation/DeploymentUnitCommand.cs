using MidaTra.RoleManagerTool.BusinessLayer.Interfaces;

namespace MidaTra.RoleManagerTool.BusinessLayer.Implementation
{
    /// <summary>
    /// Commands of the deployment tab and the discovery panel
    /// </summary>
    public class DeploymentUnitCommand : UnitCommand
    {
        public enum eDeploymentUnitCommand
        {
            /// <summary>
            /// Search the address, host name or range of the DeploymentDataBinding
            /// </summary>
            DISCOVER,
            /// <summary>
            /// Deploy the project to the selected devices of the DeploymentManagementDataBinding
            /// </summary>
            Deploy,
            /// <summary>
            /// Cancel the running deployment
            /// </summary>
            Cancel,
            /// <summary>
            /// Resume the deployment of the pending devices given as input
            /// </summary>
            Redeploy,
        }

        public DeploymentUnitCommand.eDeploymentUnitCommand UnitCommand { get; set; }

        public DeploymentUnitCommand()
            : base()
        {
        }
    }
}

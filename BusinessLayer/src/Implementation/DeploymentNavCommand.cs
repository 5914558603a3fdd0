using MidaTra.RoleManagerTool.BusinessLayer.Interfaces;

namespace MidaTra.RoleManagerTool.BusinessLayer.Implementation
{
    /// <summary>
    /// Where the deployment tab or the discovery panel goes after a command
    /// </summary>
    public class DeploymentNavCommand : NavigationCommand
    {
        public enum eDeploymentCommand
        {
            /// <summary>
            /// The command failed; FormLevelError says why
            /// </summary>
            BACK,
            /// <summary>
            /// The command is done (or, for a deployment, started)
            /// </summary>
            NEXT,
            /// <summary>
            /// The deployment could not be started or cancelled; FormLevelError says why
            /// </summary>
            DeployError,
        }

        public DeploymentNavCommand.eDeploymentCommand NavCommand { get; set; }

        public DeploymentNavCommand()
        {
            this.NavCommand = DeploymentNavCommand.eDeploymentCommand.NEXT;
        }
    }
}

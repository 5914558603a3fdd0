/*
 * Defines the contract for deploying a project to devices asynchronously and for querying their
 * deployment status. Each device's stage is reported through Progress, and its end through
 * Completed, which may carry exceptions. A deployment can be cancelled or suspended, and the
 * object is disposable. The DeployProgress enum lists the stages from composing through upload to
 * deployed or cancelled.
 */
#region

using System;
using System.Collections.Generic;
using System.Net;

using MidaTra.RoleManagerTool.Data;

#endregion

namespace MidaTra.RoleManagerTool.BusinessLayer.Interfaces
{
	public enum DeploymentProgress
	{
		Unknown,
		Composing,
		Composed,
		Connected,
		PackageUploading,
		PackageUploaded,
		DeployPending,
		Deployed,
		Cancelling,
		Cancelled
	}

	public delegate void NotifyDeployProgress(DeviceInfo deviceInfo, DeploymentProgress progress);

	public delegate void NotifyDeployed(DeviceInfo deviceInfo, Exception[] exception = null);

	public interface IDeployment : IDisposable
	{
		void DeployProjectAsync(IEnumerable<DeviceInfo> devices, NetworkCredential creds, IProject project, int numRetries = 1);

		void QueryDeploymentStatusAsync(IEnumerable<DeviceInfo> devices, NetworkCredential creds, IProject project, Func<bool> cont = null, int numRetries = 1);

		bool CancelDeployment();

		void Suspend();

		event NotifyDeployProgress Progress;

		event NotifyDeployed Completed;

		bool DeployCounters { get; set; }
	}
}

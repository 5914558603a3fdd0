/*
 * Writes a project to a file as a role map or as a combined export using the V2 combined writer,
 * which also receives the exportCounters flag, after ArgChk checks the arguments and prepares the
 * destination.
 */
using System;
using System.IO;

using MidaTra.RoleManagerTool.Data;
using MidaTra.RoleManagerTool.BusinessLayer.Interfaces;
using MidaTra.RoleManagerTool.BusinessLayer.Implementation.Export;

namespace MidaTra.RoleManagerTool.BusinessLayer.Implementation
{
	internal class ExporterV2 : IExport
	{
		#region exception checking
		private void ArgChk(IProject project, FileInfo dest)
		{
			if (null == project)
			{
				throw new ArgumentNullException("project");
			}
			if (null == dest)
			{
				throw new ArgumentNullException("dest");
			}
			// Opening and closing dest proves it is writable and empties any existing file; any
			// failure comes back as an ArgumentException that wraps the original exception.
			try
			{
				using (dest.Create())
				{ }
			}
			catch (Exception x)
			{
				throw new ArgumentException("dest", x);
			}
		}
		#endregion


		public void ExportRoleMap(IProject project, FileInfo dest, ProgressReport progress)
		{
			ArgChk(project, dest);

			var exporter = new RoleMapExportWriter(project);
			exporter.Write(dest, progress);
		}

		public void ExportCombined(IProject project, FileInfo dest, bool exportCounters, 
			ProgressReport progress)
		{
			ArgChk(project, dest);

			var exporter = new CombinedExportWriterV2(project, exportCounters);
			exporter.Write(dest, progress);
		}

		#region IDisposable Members

		public void Dispose()
		{
		}


		#endregion
	}
}

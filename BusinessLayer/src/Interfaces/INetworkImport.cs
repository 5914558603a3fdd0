using System;
using System.IO;
using MidaTra.RoleManagerTool.Data;

namespace MidaTra.RoleManagerTool.BusinessLayer.Interfaces
{
    public interface INetworkImport
    {
        string UserName { get; set; }
        /// <summary>
        /// Write-only so the password cannot be read back through this interface.
        /// </summary>
        string Password { set; }
        string Domain { get; set; }

        /// <summary>
        /// Returns a stream that contains the migrated roles from the MFP.
        /// The stream can be read if the return value signals a success:
        /// (From Target.Status == ReadStatus.Ok)
        /// </summary>
        /// <param name="ip">IP address of the MFP</param>
        /// <param name="mfpName">Name of the MFP</param>
        /// <param name="progressHdlr">ProgressReport delegate</param>
        /// <returns>Stream with the exported ebx roles</returns>
        Stream GetEbxCombinedExportWithCountersToStream(System.Net.IPAddress ip, string mfpName, ProgressReport progressHdlr = null);

        /// <summary>
        /// Returns a fileinfo that can be used to open a stream on the returning file.
        /// If the returning file doesn't exist there wasn't a role. 
        /// </summary>
        /// <param name="ip">IP address of the MFP</param>
        /// <param name="mfpName">Name of the MFP</param>
        /// <param name="progressHdlr">ProgressReport delegate</param>
        /// <returns>File with the exported ebx roles</returns>
        FileInfo GetEbxCombinedExportWithCountersToFile(System.Net.IPAddress ip, string mfpName, ProgressReport progressHdlr = null);

        /// <summary>
        /// Superseded by the combined export methods, which also carry counters.
        /// </summary>
        [Obsolete]
        FileInfo GetEbxRoleMappingFileToFile(System.Net.IPAddress ip, string mfpName, ProgressReport progressHdlr = null);
        
        /// <summary>
        /// Superseded by GetEbxCombinedExportWithCountersToStream.
        /// </summary>
        [Obsolete]
        Stream GetEbxRoleMappingFileToStream(System.Net.IPAddress ip, string mfpName, ProgressReport progressHdlr = null);
    }
}

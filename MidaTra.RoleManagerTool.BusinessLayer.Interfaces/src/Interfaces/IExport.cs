/*
 * Contract for writing a project's role map, or a combined export with optional counters, to a
 * file while reporting progress when a handler is given.
 */
using System;
using MidaTra.RoleManagerTool.Data;
using System.IO;

namespace MidaTra.RoleManagerTool.BusinessLayer.Interfaces
{
    public interface IExport : IDisposable
    {
        void ExportRoleMap(IProject project, FileInfo dest, ProgressReport progress = null);
        void ExportCombined(IProject project, FileInfo dest, bool exportCounters = true, ProgressReport progress = null);
    }
}

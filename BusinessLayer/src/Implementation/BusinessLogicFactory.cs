/*
 * Hands out business-layer objects, creating a new one on each call except for the undo stack,
 * which is a single static instance shared by every caller. The exporter and importer are loaded
 * by reflection instead. A config key names an appSettings entry whose value holds three
 * ';'-separated parts: an assembly file, an importer type and an exporter type. The assembly is
 * loaded from that path, or from the executing assembly's folder when the path is relative, and
 * the chosen type is created with its parameterless constructor.
 */
#region Using

using System;
using System.Configuration;
using System.IO;
using System.Reflection;

using MidaTra.RoleManagerTool.BusinessLayer.Interfaces;
using MidaTra.RoleManagerTool.Data;

#endregion

namespace MidaTra.RoleManagerTool.BusinessLayer.Implementation
{
    public class BusinessLogicFactory
    {
        /// <summary>
        /// Static, so every GetUndoStack call gets this same instance for the life of the process.
        /// </summary>
        private static UndoStack _undoStack = new UndoStack();
        private const string _defaultExportKey = "Export.Key";
        private const string _defaultImportKey = "Import.Key";
        /// <summary>
        /// Fallback when the named setting is absent: index 0 is the assembly file, index 1 the
        /// importer type and index 2 the exporter type.
        /// </summary>
        private const string _defaultImportExport = "ImportExport.dll;MidaTra.RoleManagerTool.BusinessLayer.Implementation.ImporterEBXV0;MidaTra.RoleManagerTool.BusinessLayer.Implementation.ExporterV1";

        public static IBusinessLayer GetProjectBusinessLogic()
        {
            return new ProjectBusinessLogic();
        }

        public static IBusinessLayer GetMainWindowBusinessLogic()
        {
            return new MainWindowBusinessLogic();
        }

        public static IBusinessLayer GetUserBusinessLogic()
        {
            return new UserBusinessLogic();
        }

        public static IBusinessLayer GetGroupBusinessLogic()
        {
            return new GroupBusinessLogic();
        }

        public static IBusinessLayer GetDeploymentBusinessLogic()
        {
            return new DeploymentBusinessLogic();
        }
        public static IBusinessLayer GetODCABusinessLogic()
        {
            return new ODCASettingsBusinessLogic();
        }

        public static IUndoStack GetUndoStack()
        {
            return _undoStack;
        }

        public static INetworkImport GetNetworkImporter()
        {
            return new NetworkImporter();
        }

        public static IExport GetExporter(string key = null)
        {
            // With no key given, the "Export.Key" setting supplies the entry name; an empty name
            // that matches no entry makes the next lookup fall to the default triple.
            if (key == null)
                 key = ConfigurationManager.AppSettings.Get(_defaultExportKey) ?? "";
            var importExportAssemblyTypes = (ConfigurationManager.AppSettings.Get(key) ?? _defaultImportExport).Split(';');

            // Exactly three parts are required; for example "a.dll;T1" splits into two and throws.
            if (importExportAssemblyTypes.Length != 3)
            {
                throw new InvalidDataException("Configuration file does not have correct import/export information");
            }

            string assemblyName = importExportAssemblyTypes[0];
            if (!Path.IsPathRooted(assemblyName))
            {
                // A relative name such as "ImportExport.dll" becomes the executing assembly's
                // folder plus "\ImportExport.dll".
                assemblyName = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\" + assemblyName;
            }
            Assembly asm = Assembly.LoadFrom(assemblyName);
            Type exporterType = asm.GetType(importExportAssemblyTypes[2]);

            // The 'as' cast yields null rather than throwing when the created type does not
            // implement IExport.
            return Activator.CreateInstance(exporterType) as IExport;
        }

        public static IDeployment GetDeployer()
        {
            return new Deployment();
        }

        public static IImporter GetImporter(string key = null)
        {
            if (key == null)
                key = ConfigurationManager.AppSettings.Get(_defaultImportKey) ?? "";
            var importExportAssemblyTypes = (ConfigurationManager.AppSettings.Get(key) ?? _defaultImportExport).Split(';');

            if (importExportAssemblyTypes.Length != 3)
            {
                throw new InvalidDataException("Configuration file does not have correct import/export information");
            }

            string assemblyName = importExportAssemblyTypes[0];
            if (!Path.IsPathRooted(assemblyName))
            {
                assemblyName = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\" + assemblyName;
            }
            Assembly asm = Assembly.LoadFrom(assemblyName);
            // Same steps as GetExporter, except that it takes the importer type at index 1.
            Type exporterType = asm.GetType(importExportAssemblyTypes[1]);

            return Activator.CreateInstance(exporterType) as IImporter;
        }
    }
}

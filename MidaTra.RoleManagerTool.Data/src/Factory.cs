/*
 * Builds new project database files or opens existing ones, and returns them as IProject objects.
 * CreateProject and OpenProject both send the name through CanonicalizeFileName first, so a given
 * name resolves to the same file in both. Creation copies a template database into place and then
 * opens it through RefCountedConnection. The assembly attributes below make internal members
 * visible to three named assemblies.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("MidaTra.RoleManagerTool.BusinessLayer.Interfaces")]
[assembly: InternalsVisibleTo("ImportExport")]
[assembly: InternalsVisibleTo("BusinessLayer")]


namespace MidaTra.RoleManagerTool.Data {
    using Implementation;

    public static class Factory {
        private const string cExt = ".rpf";
        private const string cDefaultDBName = "Default.sdf";

        /// <summary>
        /// Trims and lower-cases the name, then appends ".rpf" when it has no extension, so " Roles
        /// " and "roles.rpf" name the same file. If reading DirectoryName throws
        /// ArgumentNullException, the path is rebuilt under the current directory.
        /// </summary>
        public static FileInfo CanonicalizeFileName(string fileName) {
            FileInfo fi = new FileInfo(fileName.Trim().ToLower());
            if (fi.Extension.Length == 0) {
                fi = new FileInfo(fi.FullName + cExt);
            }
            try {
                var z = fi.DirectoryName;
            } catch (ArgumentNullException) {
                fi = new FileInfo(Directory.GetCurrentDirectory() + @"\" + fi.FullName);
            }
            return fi;
        }

        public static IProject CreateProject(string fileName, bool overwrite = true, string password = null) {
            if (string.IsNullOrEmpty(fileName.Trim())) {
                throw new ArgumentException("Cannot be null or empty.", "fileName");
            }
            FileInfo fi = CanonicalizeFileName(fileName);
            if (fi.Exists) {
                if (overwrite) {
                    // Clears attributes such as read-only so that the overwriting copy below is
                    // not refused.
                    fi.Attributes = FileAttributes.Normal;
                } else {
                    throw new ArgumentException("File exists and overwrite is not allowed", "fileName");
                }
            }
            // The entry for this full path is removed from RefCountedConnection before the copy
            // replaces the file at that path.
            RefCountedConnection.Remove(fi.FullName);
            if (!fi.Directory.Exists) {
                Directory.CreateDirectory(fi.DirectoryName);
            }
            // The template Default.sdf must sit in the same directory as the executing assembly.
            // The final true lets it replace an existing target.
            System.IO.File.Copy(new FileInfo(Assembly.GetExecutingAssembly().Location).DirectoryName + @"\" + cDefaultDBName, 
                fi.FullName, true);

            if (!System.IO.File.Exists(fi.FullName)) {
                throw new Exception("Unexpected: Copy default DB failed");
            }
            // The connection is obtained without a password. A non-empty password is applied
            // afterwards on the project.
            IProject prj = new Project(RefCountedConnection.Obtain(fi.FullName, null), null);
            if (!string.IsNullOrEmpty(password))
                prj.SetEncryptionPassword(password);

            return prj;
        }

        public static IProject OpenProject(string fileName, string password = null) {
            if (string.IsNullOrEmpty(fileName.Trim())) {
                throw new ArgumentException("Cannot be null or empty.", "fileName");
            }
            FileInfo fi = CanonicalizeFileName(fileName);
            if (!fi.Exists) {
                throw new ArgumentException("Not found", "fileName");
            }
            // Unlike CreateProject, the same password is passed both to the connection and to the
            // project.
            return new Project(RefCountedConnection.Obtain(fi.FullName, password), password);
        }
        public static ISettingsODCA GetODCASetting()
        {
            SettingsODCA oSettingsODCA = new SettingsODCA();
            // The settings are loaded here, so callers receive an object that is already filled.
            oSettingsODCA.GetODCASettigs();
            return oSettingsODCA;
        }
    }
}

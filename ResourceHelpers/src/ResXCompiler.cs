/*
 * Builds per-culture satellite assemblies from localised resx files. For each culture it emits a
 * dynamic assembly whose module embeds one resource holding every resx entry. CompileAll reads the
 * culture from each matching file name, skips a culture whose output is at least as new as its
 * resx, and saves into a subfolder named after the culture.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using System.Resources;

namespace ResourceHelpers
{
    /// <summary>
    /// Compiles localised resx files into satellite assemblies the ResourceManager can load.
    /// </summary>
    public static class ResXCompiler
    {
        /// <summary>
        /// Compiles each resx in folder matching resxNamePattern ("{0}" stands for the culture) into
        /// folder/culture/outputNamePattern, the satellite assembly named resourceBaseName
        /// (e.g. "RoleManagerTool.resources"). A satellite newer than its resx is kept.
        /// </summary>
        public static void CompileAll(string folder, string resxNamePattern, string outputNamePattern, string resourceBaseName)
        {
            // The pattern must contain "{0}": without it at is -1 and Substring throws. For
            // example, "Resources.{0}.resx" gives at 10, prefix "Resources." and suffix ".resx".
            int at = resxNamePattern.IndexOf("{0}");
            string prefix = resxNamePattern.Substring(0, at), suffix = resxNamePattern.Substring(at + 3);
            // "RoleManagerTool.resources" + "Resources.{0}.resx" give "RoleManagerTool.Resources.<culture>.resources"
            string baseName = Path.GetFileNameWithoutExtension(resourceBaseName) + "." + prefix.TrimEnd('.', '_');
            string fileName = string.Format(outputNamePattern, resourceBaseName);
            foreach (string resx in Directory.GetFiles(folder, string.Format(resxNamePattern, "*")))
            {
                string name = Path.GetFileName(resx);
                // The culture is the middle of the file name. For "Resources.de-DE.resx" (20
                // characters), cutting 10 from the front and 5 from the end leaves "de-DE". A
                // middle that names no culture makes the CultureInfo constructor throw.
                var culture = new CultureInfo(name.Substring(prefix.Length, name.Length - prefix.Length - suffix.Length));
                string dir = Path.Combine(folder, culture.Name), output = Path.Combine(dir, fileName);
                // Equal UTC write times count as up to date, so only a resx edited after the last
                // build is compiled again.
                if (File.Exists(output) && File.GetLastWriteTimeUtc(output) >= File.GetLastWriteTimeUtc(resx))
                {
                    continue;
                }
                Directory.CreateDirectory(dir);
                var an = new AssemblyName(resourceBaseName) { CultureInfo = culture };
                AssemblyBuilder ab = AppDomain.CurrentDomain.DefineDynamicAssembly(an, AssemblyBuilderAccess.Save, dir);
                ModuleBuilder mb = ab.DefineDynamicModule(fileName, fileName);
                // The embedded name joins the base name and the culture, the name under which the
                // culture's resources are looked up.
                IResourceWriter writer = mb.DefineResource(baseName + "." + culture.Name + ".resources", "", ResourceAttributes.Public);
                using (var reader = new ResXResourceReader(resx))
                {
                    foreach (DictionaryEntry entry in reader)
                    {
                        writer.AddResource((string)entry.Key, entry.Value);
                    }
                }
                // Saving writes the module file, with the resource added above, into dir.
                ab.Save(fileName);
            }
        }
    }
}

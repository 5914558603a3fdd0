/*
 * Tests the resource helpers against the runtime's own satellite lookup. CompileAll turns
 * culture-named resx files into satellite assemblies, and a real ResourceManager must then read
 * strings from them. GetAvailableLocales must list the default locale plus the culture-named
 * folders and skip the other folders. VisitAvailableLocales with ReplaceAssets must copy only the
 * current UI language's files, so that the specific culture's file wins over the neutral one.
 * Every test works in a fresh folder under the temp path.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Resources;
using System.Threading;
using ResourceHelpers;
using Xunit;

namespace RoleManagerTool.Tests
{
    public class ResourceHelpersTests
    {
        private static string NewFolder(params string[] subfolders)
        {
            var dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            // With no subfolders, DefaultIfEmpty("") makes the loop create the root folder itself.
            foreach (var sub in subfolders.DefaultIfEmpty(""))
                Directory.CreateDirectory(Path.Combine(dir, sub));
            return dir;
        }

        [Fact]
        public void CompileAllBuildsSatellitesThatResourceManagerReads()
        {
            var dir = NewFolder();
            const string header = "<root><resheader name=\"resmimetype\"><value>text/microsoft-resx</value></resheader><resheader name=\"version\"><value>2.0</value></resheader>"
                + "<resheader name=\"reader\"><value>System.Resources.ResXResourceReader, System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089</value></resheader>"
                + "<resheader name=\"writer\"><value>System.Resources.ResXResourceWriter, System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089</value></resheader>";
            // The two files use different naming patterns (dot and underscore before the culture),
            // each matched by one of the two CompileAll calls below.
            File.WriteAllText(Path.Combine(dir, "Resources.de-DE.resx"), header + "<data name=\"HELLO\"><value>Hallo {0}</value></data></root>");
            File.WriteAllText(Path.Combine(dir, "Resources_fr.resx"), header + "<data name=\"HELLO\"><value>Bonjour</value></data></root>");
            // The program whose satellites these are: an empty assembly "Prog" saved beside the resx files.
            var name = "Prog" + Path.GetFileName(dir);
            // The folder name makes the assembly name unique, so it cannot clash with an assembly
            // of the same name already loaded in the process.
            var ab = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName(name), AssemblyBuilderAccess.Save, dir);
            ab.DefineDynamicModule(name + ".dll", name + ".dll");
            ab.Save(name + ".dll");

            // The {0} in each pattern marks the culture. For "Resources.de-DE.resx" the result
            // checked below is de-DE/<name>.resources.dll.
            ResXCompiler.CompileAll(dir, "Resources.{0}.resx", "{0}.dll", name + ".resources");
            ResXCompiler.CompileAll(dir, "Resources_{0}.resx", "{0}.dll", name + ".resources");

            Assert.True(File.Exists(Path.Combine(dir, "de-DE", name + ".resources.dll")));
            // ResourceManager looks for satellites in culture-named folders beside the loaded main
            // assembly, which is why the empty assembly had to be saved in the same folder.
            var rm = new ResourceManager(name + ".Resources", Assembly.LoadFrom(Path.Combine(dir, name + ".dll")));
            Assert.Equal("Hallo {0}", rm.GetString("HELLO", new CultureInfo("de-DE")));
            // The "fr" string comes from the file named with the underscore pattern.
            Assert.Equal("Bonjour", rm.GetString("HELLO", new CultureInfo("fr")));
        }

        [Fact]
        public void LocalesAreTheDefaultAndTheCultureFolders()
        {
            var dir = NewFolder("de-DE", "fr", "images", "en-US");
            // "images" is not a culture and must be skipped. "en-US" is the default and must come
            // first, yet it appears only once although it is also a folder (three names in all).
            // The rest of the order is not fixed, hence the sort.
            var names = LanguageSelect.GetAvailableLocales(dir).Select(c => c.Name).ToList();
            Assert.Equal("en-US", names[0]);
            Assert.Equal(new[] { "de-DE", "en-US", "fr" }, names.OrderBy(n => n));
        }

        [Fact]
        public void OnlyTheCurrentLanguageFoldersAreVisitedSpecificLast()
        {
            var dir = NewFolder("de", "de-DE", "fr");
            foreach (var sub in new[] { "de", "de-DE", "fr" })
                File.WriteAllText(Path.Combine(dir, sub, "readme.txt"), sub);
            File.WriteAllText(Path.Combine(dir, "de", "manual.pdf"), "de");
            var saved = Thread.CurrentThread.CurrentUICulture;
            // Under de-DE only "de" and "de-DE" may be visited, never "fr". The UI culture is
            // restored in finally so later tests are not affected.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("de-DE");
            try
            {
                LanguageSelect.VisitAvailableLocales(dir, sub =>
                {
                    LanguageSelect.ReplaceAssets(sub, new DirectoryInfo(dir), "*.txt");
                    LanguageSelect.ReplaceAssets(sub, new DirectoryInfo(dir), "*.pdf");
                });
            }
            finally { Thread.CurrentThread.CurrentUICulture = saved; }
            // readme.txt exists in all three folders and must end up as the de-DE copy, so the
            // specific culture is visited after the neutral one.
            Assert.Equal("de-DE", File.ReadAllText(Path.Combine(dir, "readme.txt")));
            // manual.pdf exists only under "de", so the neutral folder's copy is used.
            Assert.Equal("de", File.ReadAllText(Path.Combine(dir, "manual.pdf")));
        }
    }
}

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;

namespace ResourceHelpers
{
    /// <summary>
    /// Finds the languages installed beside the program as culture folders (e.g. "de-DE").
    /// </summary>
    public static class LanguageSelect
    {
        // The language of the neutral resources built into the program.
        private const string DefaultLocale = "en-US";

        /// <summary>
        /// The neutral language, then each culture that has a folder in exeFolder.
        /// </summary>
        public static IEnumerable<CultureInfo> GetAvailableLocales(string exeFolder)
        {
            var names = new HashSet<string>(CultureInfo.GetCultures(CultureTypes.AllCultures).Select(c => c.Name), StringComparer.OrdinalIgnoreCase);
            return new[] { DefaultLocale }.Concat(new DirectoryInfo(exeFolder).GetDirectories().Select(d => d.Name)
                .Where(n => names.Contains(n) && !n.Equals(DefaultLocale, StringComparison.OrdinalIgnoreCase)))
                .Select(n => new CultureInfo(n));
        }

        /// <summary>
        /// Calls visitor for each existing folder of the current UI culture, the neutral one (e.g. "de")
        /// before the specific one (e.g. "de-DE"), so the specific one's files win.
        /// </summary>
        public static void VisitAvailableLocales(string exeFolder, Action<DirectoryInfo> visitor)
        {
            var chain = new List<string>();
            for (var c = Thread.CurrentThread.CurrentUICulture; c.Name.Length > 0; c = c.Parent)
            {
                chain.Insert(0, c.Name);
            }
            foreach (var dir in chain.Select(n => new DirectoryInfo(Path.Combine(exeFolder, n))).Where(d => d.Exists))
            {
                visitor(dir);
            }
        }

        /// <summary>
        /// Copies the files of from matching pattern into to, replacing those there.
        /// </summary>
        public static void ReplaceAssets(DirectoryInfo from, DirectoryInfo to, string pattern)
        {
            foreach (var file in from.GetFiles(pattern))
            {
                file.CopyTo(Path.Combine(to.FullName, file.Name), true);
            }
        }
    }
}

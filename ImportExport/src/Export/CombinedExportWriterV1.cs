/*
 * Serializes a project's roles, groups and users into one XML document on disk. Write opens the
 * file, writes a SystemInformation preamble, then passes per-item callbacks to the project's Xform
 * walk. A fourth callback closes one manager section and opens the next as the walk moves between
 * kinds, so roles go under RBACManager, groups under GroupManager and users under UserManager.
 * Each user gets an accounting block that WriteAccounting builds from its quotas and page
 * counters, grouped by counter type and by page size through the static size tables. Passwords go
 * through XformPassword, which keeps values matching one of three patterns and hashes the rest.
 */
using MidaTra.RoleManagerTool.Data;
using MidaTra.RoleManagerTool.Data.Implementation.ReadOnly;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;

namespace MidaTra.RoleManagerTool.BusinessLayer.Implementation.Export
{
    /// <summary>
    /// One instance writes one project. It holds no per-write state beyond the project, so Write
    /// can be called again to produce another file.
    /// </summary>
    internal class CombinedExportWriterV1
    {
        /// <summary>
        /// Page sizes whose counter values are summed into smallCount. Besides the eight
        /// Single/Duplex small layouts it holds Small and Envelope, which are absent from
        /// _pageSizes_Small. So a plain Small counter counts toward smallCount but never appears in
        /// the EcoCount breakdown.
        /// </summary>
        static readonly IEnumerable<Counter.PageSize> _smallCounterSizes = new Counter.PageSize[]
        {
            Counter.PageSize.Small,
            Counter.PageSize.Envelope,
            Counter.PageSize.SingleSmall,
            Counter.PageSize.Single_2in1Small,
            Counter.PageSize.Single_4in1Small,
            Counter.PageSize.Single_Nin1Small,
            Counter.PageSize.DuplexSmall,
            Counter.PageSize.Duplex_2in1Small,
            Counter.PageSize.Duplex_4in1Small,
            Counter.PageSize.Duplex_Nin1Small
        };

        /// <summary>
        /// Page sizes whose counter values are summed into largeCount. CUSTOM_Large, Large and
        /// ENVELOPE_Large sit here but not in _pageSizes_Large. Sizes in neither this list nor
        /// _smallCounterSizes are written one by one as paperCount elements.
        /// </summary>
        static readonly IEnumerable<Counter.PageSize> _largeCounterSizes = new Counter.PageSize[]
        {
            Counter.PageSize.CUSTOM_Large,
            Counter.PageSize.Large,
            Counter.PageSize.SingleLarge,
            Counter.PageSize.Single_2in1Large,
            Counter.PageSize.Single_4in1Large,
            Counter.PageSize.Single_Nin1Large,
            Counter.PageSize.DuplexLarge,
            Counter.PageSize.Duplex_2in1Large,
            Counter.PageSize.Duplex_4in1Large,
            Counter.PageSize.Duplex_Nin1Large,
            Counter.PageSize.ENVELOPE_Large
        };

        /// <summary>
        /// Written as-is into SystemInformation/ROMVersion by WritePreamble. No other code reads
        /// it.
        /// </summary>
        private const string ROMVersion = "T76782605890";

        /// <summary>
        /// Source of every user, group and role. It is set once in the constructor and walked once
        /// per Write call.
        /// </summary>
        private IProject _project;

        /// <summary>
        /// The four sets below pick one side (Single/Duplex) or one size class (Small/Large).
        /// writeEcoCounterType intersects a side set with a size set to get one quadrant. For
        /// example, Single with Small gives SingleSmall, Single_2in1Small, Single_4in1Small and
        /// Single_Nin1Small.
        /// </summary>
        static readonly HashSet<Counter.PageSize> _pageSizes_Single = new Counter.PageSize[]
        {
            Counter.PageSize.SingleLarge,
            Counter.PageSize.SingleSmall,
            Counter.PageSize.Single_2in1Large,
            Counter.PageSize.Single_2in1Small,
            Counter.PageSize.Single_4in1Large,
            Counter.PageSize.Single_4in1Small,
            Counter.PageSize.Single_Nin1Large,
            Counter.PageSize.Single_Nin1Small
        }.ToHashSet(true);

        static readonly HashSet<Counter.PageSize> _pageSizes_Duplex = new Counter.PageSize[]
        {
            Counter.PageSize.DuplexLarge,
            Counter.PageSize.DuplexSmall,
            Counter.PageSize.Duplex_2in1Large,
            Counter.PageSize.Duplex_2in1Small,
            Counter.PageSize.Duplex_4in1Large,
            Counter.PageSize.Duplex_4in1Small,
            Counter.PageSize.Duplex_Nin1Large,
            Counter.PageSize.Duplex_Nin1Small
        }.ToHashSet(true);

        static readonly HashSet<Counter.PageSize> _pageSizes_Small = new Counter.PageSize[]
        {
            Counter.PageSize.SingleSmall,
            Counter.PageSize.DuplexSmall,
            Counter.PageSize.Single_2in1Small,
            Counter.PageSize.Duplex_2in1Small,
            Counter.PageSize.Single_4in1Small,
            Counter.PageSize.Duplex_4in1Small,
            Counter.PageSize.Single_Nin1Small,
            Counter.PageSize.Duplex_Nin1Small
        }.ToHashSet(true);

        static readonly HashSet<Counter.PageSize> _pageSizes_Large = new Counter.PageSize[]
        {
            Counter.PageSize.SingleLarge,
            Counter.PageSize.DuplexLarge,
            Counter.PageSize.Single_2in1Large,
            Counter.PageSize.Duplex_2in1Large,
            Counter.PageSize.Single_4in1Large,
            Counter.PageSize.Duplex_4in1Large,
            Counter.PageSize.Single_Nin1Large,
            Counter.PageSize.Duplex_Nin1Large
        }.ToHashSet(true);

        /// <summary>
        /// The four layout sets split a quadrant by pages per sheet. Each holds exactly one size
        /// per quadrant, so within one quadrant each set matches a single page size.
        /// </summary>
        static readonly HashSet<Counter.PageSize> _pageSizes_1in1 = new Counter.PageSize[]
        {
            Counter.PageSize.SingleLarge,
            Counter.PageSize.SingleSmall,
            Counter.PageSize.DuplexLarge,
            Counter.PageSize.DuplexSmall
        }.ToHashSet(true);

        static readonly HashSet<Counter.PageSize> _pageSizes_2in1 = new Counter.PageSize[]
        {
            Counter.PageSize.Single_2in1Large,
            Counter.PageSize.Single_2in1Small,
            Counter.PageSize.Duplex_2in1Large,
            Counter.PageSize.Duplex_2in1Small
        }.ToHashSet(true);

        static readonly HashSet<Counter.PageSize> _pageSizes_4in1 = new Counter.PageSize[]
        {
            Counter.PageSize.Single_4in1Large,
            Counter.PageSize.Single_4in1Small,
            Counter.PageSize.Duplex_4in1Large,
            Counter.PageSize.Duplex_4in1Small
        }.ToHashSet(true);

        static readonly HashSet<Counter.PageSize> _pageSizes_Nin1 = new Counter.PageSize[]
        {
            Counter.PageSize.Single_Nin1Large,
            Counter.PageSize.Single_Nin1Small,
            Counter.PageSize.Duplex_Nin1Large,
            Counter.PageSize.Duplex_Nin1Small
        }.ToHashSet(true);

        /// <summary>
        /// Password forms that XformPassword passes through unchanged. The second pattern also
        /// matches XformPassword's own output: 32 SHA-256 bytes give 44 Base64 characters ending in
        /// one '='. So a hashed value run through again stays the same and is not hashed twice.
        /// </summary>
        static readonly System.Text.RegularExpressions.Regex[] _pwdHashedRegex = new System.Text.RegularExpressions.Regex[]
        {
            new System.Text.RegularExpressions.Regex(@"^\#(01|02|10|11|20|21)#[A-F0-9]+\#\1\#$"),
            new System.Text.RegularExpressions.Regex(@"^%\d%[a-zA-Z0-9/+]{1,50}=%\d%$"),
            new System.Text.RegularExpressions.Regex(@"^\%[A-F0-9]+\%$"),
        };
        /// <summary>
        /// Shared hasher and encoder used by XformPassword's inner hasher for every user in every
        /// write.
        /// </summary>
        static readonly System.Security.Cryptography.SHA256Managed _sha256Hasher = new System.Security.Cryptography.SHA256Managed();
        static readonly System.Text.UTF8Encoding _utf8Encoder = new System.Text.UTF8Encoding();
        /// <summary>
        /// Text of each Permission element. Each listed value maps to a string equal to its enum
        /// member name, so renaming an enum member does not change the exported text as long as
        /// this table is kept.
        /// </summary>
        static readonly Dictionary<Permission, string> _permission2string = new Dictionary<Permission, string>
        {
            { Permission.CopyJob, "CopyJob" },
            { Permission.PrintJob, "PrintJob" },
            { Permission.PrintManagement, "PrintManagement" },
            { Permission.RemoteScan, "RemoteScan" },
            { Permission.InternetFaxTransmission, "InternetFaxTransmission" },
            { Permission.FaxTransmission, "FaxTransmission" },
            { Permission.FaxReceivedPrint, "FaxReceivedPrint" },
            { Permission.ColorPrint, "ColorPrint" },
            { Permission.StoreToLocalStorage, "StoreToLocalStorage" },
            { Permission.StoreToUSBDevice, "StoreToUSBDevice" },
            { Permission.SendEmail, "SendEmail" },
            { Permission.StoreToRemoteServer, "StoreToRemoteServer" },
            { Permission.WSScanPush, "WSScanPush" },
            { Permission.eFilingAccess, "eFilingAccess" },
            { Permission.UserDepartmentManagement, "UserDepartmentManagement" },
            { Permission.DeviceSetting, "DeviceSetting" },
            { Permission.JobOperation, "JobOperation" },
            { Permission.LogRead, "LogRead" },
            { Permission.LogExport, "LogExport" },
            { Permission.EWBAccess, "EWBAccess" },
            { Permission.USBDirectPrint, "USBDirectPrint" },
            { Permission.EditAddressbook, "EditAddressbook" }
        };

        public CombinedExportWriterV1(IProject project)
        {
            // The project is only stored here. Nothing is read from it until Write runs.
            _project = project;
        }

        public void Write(FileInfo dest, ProgressReport progress = null)
        {
            // FileMode.Create truncates an existing file, so a failed write leaves a partial
            // document rather than the previous content. Both using blocks close the writer and
            // stream before progress is reported as finished.
            using (FileStream strm = new FileStream(dest.FullName, FileMode.Create))
            using (XmlWriter xml = XmlWriter.Create(strm, new XmlWriterSettings() { Indent = true, IndentChars = "\t" }))
            {
                xml.WriteStartDocument();
                // The root element declares the default namespace. Child elements written later
                // with WriteStartElement(name) and no namespace inherit it.
                xml.WriteStartElement("ExportImportCombinedInfo", "http://www.dalmevo.co.jp/e-STUDIO/UserManagement");
                xml.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");

                WritePreamble(xml, ROMVersion);

                xml.WriteStartElement("RBACManager");

                xml.WriteStartElement("Roles");
                // The Roles element is opened before the walk and Users is closed after it. The
                // element stack only balances if the transition callback sees (2, 1) once and then
                // (1, 0) once, so changing the order array {2, 1, 0} means changing the transition
                // branches to match.
                _project.Xform<object>(null
                    , (u, o) => { WriteUser(xml, u); }
                    , (g, o) => { WriteGroup(xml, g); }
                    , (r, o) =>
                    {
                        // Built-in roles are skipped entirely, so only user-defined roles are
                        // exported.
                        if (!r.IsBuiltIn)
                            WriteRole(xml, r);
                    }
                    , (a, b) =>
                    {
                        // Leaving kind 2 for kind 1 ends the role section and opens the group
                        // section. Any other pair, such as (2, 0), writes nothing, and the later
                        // end-element calls would then close the wrong elements.
                        if (a == 2 && b == 1)
                        {
                            xml.WriteEndElement(); // Roles
                            xml.WriteEndElement(); // RBACManager

                            xml.WriteStartElement("GroupManager");
                            xml.WriteStartElement("Groups");
                        }
                        else if (a == 1 && b == 0)
                        {
                            xml.WriteEndElement(); // Groups
                            xml.WriteEndElement(); // GroupManager

                            xml.WriteStartElement("UserManager");
                            xml.WriteStartElement("Users");
                        }
                    }
                    , new int[] { 2, 1, 0 }
                    , progress
                    , false
                    );
                xml.WriteEndElement(); // Users
                xml.WriteEndElement(); // UserManager

                xml.WriteEndElement(); // ExportImportCombinedInfo

                xml.WriteEndDocument();
            }

            // Reported after the file is closed, so 100 of 100 is signalled only once the file has
            // been fully written.
            Data.Utils.Progress.Report(progress, 100, 100);
        }

        void WritePreamble(XmlWriter xml, string romVersion)
        {
            xml.WriteStartElement("SystemInformation");

            xml.WriteElementString("ROMVersion", romVersion);

            xml.WriteStartElement("CreateDate");
            // XmlWriter.WriteValue writes the local time in XML Schema dateTime form, not in the
            // current culture's date format.
            xml.WriteValue(DateTime.Now);
            xml.WriteEndElement();

            xml.WriteEndElement();
        }

        void WriteAccounting(XmlWriter xml, IUser u)
        {
            xml.WriteStartElement("AccountingProperty");
            xml.WriteStartElement("Quota");

            // Keyed by quota type. ToDictionary throws ArgumentException if a user has two quotas
            // of the same type. A type with no quota leaves its variable null, and its Remaining
            // and Default elements are omitted.
            var quotas = u.Quotas.ToDictionary(q => q.type);
            quotas.TryGetValue(Quota.Type.Color, out Quota fullColor);
            quotas.TryGetValue(Quota.Type.Black, out Quota blackAndWhite);
            quotas.TryGetValue(Quota.Type.PrintJob, out Quota printJob);

            if (fullColor != null)
                xml.WriteElementString("fullColorRemainingQuantity", fullColor.current.ToString(System.Globalization.CultureInfo.InvariantCulture));
            if (blackAndWhite != null)
                xml.WriteElementString("blackRemainingQuantity", blackAndWhite.current.ToString(System.Globalization.CultureInfo.InvariantCulture));
            if (printJob != null)
                xml.WriteElementString("printJobRemainingQuantity", printJob.current.ToString(System.Globalization.CultureInfo.InvariantCulture));

            if (fullColor != null)
                xml.WriteElementString("fullColorDefaultQuantity", fullColor.dflt.ToString(System.Globalization.CultureInfo.InvariantCulture));
            if (blackAndWhite != null)
                xml.WriteElementString("blackDefaultQuantity", blackAndWhite.dflt.ToString(System.Globalization.CultureInfo.InvariantCulture));
            if (printJob != null)
                xml.WriteElementString("printJobDefaultQuantity", printJob.dflt.ToString(System.Globalization.CultureInfo.InvariantCulture));

            // The quota is reported as enabled only when it exists and its default is non-zero.
            // For example, a Color quota with dflt 0 still writes fullColorDefaultQuantity 0 but
            // sets fullColorQuotaEnabled to 0.
            xml.WriteElementString("fullColorQuotaEnabled", (((fullColor != null) && (fullColor.dflt != 0)) ? 1 : 0).ToString());
            xml.WriteElementString("blackQuotaEnabled", (((blackAndWhite != null) && (blackAndWhite.dflt != 0)) ? 1 : 0).ToString());
            xml.WriteElementString("printJobQuotaEnabled", (((printJob != null) && (printJob.dflt != 0)) ? 1 : 0).ToString());
            xml.WriteEndElement();

            xml.WriteStartElement("Counters");

            // Counters are indexed twice, by type and by page size. Intersect on the two lookups
            // then yields counters matching both a type and a size.
            HashSet<Counter> counters = u.Counters.ToHashSet(false);
            var countersPerType = counters.GroupBy(c => c.type).ToDictionary(g => g.Key, g => g.Select(c => c));
            var countersPerSize = counters.GroupBy(c => c.pageSize).ToDictionary(g => g.Key, g => g.Select(c => c));
            Func<Counter.Type, IEnumerable<Counter>> locateByType = t =>
            {
                IEnumerable<Counter> cc = null;
                countersPerType.TryGetValue(t, out cc);
                // An unknown type or size gives an empty sequence instead of null, so the callers'
                // Intersect, SelectMany and Sum work unchanged.
                return cc ?? new Counter[] { };
            };
            Func<IEnumerable<Counter.Type>, IEnumerable<Counter>> locateByTypes = ts =>
            {
                return ts.SelectMany(t => locateByType(t));
            };
            Func<Counter.PageSize, IEnumerable<Counter>> locateBySize = ps =>
            {
                IEnumerable<Counter> cc = null;
                countersPerSize.TryGetValue(ps, out cc);
                return cc ?? new Counter[] { };
            };
            Func<IEnumerable<Counter.PageSize>, IEnumerable<Counter>> locateBySizes = pss =>
            {
                return pss.SelectMany(ps => locateBySize(ps));
            };
            Action<IEnumerable<Counter>, IEnumerable<Counter>> writeSmallLargeCounterType = (se, le) =>
            {
                // Enumerable.Sum over int is checked and throws OverflowException if a group's
                // values exceed int.MaxValue. TotalCount covers only the small and large groups,
                // not sizes written as paperCount.
                int smallcount = se.Sum(c => c.value);
                int largecount = le.Sum(c => c.value);
                xml.WriteElementString("smallCount", smallcount.ToString());
                xml.WriteElementString("largeCount", largecount.ToString());
                xml.WriteElementString("TotalCount", (smallcount + largecount).ToString());
            };
            Func<Counter.PageSize, string> mapCounterPageSize = ps =>
            {
                // Converts sizes whose enum names differ from the export spelling. Every other
                // size is written by its enum name.
                switch (ps)
                {
                    case Counter.PageSize.K8: return "8K";
                    case Counter.PageSize.K16: return "16K";
                    case Counter.PageSize.LG13: return "13LG";
                    case Counter.PageSize.SQ85: return "85SQ";
                    case Counter.PageSize.WIDE: return "Wide";
                    case Counter.PageSize._13X19: return "Inch13x19";
                    case Counter.PageSize.LONGA: return "LONGa";
                    case Counter.PageSize.LONGB: return "LONGb";
                    case Counter.PageSize.CUSTOM_Large: return "Custom";
                    case Counter.PageSize.UNDEFINED: return "Undefined";
                    case Counter.PageSize.ENVELOPE_Large: return "EnvelopeLarge";
                    default: return ps.ToString();
                }
            };
            // This yields a zero-valued counter of type t for every PageSize value except
            // None and the excluded sizes. For example, if 8K is not excluded and has no
            // counter, the output is <paperCount paperSize="8K">0</paperCount>.
            Func<Counter.Type, IEnumerable<Counter.PageSize>, IEnumerable<Counter>> genCounters = (t, exc) =>
            {
                // assumes that all possible (type, sz) pairs are represented
                return Enum.GetValues(typeof(Counter.PageSize)).Cast<Counter.PageSize>().Except(new Counter.PageSize[] { Counter.PageSize.None }).Except(exc).Select(ps => new Counter() { pageSize = ps, type = t, value = 0 });
            };
            // Example for type t with counters SingleSmall=5, DuplexLarge=3 and K8=2. This writes
            // smallCount 5, largeCount 3 and TotalCount 8, then paperCount 8K with 2. It then
            // writes a zero paperCount for every other size outside both lists, in enum value
            // order.
            Action<Counter.Type> writeBasicCounterType = t =>
            {
                // The lists are walked in order, and each size contributes counters of type t with
                // that size. Envelope therefore adds to the small sum and ENVELOPE_Large to the
                // large one.
                var sca = _smallCounterSizes.SelectMany(ps => locateByType(t).Intersect(locateBySize(ps)));
                var lca = _largeCounterSizes.SelectMany(ps => locateByType(t).Intersect(locateBySize(ps)));
                // Counters of this type whose size is in neither the small nor the large list, for
                // example K8 or WIDE. Each one is written below as its own paperCount
                // element.
                var rest = locateByType(t).Except(lca).Except(sca);

                writeSmallLargeCounterType(sca, lca);

                foreach (var c in rest) // didn't match against small/large sizes above
                {
                    xml.WriteStartElement("paperCount");
                    xml.WriteAttributeString("paperSize", mapCounterPageSize(c.pageSize));
                    xml.WriteValue(c.value);
                    xml.WriteEndElement();
                }

                // The excluded sizes are the small and large lists plus the sizes already written
                // as real counters. This keeps any size from appearing twice as paperCount.
                var exc = _smallCounterSizes.Concat(_largeCounterSizes).Concat(rest.Select(c => c.pageSize));
                foreach (var c in genCounters(t, exc))
                {
                    xml.WriteStartElement("paperCount");
                    xml.WriteAttributeString("paperSize", mapCounterPageSize(c.pageSize));
                    xml.WriteValue(c.value);
                    xml.WriteEndElement();
                }
            };
            // Each call gets counters of one type from one quadrant, so each layout group matches
            // at most one size and First takes that counter. An empty group falls back to a
            // default-constructed Counter, so all four elements are always written.
            Action<IEnumerable<Counter>> writeEcoPrintDetailsType = ec =>
            {
                var _1in1 = ec.Where(c => _pageSizes_1in1.Contains(c.pageSize)).DefaultIfEmpty(new Counter());
                var _2in1 = ec.Where(c => _pageSizes_2in1.Contains(c.pageSize)).DefaultIfEmpty(new Counter());
                var _4in1 = ec.Where(c => _pageSizes_4in1.Contains(c.pageSize)).DefaultIfEmpty(new Counter());
                var _Nin1 = ec.Where(c => _pageSizes_Nin1.Contains(c.pageSize)).DefaultIfEmpty(new Counter());

                xml.WriteElementString("OneIn1", _1in1.First().value.ToString());
                xml.WriteElementString("TwoIn1", _2in1.First().value.ToString());
                xml.WriteElementString("FourIn1", _4in1.First().value.ToString());
                xml.WriteElementString("NIn1", _Nin1.First().value.ToString());
            };
            // bt supplies the regular page counts and et supplies the EcoCount breakdown. The eco
            // type's counters are not part of this element's smallCount, largeCount or TotalCount.
            Action<Counter.Type, Counter.Type> writeEcoCounterType = (bt, et) =>
            {
                writeBasicCounterType(bt);

                xml.WriteStartElement("EcoCount");

                xml.WriteStartElement("Single");
                xml.WriteStartElement("Small");
                {
                    // Single with Small gives the four single-sided small layouts. With et this
                    // selects, for example, the EcoCopyBlack counters at SingleSmall,
                    // Single_2in1Small, Single_4in1Small and Single_Nin1Small.
                    var ls = _pageSizes_Single.Intersect(_pageSizes_Small);
                    var lf = locateByType(et).Intersect(locateBySizes(ls));
                    writeEcoPrintDetailsType(lf);
                }
                xml.WriteEndElement();
                xml.WriteStartElement("Large");
                {
                    var ls = _pageSizes_Single.Intersect(_pageSizes_Large);
                    var lf = locateByType(et).Intersect(locateBySizes(ls));
                    writeEcoPrintDetailsType(lf);
                }
                xml.WriteEndElement();
                xml.WriteEndElement();
                xml.WriteStartElement("Duplex");
                xml.WriteStartElement("Small");
                {
                    var ls = _pageSizes_Duplex.Intersect(_pageSizes_Small);
                    var lf = locateByType(et).Intersect(locateBySizes(ls));
                    writeEcoPrintDetailsType(lf);
                }
                xml.WriteEndElement();
                xml.WriteStartElement("Large");
                {
                    var ls = _pageSizes_Duplex.Intersect(_pageSizes_Large);
                    var lf = locateByType(et).Intersect(locateBySizes(ls));
                    writeEcoPrintDetailsType(lf);
                }
                xml.WriteEndElement();
                xml.WriteEndElement();

                xml.WriteEndElement();
            };

            // The element tree below must stay in this order and nesting. Each WriteStartElement
            // is closed by the matching WriteEndElement that follows its content.
            xml.WriteStartElement("Scanner");
            xml.WriteStartElement("CopyCounter");
            xml.WriteStartElement("FullColor");
            writeBasicCounterType(Counter.Type.FullColorCopierScan);
            xml.WriteEndElement();
            xml.WriteStartElement("TwinMonoColor");
            writeBasicCounterType(Counter.Type.TwinColorCopierScan);
            xml.WriteEndElement();
            xml.WriteStartElement("Black");
            writeBasicCounterType(Counter.Type.BlackCopierScan);
            xml.WriteEndElement();
            xml.WriteStartElement("Total");
            {
                // Sums small and large sizes across all three copier-scan types. Sizes written as
                // paperCount, such as K8, are not included here.
                Counter.Type[] ts = new Counter.Type[] { Counter.Type.FullColorCopierScan, Counter.Type.TwinColorCopierScan, Counter.Type.BlackCopierScan };
                var sca = locateByTypes(ts).Intersect(locateBySizes(_smallCounterSizes));
                var lca = locateByTypes(ts).Intersect(locateBySizes(_largeCounterSizes));
                writeSmallLargeCounterType(sca, lca);
            }
            xml.WriteEndElement();
            xml.WriteEndElement(); // CopyCounter
            xml.WriteStartElement("NetScanCounter");
            xml.WriteStartElement("FullColor");
            writeBasicCounterType(Counter.Type.FullColorNetworkScan);
            xml.WriteEndElement();
            xml.WriteStartElement("Black");
            writeBasicCounterType(Counter.Type.BlackNetworkScan);
            xml.WriteEndElement();
            xml.WriteStartElement("Total");
            {
                Counter.Type[] ts = new Counter.Type[] { Counter.Type.FullColorNetworkScan, Counter.Type.BlackNetworkScan };
                var sca = locateByTypes(ts).Intersect(locateBySizes(_smallCounterSizes));
                var lca = locateByTypes(ts).Intersect(locateBySizes(_largeCounterSizes));
                writeSmallLargeCounterType(sca, lca);
            }
            xml.WriteEndElement();
            xml.WriteEndElement(); // NetScanCounter
            xml.WriteStartElement("FaxCounter");
            xml.WriteStartElement("Black");
            writeBasicCounterType(Counter.Type.BlackFaxScan);
            xml.WriteEndElement();
            xml.WriteStartElement("Total");
            {
                Counter.Type[] ts = new Counter.Type[] { Counter.Type.BlackFaxScan };
                var sca = locateByTypes(ts).Intersect(locateBySizes(_smallCounterSizes));
                var lca = locateByTypes(ts).Intersect(locateBySizes(_largeCounterSizes));
                writeSmallLargeCounterType(sca, lca);
            }
            xml.WriteEndElement();
            xml.WriteEndElement(); // FaxCounter
            xml.WriteStartElement("Total");
            {
                // Unlike the per-section Total elements, these sums include counters of every page
                // size. Example: FullColorCopierScan with SingleSmall=4 and K8=1 plus
                // FullColorNetworkScan with DuplexLarge=2 gives fullColorPageCount 7.
                var sft1 = locateByTypes(new Counter.Type[] { Counter.Type.FullColorNetworkScan, Counter.Type.FullColorCopierScan }).Sum(c => c.value);
                var sft2 = locateByTypes(new Counter.Type[] { Counter.Type.TwinColorCopierScan }).Sum(c => c.value);
                var sft3 = locateByTypes(new Counter.Type[] { Counter.Type.BlackFaxScan, Counter.Type.BlackNetworkScan, Counter.Type.BlackCopierScan }).Sum(c => c.value);

                xml.WriteElementString("fullColorPageCount", sft1.ToString());
                xml.WriteElementString("twinMonoColorPageCount", sft2.ToString());
                xml.WriteElementString("blackPageCount", sft3.ToString());
                xml.WriteElementString("TotalCount", (sft1 + sft2 + sft3).ToString());
            }
            xml.WriteEndElement();
            xml.WriteEndElement(); // scanner
            xml.WriteStartElement("Printer");
            xml.WriteStartElement("PrintCounter");
            xml.WriteStartElement("FullColor");
            // Each print colour writes its regular counts followed by an EcoCount breakdown from
            // the paired eco counter type.
            writeEcoCounterType(Counter.Type.FullColorPrinter, Counter.Type.EcoPrinterFullColorPrint);
            xml.WriteEndElement();
            xml.WriteStartElement("TwinMonoColor");
            writeEcoCounterType(Counter.Type.TwinColorPrinter, Counter.Type.EcoPrinterTwoColorPrint);
            xml.WriteEndElement();
            xml.WriteStartElement("Black");
            writeEcoCounterType(Counter.Type.BlackPrinter, Counter.Type.EcoPrinterBlackPrint);
            xml.WriteEndElement();
            xml.WriteStartElement("Erasable");
            writeEcoCounterType(Counter.Type.ErasablePrinter, Counter.Type.EcoPrinterErasable);
            xml.WriteEndElement();
            xml.WriteStartElement("Total");
            {
                // The erasable printer types are left out, so Erasable pages do not add to this
                // Total.
                Counter.Type[] ts = new Counter.Type[]
                {
                    Counter.Type.FullColorPrinter,
                    Counter.Type.EcoPrinterFullColorPrint,
                    Counter.Type.TwinColorPrinter,
                    Counter.Type.EcoPrinterTwoColorPrint,
                    Counter.Type.BlackPrinter,
                    Counter.Type.EcoPrinterBlackPrint
                };
                var sca = locateByTypes(ts).Intersect(locateBySizes(_smallCounterSizes));
                var lca = locateByTypes(ts).Intersect(locateBySizes(_largeCounterSizes));
                writeSmallLargeCounterType(sca, lca);
            }
            xml.WriteEndElement();
            xml.WriteEndElement(); // PrintCounter
            xml.WriteStartElement("CopyCounter");
            xml.WriteStartElement("FullColor");
            writeEcoCounterType(Counter.Type.FullColorCopier, Counter.Type.EcoCopyFullColor);
            xml.WriteEndElement();
            xml.WriteStartElement("TwinMonoColor");
            writeEcoCounterType(Counter.Type.TwinColorCopier, Counter.Type.EcoCopyTwoColor);
            xml.WriteEndElement();
            xml.WriteStartElement("Black");
            writeEcoCounterType(Counter.Type.BlackCopier, Counter.Type.EcoCopyBlack);
            xml.WriteEndElement();
            xml.WriteStartElement("Erasable");
            writeEcoCounterType(Counter.Type.ErasableCopier, Counter.Type.EcoCopyErasable);
            xml.WriteEndElement();
            xml.WriteStartElement("Total");
            {
                Counter.Type[] ts = new Counter.Type[]
                {
                    Counter.Type.FullColorCopier,
                    Counter.Type.EcoCopyFullColor,
                    Counter.Type.TwinColorCopier,
                    Counter.Type.EcoCopyTwoColor,
                    Counter.Type.BlackCopier,
                    Counter.Type.EcoCopyBlack
                };
                var sca = locateByTypes(ts).Intersect(locateBySizes(_smallCounterSizes));
                var lca = locateByTypes(ts).Intersect(locateBySizes(_largeCounterSizes));
                writeSmallLargeCounterType(sca, lca);
            }
            xml.WriteEndElement();
            xml.WriteEndElement(); // CopyCounter
            xml.WriteStartElement("FaxCounter");
            xml.WriteStartElement("Black");
            writeEcoCounterType(Counter.Type.BlackFaxPrint, Counter.Type.EcoFax);
            xml.WriteEndElement();
            xml.WriteStartElement("Total");
            {
                // This fax Total covers the black fax print and eco fax types. The Erasable fax
                // element is written after it and is not summed in.
                Counter.Type[] ts = new Counter.Type[] { Counter.Type.BlackFaxPrint, Counter.Type.EcoFax };
                var sca = locateByTypes(ts).Intersect(locateBySizes(_smallCounterSizes));
                var lca = locateByTypes(ts).Intersect(locateBySizes(_largeCounterSizes));
                writeSmallLargeCounterType(sca, lca);
            }
            xml.WriteEndElement();
            // Erasable fax output also gets regular counts plus an EcoCount breakdown, using the
            // erasable eco fax type.
            xml.WriteStartElement("Erasable");
            writeEcoCounterType(Counter.Type.ErasableFaxPrint, Counter.Type.EcoFaxErasable);
            xml.WriteEndElement();
            xml.WriteEndElement(); // FaxCounter
            xml.WriteStartElement("ListCounter");
            xml.WriteStartElement("Black");
            // List output has no eco variant, so only the basic counts are written for the black
            // and erasable list types.
            writeBasicCounterType(Counter.Type.BlackList);
            xml.WriteEndElement();
            xml.WriteStartElement("Total");
            {
                Counter.Type[] ts = new Counter.Type[] { Counter.Type.BlackList };
                var sca = locateByTypes(ts).Intersect(locateBySizes(_smallCounterSizes));
                var lca = locateByTypes(ts).Intersect(locateBySizes(_largeCounterSizes));
                writeSmallLargeCounterType(sca, lca);
            }
            xml.WriteEndElement();
            xml.WriteStartElement("Erasable");
            writeBasicCounterType(Counter.Type.ErasableList);
            xml.WriteEndElement();
            xml.WriteEndElement(); // ListCounter
            xml.WriteStartElement("Total");
            {
                // skip the erasable types, which are not part of the sums in this Total element
                Counter.Type[] sft = new Counter.Type[]
                {
                    Counter.Type.FullColorCopier,
                    Counter.Type.EcoCopyFullColor,
                    Counter.Type.FullColorPrinter,
                    Counter.Type.EcoPrinterFullColorPrint
                };
                Counter.Type[] scf = new Counter.Type[]
                {
                    Counter.Type.TwinColorCopier,
                    Counter.Type.EcoCopyTwoColor,
                    Counter.Type.TwinColorPrinter,
                    Counter.Type.EcoPrinterTwoColorPrint
                };
                // The black sum combines fax print, list, printer, copier and eco fax counters.
                // BlackFaxPrint and EcoFax therefore count here as well as in the fax Total above.
                Counter.Type[] sff = new Counter.Type[]
                {
                    Counter.Type.BlackFaxPrint,
                    Counter.Type.BlackList,
                    Counter.Type.BlackPrinter,
                    Counter.Type.EcoPrinterBlackPrint,
                    Counter.Type.BlackCopier,
                    Counter.Type.EcoCopyBlack,
                    Counter.Type.EcoFax
                };
                // These sums include every page size, as in the scanner-wide Total.
                var sft1 = locateByTypes(sft).Sum(c => c.value);
                var sft2 = locateByTypes(scf).Sum(c => c.value);
                var sft3 = locateByTypes(sff).Sum(c => c.value);

                xml.WriteElementString("fullColorPageCount", sft1.ToString());
                xml.WriteElementString("twinMonoColorPageCount", sft2.ToString());
                xml.WriteElementString("blackPageCount", sft3.ToString());
                xml.WriteElementString("TotalCount", (sft1 + sft2 + sft3).ToString());
            }
            xml.WriteEndElement();
            xml.WriteEndElement(); // Printer
            xml.WriteStartElement("Facsimile");
            xml.WriteStartElement("Transmission");
            // Transmission and reception use the basic layout, so each gets small, large and total
            // counts plus paperCount entries.
            writeBasicCounterType(Counter.Type.BlackFaxTransmission);
            xml.WriteEndElement();
            xml.WriteStartElement("Reception");
            writeBasicCounterType(Counter.Type.BlackFaxReception);
            xml.WriteEndElement();
            xml.WriteStartElement("Total");
            {
                Counter.Type[] ts = new Counter.Type[] { Counter.Type.BlackFaxTransmission, Counter.Type.BlackFaxReception };
                var sca = locateByTypes(ts).Intersect(locateBySizes(_smallCounterSizes));
                var lca = locateByTypes(ts).Intersect(locateBySizes(_largeCounterSizes));
                writeSmallLargeCounterType(sca, lca);
            }
            xml.WriteEndElement();
            xml.WriteEndElement(); // Facsimile
            xml.WriteStartElement("Custom");
            // Custom always holds these fixed strings, whatever the user's counters.
            xml.WriteElementString("fullColorPageCount", "0.00");
            xml.WriteElementString("twinMonoColorPageCount", "0.00");
            xml.WriteElementString("blackPageCount", "0.00");
            xml.WriteEndElement();

            xml.WriteEndElement(); // Counters
            xml.WriteEndElement(); // AccountingProperty
        }

        private string XformPassword(string pwd)
        {
            // Null, empty or whitespace-only passwords export as an empty string and are never
            // hashed.
            if (string.IsNullOrWhiteSpace(pwd))
                return "";

            // A password matching any of the three patterns is treated as already in an accepted
            // form and returned unchanged.
            int count = _pwdHashedRegex.Count(regex => regex.IsMatch(pwd));
            Func<string, string> hasher = s =>
            {
                byte[] src = _utf8Encoder.GetBytes(s);
                byte[] dst = _sha256Hasher.ComputeHash(src);
                // A plain password is hashed as SHA-256 over its UTF-8 bytes and Base64-encoded
                // between %3% markers. Because that output matches the second pattern, exporting
                // an already hashed value keeps it as it is.
                return new System.Text.StringBuilder("%3%").Append(Convert.ToBase64String(dst)).Append("%3%").ToString();
            };

            if (count > 0)
                return pwd;

            return hasher(pwd);
        }

        private void WriteUser(XmlWriter xml, IUser u)
        {
            // Despite its name, this maps the panel culture to its name with '-' replaced by '_'.
            // For example, en-US becomes en_US.
            Func<System.Globalization.CultureInfo, string> mapPasswd = c => c.Name.Replace('-', '_');
            Func<string, string> mapPanelPassword = p => XformPassword(p);
            Func<eKeyboardType, string> mapKeyboard = k => k.ToString().ToUpper();
            Func<eUserAuthType, string> mapAuthenticationType = a => a == eUserAuthType.Local ? "LOCAL" : "EXTERNAL";

            xml.WriteStartElement("User");

            // Only built-in users carry an ID attribute. Other users are identified only by the
            // Name element.
            if (u.IsBuiltIn)
                xml.WriteAttributeString("ID", u.Id.ToString());

            xml.WriteStartElement("Information");

            xml.WriteElementString("Name", u.Name);

            // A null card ID, PIN code or domain omits the element, but an empty string is still
            // written as an empty element.
            if (u.CardId != null)
                xml.WriteElementString("CardID", u.CardId);

            // u must be a ReadOnlyUser. The password comes from that concrete type, because the
            // code reads it from there rather than from IUser.
            xml.WriteElementString("Passwd", mapPanelPassword((u as ReadOnlyUser).Password));

            if (u.PinCode != null)
                xml.WriteElementString("PinCode", u.PinCode);

            if (u.Domain != null)
                xml.WriteElementString("Domain", u.Domain);

            xml.WriteElementString("CopierLanguage", mapPasswd(u.PanelLanguage));

            // With None the UserKeyBoard element is omitted entirely; otherwise the enum
            // name is written in upper case.
            if (u.PanelKeyboard != eKeyboardType.None)
                xml.WriteElementString("UserKeyBoard", mapKeyboard(u.PanelKeyboard));

            {
                // The Roles and Groups wrappers are written only when non-empty, unlike
                // WriteGroup, which always writes its Roles element.
                IRole[] roles = u.Roles.ToArray();
                if (roles.Length > 0)
                {
                    xml.WriteStartElement("Roles");
                    foreach (var r in roles)
                        xml.WriteElementString("Role", r.Name);
                    xml.WriteEndElement();
                }
            }

            {
                IGroup[] groups = u.Groups.ToArray();
                if (groups.Length > 0)
                {
                    xml.WriteStartElement("Groups");
                    foreach (var g in groups)
                        xml.WriteElementString("Group", g.Name);
                    xml.WriteEndElement();
                }
            }

            {
                // Only departments that parse as positive integers are kept, so "0", "-3" and
                // "abc" are dropped. Of those kept, only the first is written.
                string[] departments = u.Departments.Where(d => { int a; return int.TryParse(d, out a) && a > 0; }).ToArray();
                if (departments.Length > 0)
                {
                    xml.WriteStartElement("Departments");
                    foreach (var d in departments.Take(1))
                    {
                        xml.WriteStartElement("Department");
                        xml.WriteElementString("DepartmentID", d);
                        xml.WriteEndElement();
                    }
                    xml.WriteEndElement();
                }
            }

            // The accounting block is nested inside Information, before AuthenticationMethod.
            WriteAccounting(xml, u);

            // Local authentication maps to LOCAL and every other value to EXTERNAL.
            xml.WriteElementString("AuthenticationMethod", mapAuthenticationType(u.AuthenticaionType));

            xml.WriteEndElement(); // Information
            xml.WriteEndElement(); // User
        }

        private void WriteRole(XmlWriter xml, IRole r)
        {
            // _permission2string holds an entry for every Permission.
            Func<Permission, string> permission2string = p => _permission2string[p];
            // Permissions are written in the order the role returns them. The Permissions element
            // is written even when the role has none.
            Permission[] permissions = r.Permissions.ToArray();

            xml.WriteStartElement("Role");

            // The ID attribute appears only for built-in roles. The Write walk itself passes only
            // roles that are not built in.
            if (r.IsBuiltIn)
                xml.WriteAttributeString("ID", r.Id.ToString());

            xml.WriteStartElement("Information");

            xml.WriteElementString("Name", r.Name);

            xml.WriteStartElement("Permissions");
            foreach (var p in permissions)
            {
                xml.WriteStartElement("Permission");
                xml.WriteString(permission2string(p));
                xml.WriteEndElement();
            }
            xml.WriteEndElement();

            xml.WriteEndElement(); // Information
            xml.WriteEndElement(); // Role
        }

        /// <summary>
        /// Groups always carry an ID attribute and a Roles element. That element is empty when the
        /// group has no roles, and each role is listed by name only.
        /// </summary>
        private void WriteGroup(XmlWriter xml, IGroup g)
        {
            xml.WriteStartElement("Group");

            xml.WriteAttributeString("ID", g.Id.ToString());

            xml.WriteStartElement("Information");

            xml.WriteElementString("Name", g.Name);

            xml.WriteStartElement("Roles");
            foreach (var r in g.Roles)
            {
                xml.WriteElementString("Role", r.Name);
            }
            xml.WriteEndElement();

            xml.WriteEndElement(); // Information
            xml.WriteEndElement(); // Group
        }
    }
}

/*
 * Serializes an IProject into one XML document holding system information, then roles, groups and
 * users, with each user carrying quota settings and a tree of page counters. Write opens the file
 * and root element, writes the preamble, and hands four callbacks to the project's Xform: one each
 * for users, groups and roles, and one for stage changes that closes the open section and opens
 * the next. WriteUser calls WriteAccounting, which builds per-type and per-size lookups over the
 * user's counters and emits the Scanner, Printer, Facsimile and Custom blocks through local helper
 * lambdas. The static page-size arrays and sets decide which counters fall into the small, large,
 * single, duplex and layout buckets.
 */
using MidaTra.RoleManagerTool.Data;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;

namespace MidaTra.RoleManagerTool.BusinessLayer.Implementation.Export
{
    /// <summary>
    /// Holds the project to export. All page-size tables are static and shared by every instance,
    /// and each Write call builds its XML from scratch.
    /// </summary>
    class CombinedExportWriterV0
    {
        private IProject _project;

        public CombinedExportWriterV0(IProject project)
        {
            _project = project;
        }


        /// <summary>
        /// Sizes whose counters are summed into smallCount. Besides the small single and duplex
        /// layouts, it holds Small and Envelope.
        /// </summary>
        private static readonly IEnumerable<Counter.PageSize> _smallCounterSizes = new Counter.PageSize[]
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
        /// Sizes summed into largeCount. It also holds CUSTOM_Large and ENVELOPE_Large, so
        /// writeBasicCounterType never gives those two a paperCount of their own.
        /// </summary>
        private static readonly IEnumerable<Counter.PageSize> _largeCounterSizes = new Counter.PageSize[]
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
            Counter.PageSize.ENVELOPE_Large,
        };
        private static readonly IEnumerable<Counter.PageSize> _OCRToltalCount = new Counter.PageSize[]
        {
            Counter.PageSize.OCRTotalCount,
        };
        /// <summary>
        /// Fixed value written as ROMVersion in the SystemInformation preamble.
        /// </summary>
        private const string ROMVersion = "T76782605890";

        /// <summary>
        /// The eight sets below tag page sizes by side, by size and by layout. writeEcoCounterType
        /// intersects a side set with a size set, and writeEcoPrintDetailsType then picks one
        /// layout set inside that result.
        /// </summary>
        private static readonly HashSet<Counter.PageSize> _pageSizes_Single = Utilities.ToHashSet<Counter.PageSize>(new Counter.PageSize[] { 
			Counter.PageSize.SingleLarge, 
			Counter.PageSize.SingleSmall, 
			Counter.PageSize.Single_2in1Large, 
			Counter.PageSize.Single_2in1Small, 
			Counter.PageSize.Single_4in1Large, 
			Counter.PageSize.Single_4in1Small, 
			Counter.PageSize.Single_Nin1Large, 
			Counter.PageSize.Single_Nin1Small
		}, true);
        private static readonly HashSet<Counter.PageSize> _pageSizes_Duplex = Utilities.ToHashSet<Counter.PageSize>(new Counter.PageSize[] { 
			Counter.PageSize.DuplexLarge, 
			Counter.PageSize.DuplexSmall, 
			Counter.PageSize.Duplex_2in1Large, 
			Counter.PageSize.Duplex_2in1Small, 
			Counter.PageSize.Duplex_4in1Large, 
			Counter.PageSize.Duplex_4in1Small, 
			Counter.PageSize.Duplex_Nin1Large, 
			Counter.PageSize.Duplex_Nin1Small
		}, true);
        private static readonly HashSet<Counter.PageSize> _pageSizes_Small = Utilities.ToHashSet<Counter.PageSize>(new Counter.PageSize[] { 
			Counter.PageSize.SingleSmall, 
			Counter.PageSize.DuplexSmall, 
			Counter.PageSize.Single_2in1Small, 
			Counter.PageSize.Duplex_2in1Small, 
			Counter.PageSize.Single_4in1Small, 
			Counter.PageSize.Duplex_4in1Small, 
			Counter.PageSize.Single_Nin1Small, 
			Counter.PageSize.Duplex_Nin1Small
		}, true);
        private static readonly HashSet<Counter.PageSize> _pageSizes_Large = Utilities.ToHashSet<Counter.PageSize>(new Counter.PageSize[] { 
			Counter.PageSize.SingleLarge, 
			Counter.PageSize.DuplexLarge, 
			Counter.PageSize.Single_2in1Large, 
			Counter.PageSize.Duplex_2in1Large, 
			Counter.PageSize.Single_4in1Large, 
			Counter.PageSize.Duplex_4in1Large, 
			Counter.PageSize.Single_Nin1Large, 
			Counter.PageSize.Duplex_Nin1Large
		}, true);
        /// <summary>
        /// Each layout set holds four sizes, one per side-and-size pair. Inside one side-and-size
        /// quadrant, every layout set therefore matches exactly one size; for example 1in1 within
        /// single small is only SingleSmall.
        /// </summary>
        private static readonly HashSet<Counter.PageSize> _pageSizes_1in1 = Utilities.ToHashSet<Counter.PageSize>(new Counter.PageSize[] { 
			Counter.PageSize.SingleLarge, 
			Counter.PageSize.SingleSmall, 
			Counter.PageSize.DuplexLarge, 
			Counter.PageSize.DuplexSmall
		}, true);
        private static readonly HashSet<Counter.PageSize> _pageSizes_2in1 = Utilities.ToHashSet<Counter.PageSize>(new Counter.PageSize[] { 
			Counter.PageSize.Single_2in1Large, 
			Counter.PageSize.Single_2in1Small, 
			Counter.PageSize.Duplex_2in1Large, 
			Counter.PageSize.Duplex_2in1Small
		}, true);
        private static readonly HashSet<Counter.PageSize> _pageSizes_4in1 = Utilities.ToHashSet<Counter.PageSize>(new Counter.PageSize[] { 
			Counter.PageSize.Single_4in1Large, 
			Counter.PageSize.Single_4in1Small, 
			Counter.PageSize.Duplex_4in1Large, 
			Counter.PageSize.Duplex_4in1Small
		}, true);
        private static readonly HashSet<Counter.PageSize> _pageSizes_Nin1 = Utilities.ToHashSet<Counter.PageSize>(new Counter.PageSize[] { 
			Counter.PageSize.Single_Nin1Large, 
			Counter.PageSize.Single_Nin1Small, 
			Counter.PageSize.Duplex_Nin1Large, 
			Counter.PageSize.Duplex_Nin1Small
		}, true);
        /// <summary>
        /// Gives the text written for each permission in a role's Permissions list. A permission
        /// missing from this table makes WriteRole throw when it looks the permission up.
        /// </summary>
        private static readonly Dictionary<Permission, string> _permission2string = new Dictionary<Permission, string>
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

        /// <summary>
        /// Writes the whole export to dest, replacing any existing file. progress defaults to null
        /// and is passed on to Xform and to the final report as is.
        /// </summary>
        public void Write(FileInfo dest, ProgressReport progress = null)
        {
            // FileMode.Create truncates an existing file or creates a new one, and the XML is
            // indented with tabs.
            using (var dstStr = new FileStream(dest.FullName, FileMode.Create))
            using (var xml = XmlWriter.Create(dstStr, new XmlWriterSettings
            {
                Indent = true,
                IndentChars = "\t"
            }))
            {
                xml.WriteStartDocument();
                // Root element in the export namespace, with the xsi prefix declared on it
                // explicitly.
                xml.WriteStartElement("ExportImportCombinedInfo", "http://www.vendor.example/MFP/UserManagement");
                xml.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
                // The preamble always carries the fixed ROMVersion constant.
                WritePreamble(xml, ROMVersion);
                xml.WriteStartElement("RBACManager");
                {
                    xml.WriteStartElement("Roles");
                    // Xform receives the three element writers and a stage-change callback. The
                    // pairs the callback reacts to, (2,1) and (1,0), are the neighbouring entries
                    // of the array {2, 1, 0} passed here, and false is passed through unchanged.
                    _project.Xform<object>(null,
                        (u, _) => WriteUser(xml, u),
                        (g, _) => WriteGroup(xml, g),
                        (r, _) => WriteRole(xml, r),
                        (a, b) =>
                        {
                            // Each branch closes two elements and opens two, so the open-element
                            // depth stays the same whether or not a branch fires, and the closes
                            // after Xform still balance. On (2,1) the closes end Roles and
                            // RBACManager, and element writes after that land in Groups.
                            if (a == 2 && b == 1)
                            {
                                xml.WriteEndElement();
                                xml.WriteEndElement();

                                xml.WriteStartElement("GroupManager");
                                xml.WriteStartElement("Groups");
                            }
                            else if (a == 1 && b == 0)
                            {
                                // On (1,0) Groups and GroupManager are closed and UserManager with
                                // Users is opened, so user elements written afterwards land in
                                // Users.
                                xml.WriteEndElement();
                                xml.WriteEndElement();

                                xml.WriteStartElement("UserManager");
                                xml.WriteStartElement("Users");
                            }
                        }, new[] { 2, 1, 0 }, progress, false);
                    // Closes the list element opened last (Users once both stage changes have
                    // fired); the next two closes end its manager element and then the root.
                    xml.WriteEndElement();
                }
                xml.WriteEndElement();
                xml.WriteEndElement();

                xml.WriteEndDocument();
            }
            // Completion is reported only after the using blocks have disposed the writer and the
            // stream, so the file is flushed first. An exception while writing skips this call.
            Data.Utils.Progress.Report(progress, 100, 100);
        }


        /// <summary>
        /// Writes SystemInformation with the given ROM version string and the local time of the
        /// export.
        /// </summary>
        private void WritePreamble(XmlWriter xml, string romVersion)
        {
            xml.WriteStartElement("SystemInformation");
            {
                xml.WriteElementString("ROMVersion", romVersion);
                xml.WriteStartElement("CreateDate");
                // WriteValue(DateTime) writes the XML Schema dateTime form, so the output does not
                // depend on the current culture.
                xml.WriteValue(DateTime.Now);
                xml.WriteEndElement();
            }
            xml.WriteEndElement();
        }

        /// <summary>
        /// Writes AccountingProperty for one user: a Quota block from the user's quotas, then a
        /// Counters tree whose numbers come only from u.Counters, looked up by type and by page
        /// size. All helpers are lambdas closing over the lookup dictionaries and the xml writer,
        /// so they live only for this call.
        /// </summary>
        private void WriteAccounting(XmlWriter xml, IUser u)
        {
            // Quotas are keyed by type, and ToDictionary throws ArgumentException if two quotas
            // share a type, so each type may appear at most once. Types that are absent stay null
            // after TryGetValue, and their quantity elements are left out below.
            var quotasByType = u.Quotas.ToDictionary(q => q.type);
            Quota fullColorQuota;
            Quota blackQuota;
            Quota prntJobQuota;
            quotasByType.TryGetValue(Quota.Type.Color, out fullColorQuota);
            quotasByType.TryGetValue(Quota.Type.Black, out blackQuota);
            quotasByType.TryGetValue(Quota.Type.PrintJob, out prntJobQuota);

            xml.WriteStartElement("AccountingProperty");
            {
                xml.WriteStartElement("Quota");
                {
                    // All remaining quantities are written before all default quantities.
                    // InvariantCulture keeps the number format independent of the machine's
                    // culture.
                    if (fullColorQuota != null) xml.WriteElementString("fullColorRemainingQuantity", fullColorQuota.current.ToString(CultureInfo.InvariantCulture));
                    if (blackQuota != null) xml.WriteElementString("blackRemainingQuantity", blackQuota.current.ToString(CultureInfo.InvariantCulture));
                    if (prntJobQuota != null) xml.WriteElementString("printJobRemainingQuantity", prntJobQuota.current.ToString(CultureInfo.InvariantCulture));

                    if (fullColorQuota != null) xml.WriteElementString("fullColorDefaultQuantity", fullColorQuota.dflt.ToString(CultureInfo.InvariantCulture));
                    if (blackQuota != null) xml.WriteElementString("blackDefaultQuantity", blackQuota.dflt.ToString(CultureInfo.InvariantCulture));
                    if (prntJobQuota != null) xml.WriteElementString("printJobDefaultQuantity", prntJobQuota.dflt.ToString(CultureInfo.InvariantCulture));

                    // A quota counts as enabled only when it exists and its default is non-zero. A
                    // black quota with current 5 and default 0 writes blackRemainingQuantity 5,
                    // blackDefaultQuantity 0 and blackQuotaEnabled 0; with no black quota, only
                    // blackQuotaEnabled 0 is written.
                    xml.WriteElementString("fullColorQuotaEnabled", (fullColorQuota == null || fullColorQuota.dflt == 0.0) ? "0" : "1");
                    xml.WriteElementString("blackQuotaEnabled", (blackQuota == null || blackQuota.dflt == 0.0) ? "0" : "1");
                    xml.WriteElementString("printJobQuotaEnabled", (prntJobQuota == null || prntJobQuota.dflt == 0.0) ? "0" : "1");
                }
                xml.WriteEndElement();

                xml.WriteStartElement("Counters");
                {
                    // Sums counter values in the two sequences and writes smallCount, largeCount
                    // and their total. Small values 3 and 4 with one large value 5 give 7, 5 and
                    // 12. Sizes outside the two lists never reach this helper, so TotalCount
                    // leaves them out.
                    Action<IEnumerable<Counter>, IEnumerable<Counter>> writeSmallLargeCounterType = (se, le) =>
                    {
                        int smCount = se.Sum(c => c.value);
                        int lgCount = le.Sum(c => c.value);
                        xml.WriteElementString("smallCount", smCount.ToString());
                        xml.WriteElementString("largeCount", lgCount.ToString());
                        xml.WriteElementString("TotalCount", (smCount + lgCount).ToString());
                    };
                    // Every lookup below reads from this one collection, so the per-type and
                    // per-size groups hand back the same Counter instances. Intersect and Except
                    // between them therefore match those shared instances.
                    var counters = Utilities.ToHashSet(u.Counters, false);
                    // Groups are built once here, and each value is a lazy projection over its
                    // group.
                    var countersPerType =
                        counters
                        .GroupBy(c => c.type)
                        .ToDictionary(
                            g => g.Key,
                            g => g.Select(c => c)
                        );
                    var countersPerSize =
                        counters
                        .GroupBy(c => c.pageSize)
                        .ToDictionary(
                            g => g.Key,
                            g => g.Select(c => c)
                        );
                    // Returns the counters of one type, or an empty array when the user has none,
                    // so callers can sum or intersect without a null check.
                    Func<Counter.Type, IEnumerable<Counter>> locateByType = t =>
                    {
                        IEnumerable<Counter> result = null;
                        countersPerType.TryGetValue(t, out result);
                        return result ?? new Counter[0];
                    };
                    // Concatenates the per-type results; a type with no counters adds nothing.
                    Func<IEnumerable<Counter.Type>, IEnumerable<Counter>> locateByTypes = ts => ts.SelectMany(t => locateByType(t));
                    Func<Counter.PageSize, IEnumerable<Counter>> locateBySize = ps =>
                    {
                        IEnumerable<Counter> result = null;
                        countersPerSize.TryGetValue(ps, out result);
                        return result ?? new Counter[0];
                    };
                    Func<IEnumerable<Counter.PageSize>, IEnumerable<Counter>> locateBySizes = pss => pss.SelectMany(ps => locateBySize(ps));
                    // Turns a page size into the paperSize attribute text. Sizes whose enum name
                    // can't be used as is get a fixed string, for example K8 becomes 8K and _13X19
                    // becomes Inch13x19; any other size uses its enum name.
                    Func<Counter.PageSize, String> mapCounterPageSize = ps =>
                    {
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
                    // Builds zero-valued counters of type t for every PageSize value except the
                    // default value and the sizes in exc.
                    Func<Counter.Type, IEnumerable<Counter.PageSize>, IEnumerable<Counter>> genCounters = (t, exc) =>
                    {
                        var allSizes = Enum.GetValues(typeof(Counter.PageSize)).Cast<Counter.PageSize>();
                        // Except works as a set difference, so each remaining size appears once.
                        var sizes = allSizes.Except(new[] { default(Counter.PageSize) }).Except(exc);
                        var result = sizes.Select(ps => new Counter
                        {
                            pageSize = ps,
                            type = t,
                            value = 0,
                        });
                        return result;
                    };
                    // Writes the counts for one counter type. Counters Small 3, Large 2 and K8 4
                    // give smallCount 3, largeCount 2, TotalCount 5 and a paperCount 8K of 4.
                    // Every other size outside both lists with no counter, such as K16, then gets
                    // a paperCount of 0.
                    Action<Counter.Type> writeBasicCounterType = t =>
                    {
                        // A counter lands in small when its type is t and its size is in
                        // _smallCounterSizes; large works the same way with _largeCounterSizes.
                        var small = _smallCounterSizes.SelectMany(ps => locateByType(t).Intersect(locateBySize(ps)));
                        var large = _largeCounterSizes.SelectMany(ps => locateByType(t).Intersect(locateBySize(ps)));
                        // extra is everything of type t left over, so each counter of type t is
                        // written once: either inside the sums or as its own paperCount.
                        var extra = locateByType(t).Except(large).Except(small);

                        writeSmallLargeCounterType(small, large);

                        foreach (var c in extra)
                        {
                            xml.WriteStartElement("paperCount");
                            xml.WriteAttributeString("paperSize", mapCounterPageSize(c.pageSize));
                            xml.WriteValue(c.value);
                            xml.WriteEndElement();
                        }

                        // The exclusion list holds both size lists plus the sizes already written
                        // from extra, so genCounters adds zero entries only for sizes not yet
                        // written.
                        var genSizes = _smallCounterSizes.Concat(_largeCounterSizes).Concat(extra.Select(c => c.pageSize));

                        foreach (var c in genCounters(t, genSizes))
                        {
                            xml.WriteStartElement("paperCount");
                            xml.WriteAttributeString("paperSize", mapCounterPageSize(c.pageSize));
                            xml.WriteValue(c.value);
                            xml.WriteEndElement();
                        }
                    };

                    // Writes OneIn1, TwoIn1, FourIn1 and NIn1 for counters already narrowed to one
                    // side and one size. Each layout takes the value of its first matching
                    // counter, and further counters of the same layout are not added.
                    Action<IEnumerable<Counter>> writeEcoPrintDetailsType = ec =>
                    {
                        // DefaultIfEmpty supplies a new Counter, so First never throws when no
                        // counter matches. With Single_2in1Small 6 and SingleSmall 2, TwoIn1 is 6
                        // and OneIn1 is 2, while FourIn1 and NIn1 carry the value of a new
                        // Counter.
                        var oneIn1 = ec.Where(c => _pageSizes_1in1.Contains(c.pageSize)).DefaultIfEmpty(new Counter());
                        var twoIn1 = ec.Where(c => _pageSizes_2in1.Contains(c.pageSize)).DefaultIfEmpty(new Counter());
                        var fourIn1 = ec.Where(c => _pageSizes_4in1.Contains(c.pageSize)).DefaultIfEmpty(new Counter());
                        var nIn1 = ec.Where(c => _pageSizes_Nin1.Contains(c.pageSize)).DefaultIfEmpty(new Counter());

                        xml.WriteElementString("OneIn1", oneIn1.First().value.ToString());
                        xml.WriteElementString("TwoIn1", twoIn1.First().value.ToString());
                        xml.WriteElementString("FourIn1", fourIn1.First().value.ToString());
                        xml.WriteElementString("NIn1", nIn1.First().value.ToString());
                    };

                    // Writes the basic counts of type bt, then an EcoCount tree from type et,
                    // split into Single and Duplex and each of those into Small and Large. The two
                    // parts read different counter types, so eco counts are not part of bt's
                    // smallCount or largeCount.
                    Action<Counter.Type, Counter.Type> writeEcoCounterType = (bt, et) =>
                    {
                        writeBasicCounterType(bt);

                        xml.WriteStartElement("EcoCount");

                        xml.WriteStartElement("Single");

                        xml.WriteStartElement("Small");
                        // Intersecting the side set with the size set leaves the four single-sided
                        // small sizes: SingleSmall and the 2in1, 4in1 and Nin1 small variants. The
                        // three other quadrants below are built the same way.
                        var sSmall = _pageSizes_Single.Intersect(_pageSizes_Small);
                        // Only counters of the eco type with one of those sizes are passed on.
                        var cSmall = locateByType(et).Intersect(locateBySizes(sSmall));
                        writeEcoPrintDetailsType(cSmall);
                        xml.WriteEndElement();

                        xml.WriteStartElement("Large");
                        var sLarge = _pageSizes_Single.Intersect(_pageSizes_Large);
                        var cLarge = locateByType(et).Intersect(locateBySizes(sLarge));
                        writeEcoPrintDetailsType(cLarge);
                        xml.WriteEndElement();

                        xml.WriteEndElement();

                        xml.WriteStartElement("Duplex");

                        xml.WriteStartElement("Small");
                        var dSmall = _pageSizes_Duplex.Intersect(_pageSizes_Small);
                        var cdSmall = locateByType(et).Intersect(locateBySizes(dSmall));
                        writeEcoPrintDetailsType(cdSmall);
                        xml.WriteEndElement();

                        xml.WriteStartElement("Large");
                        var dLarge = _pageSizes_Duplex.Intersect(_pageSizes_Large);
                        var cdLarge = locateByType(et).Intersect(locateBySizes(dLarge));
                        writeEcoPrintDetailsType(cdLarge);
                        xml.WriteEndElement();

                        xml.WriteEndElement();


                        xml.WriteEndElement();
                    };

                    //CopyCounter
                    xml.WriteStartElement("Scanner");
                    {
                        // FullColor, TwinMonoColor and Black each carry the full basic breakdown
                        // of one copier scan type.
                        xml.WriteStartElement("CopyCounter");
                        {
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
                                // The three types are matched against the small and large size
                                // lists, so sizes outside them add nothing to this Total.
                                var ctypes = new[] { Counter.Type.FullColorCopierScan, Counter.Type.TwinColorCopierScan, Counter.Type.BlackCopierScan };
                                var tSmall = locateByTypes(ctypes).Intersect(locateBySizes(_smallCounterSizes));
                                var tLarge = locateByTypes(ctypes).Intersect(locateBySizes(_largeCounterSizes));
                                writeSmallLargeCounterType(tSmall, tLarge);
                            }
                            xml.WriteEndElement();
                        }
                        xml.WriteEndElement();

                        xml.WriteStartElement("NetScanCounter");
                        {
                            xml.WriteStartElement("FullColor");
                            writeBasicCounterType(Counter.Type.FullColorNetworkScan);
                            xml.WriteEndElement();

                            xml.WriteStartElement("Black");
                            writeBasicCounterType(Counter.Type.BlackNetworkScan);
                            xml.WriteEndElement();

                            xml.WriteStartElement("Total");
                            {
                                var ntypes = new[] { Counter.Type.FullColorNetworkScan, Counter.Type.BlackNetworkScan };
                                var nSmall = locateByTypes(ntypes).Intersect(locateBySizes(_smallCounterSizes));
                                var nLarge = locateByTypes(ntypes).Intersect(locateBySizes(_largeCounterSizes));
                                writeSmallLargeCounterType(nSmall, nLarge);
                            }
                            xml.WriteEndElement();
                        }
                        xml.WriteEndElement();

                        xml.WriteStartElement("FaxCounter");
                        {
                            xml.WriteStartElement("Black");
                            writeBasicCounterType(Counter.Type.BlackFaxScan);
                            xml.WriteEndElement();

                            xml.WriteStartElement("Total");
                            {
                                var ftypes = new[] { Counter.Type.BlackFaxScan };
                                var fSmall = locateByTypes(ftypes).Intersect(locateBySizes(_smallCounterSizes));
                                var fLarge = locateByTypes(ftypes).Intersect(locateBySizes(_largeCounterSizes));
                                writeSmallLargeCounterType(fSmall, fLarge);
                            }
                            xml.WriteEndElement();
                        }
                        xml.WriteEndElement();

                        // This Total sums whole types with no size filter, so paperCount sizes
                        // outside the small and large lists count here, unlike in the Total blocks
                        // above. Black fax 2, network 3 and copier 4 give blackPageCount 9, and
                        // TotalCount adds the three color sums.
                        xml.WriteStartElement("Total");
                        {
                            var fc = new[] { Counter.Type.FullColorNetworkScan, Counter.Type.FullColorCopierScan }.Sum(t => locateByType(t).Sum(c => c.value));
                            var tmc = new[] { Counter.Type.TwinColorCopierScan }.Sum(t => locateByType(t).Sum(c => c.value));
                            var bw = new[] { Counter.Type.BlackFaxScan, Counter.Type.BlackNetworkScan, Counter.Type.BlackCopierScan }.Sum(t => locateByType(t).Sum(c => c.value));

                            xml.WriteElementString("fullColorPageCount", fc.ToString());
                            xml.WriteElementString("twinMonoColorPageCount", tmc.ToString());
                            xml.WriteElementString("blackPageCount", bw.ToString());
                            xml.WriteElementString("TotalCount", (fc + tmc + bw).ToString());
                        }
                        xml.WriteEndElement();
                    }
                    xml.WriteEndElement();

                    //PrintCounter
                    xml.WriteStartElement("Printer");
                    {
                        // Each color writes the basic counts of its printer type followed by the
                        // EcoCount tree of the matching eco type.
                        xml.WriteStartElement("PrintCounter");
                        {
                            xml.WriteStartElement("FullColor");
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
                                // This Total combines each printer type with its eco type for the
                                // three colors. The erasable types are not in the list, so the
                                // Erasable block does not feed it.
                                var ctypes = new[] { Counter.Type.EcoPrinterFullColorPrint, Counter.Type.FullColorPrinter, Counter.Type.EcoPrinterTwoColorPrint, Counter.Type.TwinColorPrinter, Counter.Type.EcoPrinterBlackPrint, Counter.Type.BlackPrinter };
                                var tSmall = locateByTypes(ctypes).Intersect(locateBySizes(_smallCounterSizes));
                                var tLarge = locateByTypes(ctypes).Intersect(locateBySizes(_largeCounterSizes));
                                writeSmallLargeCounterType(tSmall, tLarge);
                            }
                            xml.WriteEndElement();
                        }
                        xml.WriteEndElement();

                        xml.WriteStartElement("CopyCounter");
                        {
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
                                // As in the print Total, base and eco copier types for the three
                                // colors are summed over the small and large sizes, while
                                // ErasableCopier and EcoCopyErasable stay out.
                                var ctypes = new[]
                                {
                                    Counter.Type.FullColorCopier, Counter.Type.EcoCopyFullColor,
                                    Counter.Type.TwinColorCopier, Counter.Type.EcoCopyTwoColor,
                                    Counter.Type.BlackCopier,  Counter.Type.EcoCopyBlack,
                                };
                                var tSmall = locateByTypes(ctypes).Intersect(locateBySizes(_smallCounterSizes));
                                var tLarge = locateByTypes(ctypes).Intersect(locateBySizes(_largeCounterSizes));
                                writeSmallLargeCounterType(tSmall, tLarge);
                            }
                            xml.WriteEndElement();
                        }
                        xml.WriteEndElement();

                        xml.WriteStartElement("FaxCounter");
                        {
                            xml.WriteStartElement("Black");
                            writeEcoCounterType(Counter.Type.BlackFaxPrint, Counter.Type.EcoFax);
                            xml.WriteEndElement();

                            xml.WriteStartElement("Total");
                            {
                                // This fax Total covers BlackFaxPrint with EcoFax. It is written
                                // before the Erasable block and does not include it.
                                var ctypes = new[] { Counter.Type.BlackFaxPrint, Counter.Type.EcoFax, };
                                var tSmall = locateByTypes(ctypes).Intersect(locateBySizes(_smallCounterSizes));
                                var tLarge = locateByTypes(ctypes).Intersect(locateBySizes(_largeCounterSizes));
                                writeSmallLargeCounterType(tSmall, tLarge);
                            }
                            xml.WriteEndElement();

                            xml.WriteStartElement("Erasable");
                            writeEcoCounterType(Counter.Type.ErasableFaxPrint, Counter.Type.EcoFaxErasable);
                            xml.WriteEndElement();
                        }
                        xml.WriteEndElement();

                        // List counters have no eco type, so Black and Erasable use the basic
                        // writer; the Total covers BlackList only.
                        xml.WriteStartElement("ListCounter");
                        {
                            xml.WriteStartElement("Black");
                            writeBasicCounterType(Counter.Type.BlackList);
                            xml.WriteEndElement();

                            xml.WriteStartElement("Total");
                            {
                                var ctypes = new[] { Counter.Type.BlackList };
                                var tSmall = locateByTypes(ctypes).Intersect(locateBySizes(_smallCounterSizes));
                                var tLarge = locateByTypes(ctypes).Intersect(locateBySizes(_largeCounterSizes));
                                writeSmallLargeCounterType(tSmall, tLarge);
                            }
                            xml.WriteEndElement();

                            xml.WriteStartElement("Erasable");
                            writeBasicCounterType(Counter.Type.ErasableList);
                            xml.WriteEndElement();
                        }
                        xml.WriteEndElement();

                        xml.WriteStartElement("Total");
                        {
                            // Full color and twin color each sum printer and copier types with
                            // their eco types across every size, with no small or large filter.
                            var fc = new[] { Counter.Type.EcoPrinterFullColorPrint, Counter.Type.FullColorPrinter, Counter.Type.EcoCopyFullColor, Counter.Type.FullColorCopier }.Select(t => locateByType(t)).SelectMany(ts => ts).Sum(c => c.value);
                            var tmc = new[] { Counter.Type.EcoPrinterTwoColorPrint, Counter.Type.TwinColorPrinter, Counter.Type.EcoCopyTwoColor, Counter.Type.TwinColorCopier }.Select(t => locateByType(t)).SelectMany(ts => ts).Sum(c => c.value);
                            // The black sum takes the black eco counts as the color sums take theirs,
                            // and BlackList counts as black while ErasableList is left out.
                            var bw = new[] { Counter.Type.BlackFaxPrint, Counter.Type.BlackList, Counter.Type.BlackPrinter, Counter.Type.EcoPrinterBlackPrint, Counter.Type.BlackCopier, Counter.Type.EcoCopyBlack, Counter.Type.EcoFax }.Select(t => locateByType(t)).SelectMany(ts => ts).Sum(c => c.value);

                            xml.WriteElementString("fullColorPageCount", fc.ToString());
                            xml.WriteElementString("twinMonoColorPageCount", tmc.ToString());
                            xml.WriteElementString("blackPageCount", bw.ToString());
                            xml.WriteElementString("TotalCount", (fc + tmc + bw).ToString());
                        }
                        xml.WriteEndElement();
                    }
                    xml.WriteEndElement();

                    //Fax Counter
                    xml.WriteStartElement("Facsimile");
                    {
                        // Transmission and Reception use the basic writer, and Total sums both
                        // types over the small and large sizes.
                        xml.WriteStartElement("Transmission");
                        writeBasicCounterType(Counter.Type.BlackFaxTransmission);
                        xml.WriteEndElement();

                        xml.WriteStartElement("Reception");
                        writeBasicCounterType(Counter.Type.BlackFaxReception);
                        xml.WriteEndElement();

                        xml.WriteStartElement("Total");
                        {
                            var tx = new[] { Counter.Type.BlackFaxTransmission, Counter.Type.BlackFaxReception };
                            var tSmall = locateByTypes(tx).Intersect(locateBySizes(_smallCounterSizes));
                            var tLarge = locateByTypes(tx).Intersect(locateBySizes(_largeCounterSizes));
                            writeSmallLargeCounterType(tSmall, tLarge);
                        }
                        xml.WriteEndElement();
                    }
                    xml.WriteEndElement();

                    //Custom
                    xml.WriteStartElement("Custom");
                    {
                        // The Custom block always carries these fixed strings and reads nothing
                        // from the user.
                        xml.WriteElementString("fullColorPageCount", "0.00");
                        xml.WriteElementString("twinMonoColorPageCount", "0.00");
                        xml.WriteElementString("blackPageCount", "0.00");
                    }
                    xml.WriteEndElement();
                }
                xml.WriteEndElement();
            }
            xml.WriteEndElement();

        }

        /// <summary>
        /// Writes one User element with the user's Id as attribute and an Information block.
        /// Information holds identity fields, panel settings, role and group names, at most one
        /// department, the accounting data and the authentication method, in that order. Optional
        /// string fields that are null are left out.
        /// </summary>
        private void WriteUser(XmlWriter xml, IUser u)
        {
            Func<CultureInfo, String> mapCulture = c => c.Name;
            // Passwords pass through unchanged.
            Func<String, String> mapPwd = p => p;
            Func<eKeyboardType, String> mapKBD = k => k.ToString();
            // Anything other than Local is exported as EXTERNAL.
            Func<eUserAuthType, String> mapAuth = a => (a == eUserAuthType.Local ? "LOCAL" : "EXTERNAL");

            xml.WriteStartElement("User");
            xml.WriteAttributeString("ID", u.Id.ToString());
            {
                xml.WriteStartElement("Information");
                {
                    xml.WriteElementString("Name", u.Name);
                    if (u.CardId != null) xml.WriteElementString("CardID", u.CardId);
                    // The as-cast requires u to be a ReadOnlyUser; for any other IUser it yields
                    // null, and reading Password throws NullReferenceException.
                    xml.WriteElementString("Passwd", mapPwd((u as Data.Implementation.ReadOnly.ReadOnlyUser).Password));
                    if (u.PinCode != null) xml.WriteElementString("PinCode", u.PinCode);
                    if (u.Domain != null) xml.WriteElementString("Domain", u.Domain);
                    // PanelLanguage is written as its culture name, such as en-US, and must not be
                    // null.
                    xml.WriteElementString("CopierLanguage", mapCulture(u.PanelLanguage));
                    // When the keyboard is None the element is left out rather than written as a
                    // value.
                    if (u.PanelKeyboard != eKeyboardType.None) xml.WriteElementString("UserKeyBoard", mapKBD(u.PanelKeyboard));

                    // Roles and Groups elements are written only when the user has at least one
                    // entry, and they list names, not Ids.
                    var roles = u.Roles.ToArray();
                    if (roles.Length > 0)
                    {
                        xml.WriteStartElement("Roles");
                        foreach (var r in roles)
                        {
                            xml.WriteElementString("Role", r.Name);
                        }
                        xml.WriteEndElement();
                    }

                    var groups = u.Groups.ToArray();
                    if (groups.Length > 0)
                    {
                        xml.WriteStartElement("Groups");
                        foreach (var g in groups)
                        {
                            xml.WriteElementString("Group", g.Name);
                        }
                        xml.WriteEndElement();
                    }

                    // A department is kept only when its text parses as an int greater than zero,
                    // and only the first kept one is written, in its original text. For example 0,
                    // abc, 012 and 7 keep 012 and 7, and only DepartmentID 012 is written.
                    var filtDeps = u.Departments.Where(d => 
                    {
                        int result;
                        return int.TryParse(d, out result) && result > 0;
                    })
                    .ToArray();
                    if (filtDeps.Length > 0)
                    {
                        xml.WriteStartElement("Departments");
                        foreach (var dep in filtDeps.Take(1))
                        {
                            xml.WriteStartElement("Department");
                            {
                                xml.WriteElementString("DepartmentID", dep);
                            }
                            xml.WriteEndElement();
                        }
                        xml.WriteEndElement();
                    }

                    // The accounting data sits inside Information, between the departments and the
                    // authentication method.
                    WriteAccounting(xml, u);

                    xml.WriteElementString("AuthenticationMethod", mapAuth(u.AuthenticaionType));
                }
                xml.WriteEndElement();
            }
            xml.WriteEndElement();
        }

        /// <summary>
        /// Writes one Role element with its Id attribute, name and permission list, or nothing at
        /// all when no permission is left after RemoteScan is dropped. A role holding only
        /// RemoteScan is absent from the output, while WriteUser and WriteGroup still write its
        /// name wherever it is assigned.
        /// </summary>
        private void WriteRole(XmlWriter xml, IRole r)
        {
            // The dictionary indexer throws KeyNotFoundException for a permission missing from
            // _permission2string.
            Func<Permission, String> mapPerm = p => _permission2string[p];

            var perms = r.Permissions.ToArray();
            // RemoteScan is removed before the empty check, so it never appears in a Permissions
            // list.
            perms = perms.Where(perm => perm != Permission.RemoteScan).ToArray();
            if (perms.Length == 0)
            {
                return;
            }

            xml.WriteStartElement("Role");
            xml.WriteAttributeString("ID", r.Id.ToString());
            {
                xml.WriteStartElement("Information");
                {
                    xml.WriteElementString("Name", r.Name);
                    xml.WriteStartElement("Permissions");
                    foreach (var p in perms)
                    {
                        xml.WriteStartElement("Permission");
                        xml.WriteString(mapPerm(p));
                        xml.WriteEndElement();
                    }
                    xml.WriteEndElement();
                }
                xml.WriteEndElement();
            }
            xml.WriteEndElement();
        }

        /// <summary>
        /// Writes one Group element with its Id attribute, name and the names of its roles. Unlike
        /// in WriteUser, the Roles element is written even when the group has no roles.
        /// </summary>
        private void WriteGroup(XmlWriter xml, IGroup g)
        {
            xml.WriteStartElement("Group");
            xml.WriteAttributeString("ID", g.Id.ToString());
            {
                xml.WriteStartElement("Information");
                {
                    xml.WriteElementString("Name", g.Name);
                    xml.WriteStartElement("Roles");
                    foreach (var role in g.Roles)
                    {
                        xml.WriteElementString("Role", role.Name);
                    }
                    xml.WriteEndElement();
                }
                xml.WriteEndElement();
            }
            xml.WriteEndElement();
        }
    }
}

/*
 * Writes a project's roles, groups and users into one indented XML export file, with optional
 * per-user page counters and quotas. Write opens the root and the role section, then hands three
 * callbacks and a phase-change callback to the project's Xform. Xform visits roles, then groups,
 * then users. The phase-change callback closes each finished section and opens the next, so
 * element nesting depends on Xform reporting each change. Each user entry carries its information,
 * memberships, departments, accounting data (counters and quotas) and authentication method.
 * Passwords are exported as hashes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;
using MidaTra.RoleManagerTool.Data;
using MidaTra.RoleManagerTool.Data.Implementation.ReadOnly;
using PageSize = MidaTra.RoleManagerTool.Data.Counter.PageSize;

namespace MidaTra.RoleManagerTool.BusinessLayer.Implementation.Export
{
	/// <summary>
	/// Holds the project and the counter flag from construction; one instance can write any number
	/// of files, since every method reads only these fields and static tables.
	/// </summary>
	class CombinedExportWriterV3
	{
		/// <summary>
		/// Written as the ROMVersion element of every export's SystemInformation block.
		/// </summary>
		const string ROMVersion = "T130SY0W0040";

		// Defaults
		const string _defaultGroupRole = "User";

		/// <summary>
		/// Source of every role, group and user written; walked only through Xform.
		/// </summary>
		IProject _project;
		/// <summary>
		/// When false, WriteAccounting leaves out the Counters element but still writes Quota.
		/// </summary>
		bool _exportCounters = true;

		// Counter page sets
		static readonly IEnumerable<PageSize> _allCounterSizes = ((PageSize[])Enum.GetValues(typeof(PageSize))).Except(new PageSize[1]);
		/// <summary>
		/// Page sizes whose counts are summed into smallCount; it includes the Single/Duplex layout
		/// counters as well as plain paper sizes.
		/// </summary>
		static readonly IEnumerable<PageSize> _smallCounterSizes = new PageSize[] { PageSize.CUSTOM_Small, PageSize.Envelope, PageSize.SingleSmall, PageSize.Single_2in1Small, PageSize.Single_4in1Small, PageSize.Single_Nin1Small, PageSize.DuplexSmall, PageSize.Duplex_2in1Small, PageSize.Duplex_4in1Small, PageSize.Duplex_Nin1Small, PageSize.A6, PageSize.A5, PageSize.B5, PageSize.ST, PageSize.K16, PageSize.LT, PageSize.A4, PageSize.SQ85 };
		/// <summary>
		/// Page sizes whose counts are summed into largeCount, built the same way as the small set.
		/// </summary>
		static readonly IEnumerable<PageSize> _largeCounterSizes = new PageSize[] { PageSize.CUSTOM_Large, PageSize.Large, PageSize.SingleLarge, PageSize.Single_2in1Large, PageSize.Single_4in1Large, PageSize.Single_Nin1Large, PageSize.DuplexLarge, PageSize.Duplex_2in1Large, PageSize.Duplex_4in1Large, PageSize.Duplex_Nin1Large, PageSize.A3, PageSize.B4, PageSize.FOLIO, PageSize.LG, PageSize.LG13, PageSize._13X19, PageSize.LD, PageSize.K8, PageSize.LONGA, PageSize.LONGB, PageSize.SRA3, PageSize.COMP, PageSize.UNDEFINED, PageSize.WIDE, PageSize.ENVELOPE_Large };
		/// <summary>
		/// Keys are page sizes whose counts writeBasicCounterType folds into the mapped target size
		/// before writing paperCount elements.
		/// </summary>
		static readonly Dictionary<PageSize, PageSize> _aggregateCounterSizes = new Dictionary<PageSize, PageSize>()
		{
		};
		/// <summary>
		/// Only counters with these sizes become paperCount elements, so layout counters such as
		/// SingleSmall add to smallCount/largeCount but never get their own paperCount.
		/// </summary>
		static readonly HashSet<PageSize> _finalSetCounterSizes = new HashSet<PageSize>() {
			PageSize.A3,PageSize.A4,PageSize.A5,PageSize.A6,PageSize.B4,PageSize.B5,PageSize.LD,PageSize.K8,PageSize.K16,
			PageSize.LG,PageSize.FOLIO,PageSize.LT,PageSize.COMP,PageSize.ST,PageSize.LG13,PageSize.SQ85,
			PageSize.WIDE,PageSize.SRA3,PageSize._13X19,PageSize.LONGA,PageSize.LONGB,
			PageSize.CUSTOM_Large,PageSize.CUSTOM_Small,PageSize.UNDEFINED,PageSize.ENVELOPE_Large };
		/// <summary>
		/// Each layout size is in exactly one of Single/Duplex, one of Small/Large and one of the
		/// four N-in-1 sets. Intersecting three of them therefore picks out a single page size.
		/// </summary>
		static readonly HashSet<PageSize> _pageSizes_Single = new PageSize[] { PageSize.SingleLarge, PageSize.SingleSmall, PageSize.Single_2in1Large, PageSize.Single_2in1Small, PageSize.Single_4in1Large, PageSize.Single_4in1Small, PageSize.Single_Nin1Large, PageSize.Single_Nin1Small }.ToHashSet(true);
		static readonly HashSet<PageSize> _pageSizes_Duplex = new PageSize[] { PageSize.DuplexLarge, PageSize.DuplexSmall, PageSize.Duplex_2in1Large, PageSize.Duplex_2in1Small, PageSize.Duplex_4in1Large, PageSize.Duplex_4in1Small, PageSize.Duplex_Nin1Large, PageSize.Duplex_Nin1Small }.ToHashSet(true);
		static readonly HashSet<PageSize> _pageSizes_Small = new PageSize[] { PageSize.SingleSmall, PageSize.DuplexSmall, PageSize.Single_2in1Small, PageSize.Duplex_2in1Small, PageSize.Single_4in1Small, PageSize.Duplex_4in1Small, PageSize.Single_Nin1Small, PageSize.Duplex_Nin1Small }.ToHashSet(true);
		static readonly HashSet<PageSize> _pageSizes_Large = new PageSize[] { PageSize.SingleLarge, PageSize.DuplexLarge, PageSize.Single_2in1Large, PageSize.Duplex_2in1Large, PageSize.Single_4in1Large, PageSize.Duplex_4in1Large, PageSize.Single_Nin1Large, PageSize.Duplex_Nin1Large }.ToHashSet(true);
		static readonly HashSet<PageSize> _pageSizes_1in1 = new PageSize[] { PageSize.SingleLarge, PageSize.SingleSmall, PageSize.DuplexLarge, PageSize.DuplexSmall }.ToHashSet(true);
		static readonly HashSet<PageSize> _pageSizes_2in1 = new PageSize[] { PageSize.Single_2in1Large, PageSize.Single_2in1Small, PageSize.Duplex_2in1Large, PageSize.Duplex_2in1Small }.ToHashSet(true);
		static readonly HashSet<PageSize> _pageSizes_4in1 = new PageSize[] { PageSize.Single_4in1Large, PageSize.Single_4in1Small, PageSize.Duplex_4in1Large, PageSize.Duplex_4in1Small }.ToHashSet(true);
		static readonly HashSet<PageSize> _pageSizes_Nin1 = new PageSize[] { PageSize.Single_Nin1Large, PageSize.Single_Nin1Small, PageSize.Duplex_Nin1Large, PageSize.Duplex_Nin1Small }.ToHashSet(true);

		// Security methods
		static readonly Regex[] _pwdHashedRegex = { new Regex("^\\#(01|02|10|11|20|21)#[A-F0-9]+\\#\\1\\#$"), new Regex("^%\\d%[a-zA-Z0-9/+]{1,50}=%\\d%$"), new Regex("^\\%[A-F0-9]+\\%$") };
		/// <summary>
		/// Shared by every XformPassword call on every instance.
		/// </summary>
		static readonly SHA256Managed _sha256Hasher = new SHA256Managed();
		static readonly UTF8Encoding _utf8Encoder = new UTF8Encoding();

		// XML value mapping
		static readonly Dictionary<Permission, string> _permission2string = new Dictionary<Permission, string>()
		{
			{ Permission.CopyJob, "CopyJob" },
			{ Permission.PrintJob, "PrintJob" },
			{ Permission.PrintManagement, "PrintManagement" },
			{ Permission.RemoteScan, "RemoteScan" },
			{ Permission.InternetFaxTransmission, "InternetFaxTransmission"},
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
			{ Permission.EditAddressbook, "EditAddressbook" },
		};
		
		/// <summary>
		/// exportCounters only controls the Counters block; quotas are always written.
		/// </summary>
		public CombinedExportWriterV3(IProject project, bool exportCounters)
		{
			_project = project;
			_exportCounters = exportCounters;
		}

		/// <summary>
		/// FileMode.Create overwrites an existing file at dest. The final 100/100 progress report
		/// runs after the using block, so the file is flushed and closed before completion is
		/// signalled.
		/// </summary>
		public void Write(FileInfo dest, ProgressReport progress = null)
		{
			// The streams needs to remain active while work is performed
			using (FileStream fs = new FileStream(dest.FullName, FileMode.Create))
			using (XmlWriter xml = XmlWriter.Create(fs, new XmlWriterSettings() { Indent = true, IndentChars = "\t" }))
			{
				xml.WriteStartDocument();
				xml.WriteStartElement("ExportImportCombinedInfo", "http://www.solvimextec.co.jp/e-STUDIO/UserManagement");	// Method post-finalize any missing namespace definitions
				// Declares the xsi prefix on the root element.
				xml.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
				// SystemInformation is written before RBACManager, as the first child of the root.
				WritePreamble(xml, ROMVersion);
				// RBACManager and its Roles element stay open here; the phase-change callback
				// closes them when Xform moves from roles to groups.
				xml.WriteStartElement("RBACManager");
				xml.WriteStartElement("Roles");
				// Phase order 2, 1, 0 means roles, then groups, then users. Built-in roles are
				// skipped, but built-in users and groups are written with their ID attribute.
				_project.Xform<object>(
					null,
					(u, o) => { WriteUser(xml, u); },
					(g, o) => { WriteGroup(xml, g); },
					(r, o) => { if (!r.IsBuiltIn) { WriteRole(xml, r); } },
					(a, b) =>
					{
						// Each branch closes the current list element and its manager element,
						// then opens the next pair. Any other pair of phases writes nothing.
						if (a == 2 && b == 1) // Roles to Groups
						{
							xml.WriteEndElement();
							xml.WriteEndElement();
							xml.WriteStartElement("GroupManager");
							xml.WriteStartElement("Groups");
						}
						else if (a == 1 && b == 0) // Groups to Users
						{
							xml.WriteEndElement();
							xml.WriteEndElement();
							xml.WriteStartElement("UserManager");
							xml.WriteStartElement("Users");
						}
					},
					new int[] { 2, 1, 0 },
					progress);
				// These three closes match Users, UserManager and the root. They are only correct
				// if the callback fired for both the 2→1 and 1→0 changes.
				xml.WriteEndElement();
				xml.WriteEndElement();
				xml.WriteEndElement();
				xml.WriteEndDocument();
			}

			Data.Utils.Progress.Report(progress, 100, 100);
		}

		void WritePreamble(XmlWriter xml, string romVersion)
		{
			xml.WriteStartElement("SystemInformation");
			xml.WriteElementString("ROMVersion", romVersion);
			// Format "u" gives "yyyy-MM-dd HH:mm:ssZ"; swapping the space for T yields the
			// "yyyy-MM-ddTHH:mm:ssZ" form.
			xml.WriteElementString("CreateDate", DateTime.UtcNow.ToString("u").Replace(" ", "T"));
			xml.WriteEndElement();
		}

		/// <summary>
		/// Writes AccountingProperty, which holds the optional Counters tree followed by the Quota
		/// block. It is called from WriteUser while that user's Information element is still open.
		/// </summary>
		void WriteAccounting(XmlWriter xml, IUser u)
		{
			xml.WriteStartElement("AccountingProperty");
			var counters = u.Counters.ToHashSet(false); // ensure uniqeness, in case the storage uses readonlycounter for caching

			// Counters
			if (_exportCounters && counters.Count > 0)
			{
				xml.WriteStartElement("Counters");

				//Parse Counters
				var countersPerType = counters.GroupBy(c => c.type).ToDictionary(g => g.Key, g => g.Select(c => c));
				var countersPerSize = counters.GroupBy(c => c.pageSize).ToDictionary(g => g.Key, g => g.Select(c => c));

				// Missing keys give an empty sequence rather than null, so sums and intersections
				// below work on users lacking a type or size.
				Func<Counter.Type, IEnumerable<Counter>> locateByType = (t) => { IEnumerable<Counter> ret = null; countersPerType.TryGetValue(t, out ret); return ret ?? new Counter[] { }; };
				Func<PageSize, IEnumerable<Counter>> locateBySize = (ps) => { IEnumerable<Counter> ret = null; countersPerSize.TryGetValue(ps, out ret); return ret ?? new Counter[] { }; };
				Func<IEnumerable<PageSize>, IEnumerable<Counter>> locateBySizes = (pss) => { return pss.SelectMany(ps => locateBySize(ps)); };
				// Writes largeCount before smallCount; a side with no counters sums to 0.
				Action<IEnumerable<Counter>, IEnumerable<Counter>> writeSmallLargeCounterType = (se, le) =>
				{
					int small = se.Sum(c=>c.value);
					int large = le.Sum(c=>c.value);
					xml.WriteElementString("largeCount", large.ToString());
					xml.WriteElementString("smallCount", small.ToString());
				};
				// Renames sizes whose enum name differs from the XML value; every other size is
				// written by its enum name.
				Func<PageSize, string> mapCounterPageSize = (ps) =>
				{
					switch (ps)
					{
						case PageSize.K8: return "8K";
						case PageSize.K16: return "16K";
						case PageSize.LG13: return "13LG";
						case PageSize.SQ85: return "85SQ";
						case PageSize.WIDE: return "Wide";
						case PageSize._13X19: return "Inch13x19";
						case PageSize.LONGA: return "LONGa";
						case PageSize.LONGB: return "LONGb";
						case PageSize.CUSTOM_Large: return "CustomLarge";
						case PageSize.CUSTOM_Small: return "CustomSmall";
						case PageSize.UNDEFINED: return "Undefined";
						case PageSize.ENVELOPE_Large: return "EnvelopeLarge";
						default: return ps.ToString();
					}
				};
				// Writes one counter type as smallCount, largeCount, then one paperCount per
				// exported size. Example for type BlackCopier with A4=10, SingleSmall=4 and A3=3:
				// smallCount is 14, largeCount is 3, and paperCount elements go out for A4 and A3
				// only, in enum order. SingleSmall is left out because it is not in the final set.
				Action<Counter.Type> writeBasicCounterType = (t) =>
				{
					// Intersect matches the same counter instances, since both sides come from
					// this user's counters set.
					var dc = _smallCounterSizes.SelectMany(ps => locateByType(t).Intersect(locateBySize(ps)));
					var dl = _largeCounterSizes.SelectMany(ps => locateByType(t).Intersect(locateBySize(ps)));
					var sorted = locateByType(t).OrderBy(c => c.pageSize);
					// ToDictionary throws if two counters of this type share a page size.
					var _d = sorted.ToDictionary(c => c.pageSize);
					PageSize _dNPS; Counter _dRet;
					foreach (var c in sorted)
					{
						_dNPS = 0;
						// For a size listed in the aggregate map, its value is added to the target
						// size's counter, creating that counter at 0 if absent. The source size is
						// then dropped from _d.
						if (_aggregateCounterSizes.TryGetValue(c.pageSize, out _dNPS))
						{
							if (_d.TryGetValue(_dNPS, out _dRet) == false)
								_d.Add(_dNPS, _dRet = new Counter() { pageSize = _dNPS, type = t, value = 0 });
							_dRet.value += c.value;
							_d.Remove(c.pageSize);
						}
					}
					// Keeps counters whose size is not folded away, adds targets created during
					// aggregation (those not in sorted), and then keeps only sizes in the final
					// set.
					var d = sorted.Where(c => _aggregateCounterSizes.ContainsKey(c.pageSize) == false).Concat(_d.Values.Except(sorted)).Where(c => _finalSetCounterSizes.Contains(c.pageSize));

					writeSmallLargeCounterType(dc, dl);
					var dlist = d.ToList();
					// A type with no exportable sizes still gets one paperCount, with size
					// Undefined and value 0.
					if (dlist.Count == 0)
						dlist.Add(new Counter() { pageSize = PageSize.UNDEFINED, type = t, value = 0 });
					foreach (Counter c in dlist)
					{
						xml.WriteStartElement("paperCount");
						xml.WriteAttributeString("paperSize", mapCounterPageSize(c.pageSize));
						xml.WriteValue(c.value);
						xml.WriteEndElement();
					}
				};
				// Each input here holds one page size, so each bucket has at most that size's
				// counter. A missing size falls back to a new Counter's value.
				Action<IEnumerable<Counter>> writeEcoPrintDetailsType = (ec) => 
				{ 
				  var _1in1 = ec.Where(c => _pageSizes_1in1.Contains(c.pageSize)).DefaultIfEmpty(new Counter());
				  var _2in1 = ec.Where(c => _pageSizes_2in1.Contains(c.pageSize)).DefaultIfEmpty(new Counter());
				  var _4in1 = ec.Where(c => _pageSizes_4in1.Contains(c.pageSize)).DefaultIfEmpty(new Counter());
				  var _Nin1 = ec.Where(c => _pageSizes_Nin1.Contains(c.pageSize)).DefaultIfEmpty(new Counter());
				  xml.WriteElementString("OneIn1",_1in1.First().value.ToString());
				  xml.WriteElementString("TwoIn1",_2in1.First().value.ToString());
				  xml.WriteElementString("FourIn1",_4in1.First().value.ToString());
				  xml.WriteElementString("NIn1",_Nin1.First().value.ToString()); 
				};

				// Writes the basic counters of type bt, then an EcoCount block from type et split
				// into Single/Duplex × Large/Small, each with 1-, 2-, 4- and N-in-1 values.
				Action<Counter.Type, Counter.Type> writeEcoCounterType = (bt, et) =>
				{
					writeBasicCounterType(bt);
					xml.WriteStartElement("EcoCount");
					{
						// Produce 4 sets of counts
						xml.WriteStartElement("Single");
						{ xml.WriteStartElement("Large"); { var single_set = _pageSizes_Single.Intersect(_pageSizes_Large); var s_l = locateByType(et).Intersect(locateBySizes(single_set)); writeEcoPrintDetailsType(s_l); } xml.WriteEndElement(); }
						{ xml.WriteStartElement("Small"); { var single_set = _pageSizes_Single.Intersect(_pageSizes_Small); var s_s = locateByType(et).Intersect(locateBySizes(single_set)); writeEcoPrintDetailsType(s_s); } xml.WriteEndElement(); }
						xml.WriteEndElement();


						xml.WriteStartElement("Duplex");
						{ xml.WriteStartElement("Large"); { var duplex_set = _pageSizes_Duplex.Intersect(_pageSizes_Large); var d_l = locateByType(et).Intersect(locateBySizes(duplex_set)); writeEcoPrintDetailsType(d_l); } xml.WriteEndElement(); }
						{ xml.WriteStartElement("Small"); { var duplex_set = _pageSizes_Duplex.Intersect(_pageSizes_Small); var d_s = locateByType(et).Intersect(locateBySizes(duplex_set)); writeEcoPrintDetailsType(d_s); } xml.WriteEndElement(); }
						xml.WriteEndElement();
					}
					xml.WriteEndElement();
				};

				// Write section for each counter type
				xml.WriteStartElement("Printer");
				{
					xml.WriteStartElement("CopyCounter");
					{
						// Each color pairs a basic counter type with its eco counterpart; element
						// names and their order are fixed by the export format.
						xml.WriteStartElement("Black"); { writeEcoCounterType(Counter.Type.BlackCopier, Counter.Type.EcoCopyBlack); } xml.WriteEndElement();
						xml.WriteStartElement("FullColor"); { writeEcoCounterType(Counter.Type.FullColorCopier, Counter.Type.EcoCopyFullColor); } xml.WriteEndElement();
						xml.WriteStartElement("TwinMonoColor"); { writeEcoCounterType(Counter.Type.TwinColorCopier, Counter.Type.EcoCopyTwoColor); } xml.WriteEndElement();
						xml.WriteStartElement("Erasable"); { writeEcoCounterType(Counter.Type.ErasableCopier, Counter.Type.EcoCopyErasable); } xml.WriteEndElement();
					}
					xml.WriteEndElement();
					xml.WriteStartElement("PrintCounter");
					{
						xml.WriteStartElement("Black"); { writeEcoCounterType(Counter.Type.BlackPrinter, Counter.Type.EcoPrinterBlackPrint); } xml.WriteEndElement();
						xml.WriteStartElement("Erasable"); { writeEcoCounterType(Counter.Type.ErasablePrinter, Counter.Type.EcoPrinterErasable); } xml.WriteEndElement();
						xml.WriteStartElement("FullColor"); { writeEcoCounterType(Counter.Type.FullColorPrinter, Counter.Type.EcoPrinterFullColorPrint); } xml.WriteEndElement();
						xml.WriteStartElement("TwinMonoColor"); { writeEcoCounterType(Counter.Type.TwinColorPrinter, Counter.Type.EcoPrinterTwoColorPrint); } xml.WriteEndElement();
					}
					xml.WriteEndElement();
					xml.WriteStartElement("FaxCounter");
					{
						xml.WriteStartElement("Black"); { writeEcoCounterType(Counter.Type.BlackFaxPrint, Counter.Type.EcoFax); } xml.WriteEndElement();
						xml.WriteStartElement("Erasable"); { writeEcoCounterType(Counter.Type.ErasableFaxPrint, Counter.Type.EcoFaxErasable); } xml.WriteEndElement();
					}
					xml.WriteEndElement();
					xml.WriteStartElement("ListCounter");
					{
						// List counters have no eco pair, so only the basic counter block is
						// written.
						xml.WriteStartElement("Black"); { writeBasicCounterType(Counter.Type.BlackList); } xml.WriteEndElement();
						xml.WriteStartElement("Erasable"); { writeBasicCounterType(Counter.Type.ErasableList); } xml.WriteEndElement();
					}
					xml.WriteEndElement();
				}
				xml.WriteEndElement();
				xml.WriteStartElement("Scanner");
				{
					xml.WriteStartElement("CopyCounter");
					{
						// Scanner and Facsimile sections use basic counters only, with no
						// EcoCount.
						xml.WriteStartElement("Black"); { writeBasicCounterType(Counter.Type.BlackCopierScan); } xml.WriteEndElement();
						xml.WriteStartElement("FullColor"); { writeBasicCounterType(Counter.Type.FullColorCopierScan); } xml.WriteEndElement();
						xml.WriteStartElement("TwinMonoColor"); { writeBasicCounterType(Counter.Type.TwinColorCopierScan); } xml.WriteEndElement();
					}
					xml.WriteEndElement();
					xml.WriteStartElement("NetScanCounter");
					{
						xml.WriteStartElement("Black"); { writeBasicCounterType(Counter.Type.BlackNetworkScan); } xml.WriteEndElement();
						xml.WriteStartElement("FullColor"); { writeBasicCounterType(Counter.Type.FullColorNetworkScan); } xml.WriteEndElement();
					}
					xml.WriteEndElement();
					xml.WriteStartElement("FaxCounter");
					{
						xml.WriteStartElement("Black"); { writeBasicCounterType(Counter.Type.BlackFaxScan); } xml.WriteEndElement();
					}
					xml.WriteEndElement();
				}
				xml.WriteEndElement();
				xml.WriteStartElement("Facsimile");
				{
					xml.WriteStartElement("Transmission"); { writeBasicCounterType(Counter.Type.BlackFaxTransmission); } xml.WriteEndElement();
					xml.WriteStartElement("Reception"); { writeBasicCounterType(Counter.Type.BlackFaxReception); } xml.WriteEndElement();
				}
				xml.WriteEndElement();

				xml.WriteEndElement();
			}

			xml.WriteStartElement("Quota");
			// ToDictionary throws if the user has two quotas of the same type.
			Dictionary<Quota.Type, Quota> quotas = u.Quotas.ToDictionary(q => q.type);
			quotas.TryGetValue(Quota.Type.Color, out Quota fullColorQuota);
			quotas.TryGetValue(Quota.Type.Black, out Quota blackQuota);
			quotas.TryGetValue(Quota.Type.PrintJob, out Quota jobPrintQuota);
			quotas.TryGetValue(Quota.Type.Job, out Quota jobQuantity);
			// An "Enabled" flag is 1 only when the quota exists and its default is non-zero. A
			// missing quota or a default of 0 both give 0.
			xml.WriteElementString("fullColorQuotaEnabled", ((fullColorQuota == null || fullColorQuota.dflt == 0) ? 0 : 1).ToString());
			xml.WriteElementString("blackQuotaEnabled", ((blackQuota == null || blackQuota.dflt == 0) ? 0 : 1).ToString());
			xml.WriteElementString("printJobQuotaEnabled", ((jobPrintQuota == null || jobPrintQuota.dflt == 0) ? 0 : 1).ToString());
			// Remaining and default job quantities appear only when a Job quota exists, written
			// with invariant culture.
			if (jobQuantity != null) xml.WriteElementString("jobRemainingQuantity", jobQuantity.current.ToString(CultureInfo.InvariantCulture));
			if (jobQuantity != null) xml.WriteElementString("jobDefaultQuantity", jobQuantity.dflt.ToString(CultureInfo.InvariantCulture));
			xml.WriteElementString("jobQuotaEnabled", ((jobQuantity == null || jobQuantity.dflt == 0) ? 0 : 1).ToString());
			xml.WriteEndElement();

			xml.WriteEndElement();
		}

		/// <summary>
		/// Returns "" for null or whitespace. A value matching any pattern in _pwdHashedRegex is
		/// treated as already hashed and returned unchanged.
		/// </summary>
		string XformPassword(string pwd)
		{
			if (string.IsNullOrWhiteSpace(pwd))
				return "";
			var hashpwd = _pwdHashedRegex.Count(regex => regex.IsMatch(pwd)) > 0;
			// SHA-256 of the UTF-8 bytes is Base64-encoded and wrapped in "%3%". The 32-byte hash
			// gives 43 characters plus one "=", which matches the second pattern, so re-exporting
			// an exported value does not hash it twice.
			Func<string, string> hashit = (s) =>
			{
				var fixed_ = _sha256Hasher.ComputeHash(_utf8Encoder.GetBytes(s));
				var sb = new StringBuilder("%3%").Append(Convert.ToBase64String(fixed_)).Append("%3%");
				return sb.ToString();
			};

			if (hashpwd == false)
				return hashit(pwd);
			else
				return pwd;
		}
		/// <summary>
		/// Writes one user element. Groups, Departments, AccountingProperty and
		/// AuthenticationMethod are all written inside the Information element, which stays open
		/// until the first of the two closing calls at the end.
		/// </summary>
		void WriteUser(XmlWriter xml, IUser u)
		{
			// Example: "nb-NO" becomes "no_NO" and "en-US" becomes "en_US".
			Func<CultureInfo, string> xformLanguage = (c) => c.Name.Replace("nb-NO", "no-NO").Replace("nn-NO", "no-NO").Replace('-', '_');
			Func<string, string> xformPassword = (p) => { return XformPassword(p); };
			Func<eKeyboardType, string> xformKeyboard = (k) => k.ToString().ToUpper();
			Func<eUserAuthType, string> xformAuth = (a) => a == eUserAuthType.Local ? "LOCAL" : "EXTERNAL";

			// The user element's name comes from _defaultGroupRole, whose value is "User".
			xml.WriteStartElement(_defaultGroupRole);

			if (u.IsBuiltIn)
				xml.WriteAttributeString("ID", u.Id.ToString());
			{   // Information
				xml.WriteStartElement("Information");
				xml.WriteElementString("Name", u.Name);
				if (u.CardId != null)
					xml.WriteElementString("CardID", u.CardId);
				// Requires u to be a ReadOnlyUser, since the password is read from that type.
				xml.WriteElementString("Passwd", xformPassword((u as ReadOnlyUser).Password));
				if (u.PinCode != null)
					xml.WriteElementString("PinCode", u.PinCode);
				if (u.Domain != null)
					xml.WriteElementString("Domain", u.Domain);
				xml.WriteElementString("CopierLanguage", xformLanguage(u.PanelLanguage));
				// The keyboard element is omitted for None; otherwise the enum name is written in
				// upper case.
				if (u.PanelKeyboard != eKeyboardType.None)
					xml.WriteElementString("UserKeyBoard", xformKeyboard(u.PanelKeyboard));

				IRole[] roles = u.Roles.ToArray();
				if (roles.Length > 0)
				{
					xml.WriteStartElement("Roles");
					foreach (IRole r in roles)
						xml.WriteElementString("Role", r.Name);
					xml.WriteEndElement();
				}
			}
			{   // Groups
				IGroup[] groups = u.Groups.ToArray();
				if (groups.Length > 0)
				{
					xml.WriteStartElement("Groups");
					foreach (IGroup g in groups)
						xml.WriteElementString("Group", g.Name);
					xml.WriteEndElement();
				}
			}
			{   // Departments
				// Only department strings parsing as integers above 0 are kept, and only the first
				// of those is written. For example, "0", "abc" and "12" give a single DepartmentID
				// of 12.
				string[] departments = u.Departments.Where(d => { int dv; return int.TryParse(d, out dv) && dv > 0; }).ToArray();
				if (departments.Length > 0)
				{
					xml.WriteStartElement("Departments");
					foreach (string d in departments.Take(1))
					{
						xml.WriteStartElement("Department");
						xml.WriteElementString("DepartmentID", d);
						xml.WriteEndElement();
					}
					xml.WriteEndElement();
				}
			}
			// Accounting
			WriteAccounting(xml, u);

			// Security
			xml.WriteElementString("AuthenticationMethod", xformAuth(u.AuthenticaionType));
			// Closes Information, then the user element.
			xml.WriteEndElement();
			xml.WriteEndElement();
		}

		/// <summary>
		/// Writes a role with its name and a Permissions list. The list is written even when empty.
		/// </summary>
		void WriteRole(XmlWriter xml, IRole r)
		{
			// The indexer throws for any permission missing from _permission2string.
			Func<Permission, string> r2x = (p) => _permission2string[p];

			Permission[] permissions = r.Permissions.ToArray();

			xml.WriteStartElement("Role");

			if (r.IsBuiltIn)
				xml.WriteAttributeString("ID", r.Id.ToString());
			{   // Information
				xml.WriteStartElement("Information");
				xml.WriteElementString("Name", r.Name);
				xml.WriteStartElement("Permissions");
				foreach (Permission p in permissions)
				{
					xml.WriteStartElement("Permission");
					xml.WriteString(r2x(p));
					xml.WriteEndElement();
				}
				xml.WriteEndElement();
				xml.WriteEndElement();
			}
			xml.WriteEndElement();
		}

		/// <summary>
		/// Writes a group with its name and Roles list. A group without roles gets one Role named
		/// by _defaultGroupRole, so the list is never empty.
		/// </summary>
		void WriteGroup(XmlWriter xml, IGroup g)
		{
			xml.WriteStartElement("Group");

			// Only built-in groups carry an ID attribute; others are identified by name.
			if (g.IsBuiltIn)
				xml.WriteAttributeString("ID", g.Id.ToString());

			{   // Information
				xml.WriteStartElement("Information");
				xml.WriteElementString("Name", g.Name);
				{
					// Roles
					xml.WriteStartElement("Roles");
					IRole[] roleSet = g.Roles.ToArray();
					if (roleSet.Length > 0)
						foreach (IRole r in g.Roles)
							xml.WriteElementString("Role", r.Name);
					else
						xml.WriteElementString("Role", _defaultGroupRole);
					xml.WriteEndElement();
				}
				xml.WriteEndElement();
			}
			xml.WriteEndElement();
		}
	}
}

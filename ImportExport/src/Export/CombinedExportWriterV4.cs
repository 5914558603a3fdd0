/*
 * Writes a project's roles, groups and users into one combined XML file. Write opens the file,
 * writes a SystemInformation preamble, then gives the project's Xform one callback per item kind
 * plus a phase-change callback; Xform visits roles, then groups, then users. The phase callback
 * closes one manager section and opens the next, which keeps the element nesting balanced. Each
 * user element carries profile fields, role and group names, at most one department, an optional
 * block of usage counters grouped by paper size, and quota values. Every writer appends to the
 * single XmlWriter that Write creates, so they only work when called in the order Write sets.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using ExportStream = System.IO.FileStream;
using MidaTra.RoleManagerTool.Data;
using PageSize = MidaTra.RoleManagerTool.Data.Counter.PageSize;

namespace MidaTra.RoleManagerTool.BusinessLayer.Implementation.Export
{
	/// <summary>
	/// Holds the project and the counter switch for one export; Write can be called on it like any
	/// other method, and each call recreates the target file.
	/// </summary>
	class CombinedExportWriterV4
	{
		/// <summary>
		/// Fixed value that WritePreamble puts into the ROMVersion element on every export.
		/// </summary>
		const string ROMVersion = "T130SY0W0040";
		/// <summary>
		/// Used both as the element name for each user and as the fallback role name for a group
		/// that has no roles.
		/// </summary>
		const string _defaultGroupRole = "User";
		/// <summary>
		/// Overwritten by the constructor; when false, WriteAccounting skips the Counters block but
		/// still writes Quota.
		/// </summary>
		bool _exportCounters = true;

		IProject _project;

		/// <summary>
		/// exportCounters decides whether per-user counters are written; the project is kept for
		/// Write to walk.
		/// </summary>
		public CombinedExportWriterV4(IProject project, bool exportCounters)
		{
			_project = project;
			_exportCounters = exportCounters;
		}

		/// <summary>
		/// _allCounterSizes is every PageSize except None.
		/// </summary>
		static readonly IEnumerable<Data.Counter.PageSize> _allCounterSizes = ((PageSize[])Enum.GetValues(typeof(PageSize))).Except(new[] { PageSize.None });
		
		/// <summary>
		/// Sizes summed into smallCount by writeSmallLargeCounterType; the list includes both real
		/// paper sizes and the Single/Duplex eco sizes, so both feed the small total.
		/// </summary>
		static readonly IEnumerable<Data.Counter.PageSize> _smallCounterSizes = new[] { PageSize.CUSTOM_Small, PageSize.SingleSmall, PageSize.Single_2in1Small, PageSize.Single_4in1Small, PageSize.Single_Nin1Small, PageSize.DuplexSmall, PageSize.Duplex_2in1Small, PageSize.Duplex_4in1Small, PageSize.Duplex_Nin1Small, PageSize.A6, PageSize.A5, PageSize.B5, PageSize.ST, PageSize.K16, PageSize.LT, PageSize.A4, PageSize.SQ85, PageSize.Envelope };
		/// <summary>
		/// Same as the small list, but for largeCount; a size in neither list adds to neither
		/// total.
		/// </summary>
		static readonly IEnumerable<Data.Counter.PageSize> _largeCounterSizes = new[] { PageSize.CUSTOM_Large, PageSize.SingleLarge, PageSize.Single_2in1Large, PageSize.Single_4in1Large, PageSize.Single_Nin1Large, PageSize.DuplexLarge, PageSize.Duplex_2in1Large, PageSize.Duplex_4in1Large, PageSize.Duplex_Nin1Large, PageSize.A3, PageSize.B4, PageSize.FOLIO, PageSize.LG, PageSize.LG13, PageSize._13X19, PageSize.LD, PageSize.K8, PageSize.LONGA, PageSize.LONGB, PageSize.SRA3, PageSize.COMP, PageSize.UNDEFINED, PageSize.WIDE, PageSize.LG135, PageSize.ENVELOPE_Large };
		/// <summary>
		/// Only the OCRTotalCount size is summed by writeOCRCountCounterType.
		/// </summary>
		static readonly IEnumerable<Data.Counter.PageSize> _OCRToltalCount = new[] { PageSize.OCRTotalCount };

		/// <summary>
		/// Maps a counter size to the size it is folded into inside writeBasicCounterType; a size
		/// with no entry is written under its own name.
		/// </summary>
		static readonly Dictionary<PageSize, PageSize> _aggregateCounterSizes = new Dictionary<PageSize, PageSize>();
		/// <summary>
		/// Only counters whose size is in this set become paperCount elements. The Single/Duplex
		/// eco sizes and OCRTotalCount are not in it, so they count toward the small/large totals
		/// but never appear as their own paperCount.
		/// </summary>
		static readonly HashSet<PageSize> _finalSetCounterSizes = new HashSet<PageSize>()
		{
			PageSize.A3, PageSize.A4, PageSize.A5, PageSize.A6, PageSize.B4, PageSize.B5, PageSize.LD, PageSize.K8, PageSize.K16, PageSize.LG, PageSize.FOLIO, PageSize.LT, PageSize.COMP, PageSize.ST, PageSize.LG13, PageSize.SQ85, PageSize.WIDE, PageSize.SRA3, PageSize._13X19, PageSize.LONGA, PageSize.LONGB, PageSize.CUSTOM_Large, PageSize.CUSTOM_Small, PageSize.UNDEFINED,
			PageSize.Envelope, PageSize.LG135, PageSize.ENVELOPE_Large
		};

		/// <summary>
		/// The eight sets below are crossed pairwise in writeBasicAndDetailsCounterType: side
		/// (Single/Duplex) ∩ size (Small/Large) picks one eco cell, and the N-in-1 sets then split
		/// that cell into four values.
		/// </summary>
		static readonly HashSet<PageSize> _pageSizes_Single = new[] { PageSize.SingleLarge, PageSize.SingleSmall, PageSize.Single_2in1Large, PageSize.Single_2in1Small, PageSize.Single_4in1Large, PageSize.Single_4in1Small, PageSize.Single_Nin1Large, PageSize.Single_Nin1Small }.ToHashSet(true);
		static readonly HashSet<PageSize> _pageSizes_Duplex = new[] { PageSize.DuplexLarge, PageSize.DuplexSmall, PageSize.Duplex_2in1Large, PageSize.Duplex_2in1Small, PageSize.Duplex_4in1Large, PageSize.Duplex_4in1Small, PageSize.Duplex_Nin1Large, PageSize.Duplex_Nin1Small }.ToHashSet(true);
		static readonly HashSet<PageSize> _pageSizes_Small = new[] { PageSize.SingleSmall, PageSize.DuplexSmall, PageSize.Single_2in1Small, PageSize.Duplex_2in1Small, PageSize.Single_4in1Small, PageSize.Duplex_4in1Small, PageSize.Single_Nin1Small, PageSize.Duplex_Nin1Small }.ToHashSet(true);
		static readonly HashSet<PageSize> _pageSizes_Large = new[] { PageSize.SingleLarge, PageSize.DuplexLarge, PageSize.Single_2in1Large, PageSize.Duplex_2in1Large, PageSize.Single_4in1Large, PageSize.Duplex_4in1Large, PageSize.Single_Nin1Large, PageSize.Duplex_Nin1Large }.ToHashSet(true);
		static readonly HashSet<PageSize> _pageSizes_1in1 = new[] { PageSize.SingleLarge, PageSize.SingleSmall, PageSize.DuplexLarge, PageSize.DuplexSmall }.ToHashSet(true);
		static readonly HashSet<PageSize> _pageSizes_2in1 = new[] { PageSize.Single_2in1Large, PageSize.Single_2in1Small, PageSize.Duplex_2in1Large, PageSize.Duplex_2in1Small }.ToHashSet(true);
		static readonly HashSet<PageSize> _pageSizes_4in1 = new[] { PageSize.Single_4in1Large, PageSize.Single_4in1Small, PageSize.Duplex_4in1Large, PageSize.Duplex_4in1Small }.ToHashSet(true);
		static readonly HashSet<PageSize> _pageSizes_Nin1 = new[] { PageSize.Single_Nin1Large, PageSize.Single_Nin1Small, PageSize.Duplex_Nin1Large, PageSize.Duplex_Nin1Small }.ToHashSet(true);

		/// <summary>
		/// Output text for each permission; WriteRole looks permissions up with the indexer, so a
		/// permission missing from this map throws KeyNotFoundException during export.
		/// </summary>
		static readonly Dictionary<Permission, string> _permission2string = new Dictionary<Permission, string>()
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
		/// Writes the SystemInformation block that opens the document, before any manager section.
		/// </summary>
		void WritePreamble(XmlWriter xml, string romVersion)
		{
			xml.WriteStartElement("SystemInformation");
			xml.WriteElementString("ROMVersion", romVersion);
			// The "u" format gives "yyyy-MM-dd HH:mm:ssZ" in UTC; replacing the space gives the
			// ISO-style "yyyy-MM-ddTHH:mm:ssZ".
			xml.WriteElementString("CreateDate", DateTime.UtcNow.ToString("u").Replace(" ", "T"));
			xml.WriteEndElement();
		}

		/// <summary>
		/// Writes a user's AccountingProperty element: an optional Counters tree, then a Quota
		/// block that is always present.
		/// </summary>
		void WriteAccounting(XmlWriter xml, IUser u)
		{
			xml.WriteStartElement("AccountingProperty");

			// The counters are collected into a set once; every lookup lambda below reads from the
			// two dictionaries built from it.
			var counters = u.Counters.ToHashSet(false);

			// The Counters element is written only when export is on and the user has at least one
			// counter; otherwise AccountingProperty holds only Quota.
			if (_exportCounters && counters.Count > 0)
			{
				xml.WriteStartElement("Counters");

				// Index by counter type and by page size; a counter of type t and size ps is found
				// by intersecting the two lookups.
				var countersPerType = counters.GroupBy(c => c.type).ToDictionary(g => g.Key, g => g.Select(c => c));
				var countersPerSize = counters.GroupBy(c => c.pageSize).ToDictionary(g => g.Key, g => g.Select(c => c));

				// Returns an empty sequence instead of null for a missing key, so the Intersect
				// and Sum calls below always get a sequence.
				Func<Counter.Type, IEnumerable<Counter>> locateByType = t =>
					{
						IEnumerable<Counter> result = null;
						countersPerType.TryGetValue(t, out result); 
						return result ?? new Counter[] { };
					};
				Func<IEnumerable<Counter.Type>, IEnumerable<Counter>> locateByTypes = ts => ts.SelectMany(t => locateByType(t));
				Func<Counter.PageSize, IEnumerable<Counter>> locateBySize = ps =>
					{
						IEnumerable<Counter> result = null;
						countersPerSize.TryGetValue(ps, out result);
						return result ?? new Counter[] { };
					};
				Func<IEnumerable<Counter.PageSize>, IEnumerable<Counter>> locateBySizes = pss => pss.SelectMany(ps => locateBySize(ps));

				//some counter pagesizes need a mapping to other sizes to be equal with ROM projects

				Action<IEnumerable<Counter>, IEnumerable<Counter>> writeSmallLargeCounterType = (se, le) =>
					{
						int ss = se.Sum(c => c.value);
						int ls = le.Sum(c => c.value);

						xml.WriteElementString("largeCount", ls.ToString());
						xml.WriteElementString("smallCount", ss.ToString());
					};

				// Splits one eco cell into OneIn1, TwoIn1, FourIn1 and NIn1. Each value comes from
				// the first matching counter only, and DefaultIfEmpty supplies a new Counter when
				// nothing matches, so a missing bucket is written as the default counter's value.
				Action<IEnumerable<Counter>> writeEcoPrintDetailsType = ec =>
					{
						var oneInOne = ec.Where(c => _pageSizes_1in1.Contains(c.pageSize)).DefaultIfEmpty(new Counter());
						var twoInOne = ec.Where(c => _pageSizes_2in1.Contains(c.pageSize)).DefaultIfEmpty(new Counter());
						var fourInOne = ec.Where(c => _pageSizes_4in1.Contains(c.pageSize)).DefaultIfEmpty(new Counter());
						var nInOne = ec.Where(c => _pageSizes_Nin1.Contains(c.pageSize)).DefaultIfEmpty(new Counter());

						xml.WriteElementString("OneIn1", oneInOne.First().value.ToString());
						xml.WriteElementString("TwoIn1", twoInOne.First().value.ToString());
						xml.WriteElementString("FourIn1", fourInOne.First().value.ToString());
						xml.WriteElementString("NIn1", nInOne.First().value.ToString());
					};

				// Converts a size to its output attribute text. Example: K8 becomes "8K" and
				// _13X19 becomes "Inch13x19"; a size with no case, such as A4, falls back to its
				// enum name "A4".
				Func<PageSize, string> mapCounterPageSize = ps =>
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
							case PageSize.LG135: return "135LG";
							case PageSize.ENVELOPE_Large: return "EnvelopeLarge";
							default: return ps.ToString();
						}
					};

				// locateByTypeWithPageSizes builds zero counters for every size except None
				// and the excluded ones. It is not called by any of the writers below.
				Func<Counter.Type, IEnumerable<PageSize>, IEnumerable<Counter>> locateByTypeWithPageSizes = (t, exc) => Enum.GetValues(typeof(PageSize)).Cast<PageSize>()
					.Except(new[] { PageSize.None })
					.Except(exc)
					.Select(ps => new Counter { pageSize = ps, type = t, value = 0 });

				// Writes the totals and per-size list for one counter type. The small/large totals
				// use the raw counters. The paperCount list is sorted by enum order, folded
				// through _aggregateCounterSizes, and then limited to _finalSetCounterSizes.
				Action<Counter.Type> writeBasicCounterType = t =>
					{
						// For each size in the list, keeps the counters of type t that also have
						// that size; the per-size groups are then flattened into one sequence.
						var small = _smallCounterSizes.SelectMany(ps => locateByType(t).Intersect(locateBySize(ps)));
						var large = _largeCounterSizes.SelectMany(ps => locateByType(t).Intersect(locateBySize(ps)));
						var all = locateByType(t);

						all = all.OrderBy(c => c.pageSize);

						// Working copy keyed by size. A counter whose size is aggregated is
						// removed from it and its value is added to the target-size counter, which
						// is created at 0 when absent.
						var allByPageSize = all.ToDictionary(c => c.pageSize);

						foreach (Counter c in all)
						{
							PageSize agg;
							if (_aggregateCounterSizes.TryGetValue(c.pageSize, out agg))
							{
								Counter aggC = null;
								if (!allByPageSize.TryGetValue(agg, out aggC))
								{
									allByPageSize.Add(agg, aggC = new Counter() { pageSize = agg, type = t, value = 0 });
								}
								aggC.value += c.value;

								allByPageSize.Remove(c.pageSize);
							}
						}

						// Keeps the non-aggregated counters and appends only the target counters
						// created in the loop above. Except(all) drops targets that already
						// existed, because those already pass the first filter and their values
						// were increased in place.
						all = all.Where(c => _aggregateCounterSizes.ContainsKey(c.pageSize) == false).Concat(allByPageSize.Values.Except(all));
						all = all.Where(c => _finalSetCounterSizes.Contains(c.pageSize));

						// The totals are written before the paperCount list, so the element order
						// inside each counter element is largeCount, smallCount, then paperCount.
						writeSmallLargeCounterType(small, large);
						var allAsList = all.ToList();
						// At least one paperCount is always emitted, so an empty type still
						// produces a single UNDEFINED entry with value 0.
						if (allAsList.Count == 0)
						{
							allAsList.Add(new Counter() { pageSize = PageSize.UNDEFINED, type = t, value = 0 });
						}
						foreach (var c in allAsList)
						{
							xml.WriteStartElement("paperCount");
							xml.WriteAttributeString("paperSize", mapCounterPageSize(c.pageSize));
							xml.WriteValue(c.value);
							xml.WriteEndElement();
						}
					};

				// Writes one TotalCount that sums every counter of this type with size
				// OCRTotalCount; with none, the sum is 0.
				Action<Counter.Type> writeOCRCountCounterType = t =>
					{
						var allOCR = _OCRToltalCount.SelectMany(ps => locateByType(t).Intersect(locateBySize(ps)));
						var sum = allOCR.Sum(c => c.value);
						xml.WriteElementString("TotalCount", sum.ToString());
					};

				// Writes the basic counters for type bt, then an EcoCount tree from type et with
				// four cells: Single/Large, Single/Small, Duplex/Large, Duplex/Small.
				Action<Counter.Type, Counter.Type> writeBasicAndDetailsCounterType = (bt, et) =>
					{
						writeBasicCounterType(bt);
						xml.WriteStartElement("EcoCount");
						xml.WriteStartElement("Single");
						xml.WriteStartElement("Large");
						// Each eco cell is the intersection of a side set and a size set. For
						// example, Single ∩ Large is {SingleLarge, 2in1, 4in1, Nin1}, and
						// writeEcoPrintDetailsType then splits it by N-in-1.
						writeEcoPrintDetailsType(locateByType(et).Intersect(locateBySizes(_pageSizes_Single.Intersect(_pageSizes_Large))));
						xml.WriteEndElement();
						xml.WriteStartElement("Small");
						writeEcoPrintDetailsType(locateByType(et).Intersect(locateBySizes(_pageSizes_Single.Intersect(_pageSizes_Small))));
						xml.WriteEndElement();
						xml.WriteEndElement();
						xml.WriteStartElement("Duplex");
						xml.WriteStartElement("Large");
						writeEcoPrintDetailsType(locateByType(et).Intersect(locateBySizes(_pageSizes_Duplex.Intersect(_pageSizes_Large))));
						xml.WriteEndElement();
						xml.WriteStartElement("Small");
						writeEcoPrintDetailsType(locateByType(et).Intersect(locateBySizes(_pageSizes_Duplex.Intersect(_pageSizes_Small))));
						xml.WriteEndElement();
						xml.WriteEndElement();
						xml.WriteEndElement();
					};

				// The nesting is fixed: Printer holds the copy, toner-erase, print, fax and list
				// counters, then Scanner, Facsimile and OCR follow. Every WriteStartElement here
				// has a matching WriteEndElement on the same or a nearby line.
				xml.WriteStartElement("Printer");
				xml.WriteStartElement("CopyCounter");
				xml.WriteStartElement("Black"); writeBasicAndDetailsCounterType(Counter.Type.BlackCopier, Counter.Type.EcoCopyBlack); xml.WriteEndElement();
				// Total holds three sheet counters, each written by writeBasicCounterType, so each
				// has its own small/large totals and paperCount list.
				xml.WriteStartElement("Total"); xml.WriteStartElement("SheetCount"); writeBasicCounterType(Counter.Type.CopierSheet); xml.WriteEndElement(); xml.WriteStartElement("ErasableSheetCount"); writeBasicCounterType(Counter.Type.ErasableNewCopierSheet); xml.WriteEndElement(); xml.WriteStartElement("ErasableReusedSheetCount"); writeBasicCounterType(Counter.Type.ErasableReusedCopierSheet); xml.WriteEndElement(); xml.WriteEndElement(); 
				xml.WriteStartElement("FullColor"); writeBasicAndDetailsCounterType(Counter.Type.FullColorCopier, Counter.Type.EcoCopyFullColor); xml.WriteEndElement();
				xml.WriteStartElement("TwinMonoColor"); writeBasicAndDetailsCounterType(Counter.Type.TwinColorCopier, Counter.Type.EcoCopyTwoColor); xml.WriteEndElement();
				xml.WriteStartElement("Erasable"); writeBasicAndDetailsCounterType(Counter.Type.ErasableCopier, Counter.Type.EcoCopyErasable); xml.WriteEndElement();
				xml.WriteStartElement("LowColor"); writeBasicCounterType(Counter.Type.LowColorCopier); xml.WriteEndElement();
				xml.WriteStartElement("MiddleColor"); writeBasicCounterType(Counter.Type.MiddleColorCopier); xml.WriteEndElement();
				xml.WriteStartElement("HighColor"); writeBasicCounterType(Counter.Type.HighColorCopier); xml.WriteEndElement();
				xml.WriteEndElement();
				xml.WriteStartElement("TonerEraseCounter"); xml.WriteStartElement("Total"); writeBasicCounterType(Counter.Type.TonerErase); xml.WriteEndElement(); xml.WriteEndElement();
				
				xml.WriteStartElement("PrintCounter");
				xml.WriteStartElement("Black"); writeBasicAndDetailsCounterType(Counter.Type.BlackPrinter, Counter.Type.EcoPrinterBlackPrint); xml.WriteEndElement();
				xml.WriteStartElement("Total"); xml.WriteStartElement("SheetCount"); writeBasicCounterType(Counter.Type.PrinterSheet); xml.WriteEndElement(); xml.WriteStartElement("ErasableSheetCount"); writeBasicCounterType(Counter.Type.ErasableNewPrinterSheet); xml.WriteEndElement(); xml.WriteStartElement("ErasableReusedSheetCount"); writeBasicCounterType(Counter.Type.ErasableReusedPrinterSheet); xml.WriteEndElement(); xml.WriteEndElement();
				xml.WriteStartElement("FullColor"); writeBasicAndDetailsCounterType(Counter.Type.FullColorPrinter, Counter.Type.EcoPrinterFullColorPrint); xml.WriteEndElement();
				xml.WriteStartElement("TwinMonoColor"); writeBasicAndDetailsCounterType(Counter.Type.TwinColorPrinter, Counter.Type.EcoPrinterTwoColorPrint); xml.WriteEndElement();
				xml.WriteStartElement("Erasable"); writeBasicAndDetailsCounterType(Counter.Type.ErasablePrinter, Counter.Type.EcoPrinterErasable); xml.WriteEndElement();
				xml.WriteStartElement("LowColor"); writeBasicCounterType(Counter.Type.LowColorPrinter); xml.WriteEndElement();
				xml.WriteStartElement("MiddleColor"); writeBasicCounterType(Counter.Type.MiddleColorPrinter); xml.WriteEndElement();
				xml.WriteStartElement("HighColor"); writeBasicCounterType(Counter.Type.HighColorPrinter); xml.WriteEndElement();
				xml.WriteEndElement();

				xml.WriteStartElement("FaxCounter");
				xml.WriteStartElement("Black"); writeBasicAndDetailsCounterType(Counter.Type.BlackFaxPrint, Counter.Type.EcoFax); xml.WriteEndElement();
				xml.WriteStartElement("Total"); xml.WriteStartElement("SheetCount"); writeBasicCounterType(Counter.Type.FaxPrintSheet); xml.WriteEndElement(); xml.WriteStartElement("ErasableSheetCount"); writeBasicCounterType(Counter.Type.ErasableNewFaxPrintSheet); xml.WriteEndElement(); xml.WriteStartElement("ErasableReusedSheetCount"); writeBasicCounterType(Counter.Type.ErasableReusedFaxPrintSheet); xml.WriteEndElement(); xml.WriteEndElement();
				xml.WriteStartElement("Erasable"); writeBasicAndDetailsCounterType(Counter.Type.ErasableFaxPrint, Counter.Type.EcoFaxErasable); xml.WriteEndElement();
				xml.WriteEndElement();
				
				xml.WriteStartElement("ListCounter");
				xml.WriteStartElement("Black"); writeBasicCounterType(Counter.Type.BlackList); xml.WriteEndElement();
				xml.WriteStartElement("Total"); xml.WriteStartElement("SheetCount"); writeBasicCounterType(Counter.Type.ListSheet); xml.WriteEndElement(); xml.WriteStartElement("ErasableSheetCount"); writeBasicCounterType(Counter.Type.ErasableNewListSheet); xml.WriteEndElement(); xml.WriteStartElement("ErasableReusedSheetCount"); writeBasicCounterType(Counter.Type.ErasableReusedListSheet); xml.WriteEndElement(); xml.WriteEndElement();
				xml.WriteStartElement("Erasable"); writeBasicCounterType(Counter.Type.ErasableList); xml.WriteEndElement();
				xml.WriteEndElement();
				// Closes Printer; the next WriteEndElement after OCR closes Counters.
				xml.WriteEndElement();
				
				xml.WriteStartElement("Scanner");
				xml.WriteStartElement("CopyCounter"); xml.WriteStartElement("Black"); writeBasicCounterType(Counter.Type.BlackCopierScan); xml.WriteEndElement(); xml.WriteStartElement("FullColor"); writeBasicCounterType(Counter.Type.FullColorCopierScan); xml.WriteEndElement(); xml.WriteStartElement("TwinMonoColor"); writeBasicCounterType(Counter.Type.TwinColorCopierScan); xml.WriteEndElement(); 
				xml.WriteEndElement();
				xml.WriteStartElement("NetScanCounter"); xml.WriteStartElement("Black"); writeBasicCounterType(Counter.Type.BlackNetworkScan); xml.WriteEndElement(); xml.WriteStartElement("FullColor"); writeBasicCounterType(Counter.Type.FullColorNetworkScan); xml.WriteEndElement();
				xml.WriteEndElement();
				xml.WriteStartElement("FaxCounter"); xml.WriteStartElement("Black"); writeBasicCounterType(Counter.Type.BlackFaxScan); xml.WriteEndElement(); 
				xml.WriteEndElement();
				xml.WriteEndElement();
				
				xml.WriteStartElement("Facsimile");
				xml.WriteStartElement("Transmission"); writeBasicCounterType(Counter.Type.BlackFaxTransmission); xml.WriteEndElement();
				xml.WriteStartElement("Reception"); writeBasicCounterType(Counter.Type.BlackFaxReception); xml.WriteEndElement();
				xml.WriteEndElement();
				
				xml.WriteStartElement("OCR");
				xml.WriteStartElement("OCRCounter"); writeOCRCountCounterType(Counter.Type.OCRCounter); xml.WriteEndElement();
				xml.WriteEndElement();
				
				xml.WriteEndElement();
			}

			// Quota is written even when counters are skipped. Color and Black quotas use the
			// default number format, while job quotas use two decimals.
			xml.WriteStartElement("Quota");
			// ToDictionary throws if a user has two quotas of the same type; any type that is not
			// present stays null after TryGetValue.
			var quotas = u.Quotas.ToDictionary(q => q.type);
			Quota fullColorQuota, blackQuota, printQuota, copyQuota;
			quotas.TryGetValue(Quota.Type.Color, out fullColorQuota);
			quotas.TryGetValue(Quota.Type.Black, out blackQuota);
			quotas.TryGetValue(Quota.Type.PrintJob, out printQuota);
			quotas.TryGetValue(Quota.Type.Job, out copyQuota);

			if (fullColorQuota != null)
			{
				xml.WriteElementString("fullColorRemainingQuantity", fullColorQuota.current.ToString(System.Globalization.CultureInfo.InvariantCulture));
			}

			if (fullColorQuota != null)
			{
				xml.WriteElementString("fullColorDefaultQuantity", fullColorQuota.dflt.ToString(System.Globalization.CultureInfo.InvariantCulture));
			}

			// Enabled is 1 only when the quota exists and quotaSetting is true; a missing quota
			// writes 0 and omits the quantity elements above.
			xml.WriteElementString("fullColorQuotaEnabled", ((fullColorQuota != null && fullColorQuota.quotaSetting) ? 1 : 0).ToString());

			if (blackQuota != null)
			{
				xml.WriteElementString("blackRemainingQuantity", blackQuota.current.ToString(System.Globalization.CultureInfo.InvariantCulture));
			}

			if (blackQuota != null)
			{
				xml.WriteElementString("blackDefaultQuantity", blackQuota.dflt.ToString(System.Globalization.CultureInfo.InvariantCulture));
			}

			xml.WriteElementString("blackQuotaEnabled", ((blackQuota != null && blackQuota.quotaSetting) ? 1 : 0).ToString());

			// The printJob and job element sets are always written with the same values. A
			// PrintJob quota is used unless an enabled Job quota exists, in which case the Job
			// quota wins. With only a Job quota, that quota is used; with neither, zeros are
			// written.
			if (printQuota != null)
			{
				// Example: PrintJob current 3 and an enabled Job quota with current 7.5 write 7.50
				// to both printJobRemainingQuantity and jobRemainingQuantity.
				if (copyQuota != null && copyQuota.quotaSetting)
				{
					xml.WriteElementString("printJobRemainingQuantity", copyQuota.current.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture));
					xml.WriteElementString("printJobDefaultQuantity", copyQuota.dflt.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture));
					xml.WriteElementString("printJobQuotaEnabled", (copyQuota.quotaSetting ? 1 : 0).ToString());

					xml.WriteElementString("jobRemainingQuantity", copyQuota.current.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture));
					xml.WriteElementString("jobDefaultQuantity", copyQuota.dflt.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture));
					xml.WriteElementString("jobQuotaEnabled", (copyQuota.quotaSetting ? 1 : 0).ToString());
				}
				else
				{
					xml.WriteElementString("printJobRemainingQuantity", printQuota.current.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture));
					xml.WriteElementString("printJobDefaultQuantity", printQuota.dflt.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture));
					xml.WriteElementString("printJobQuotaEnabled", (printQuota.quotaSetting ? 1 : 0).ToString());

					xml.WriteElementString("jobRemainingQuantity", printQuota.current.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture));
					xml.WriteElementString("jobDefaultQuantity", printQuota.dflt.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture));
					xml.WriteElementString("jobQuotaEnabled", (printQuota.quotaSetting ? 1 : 0).ToString());
				}
			}
			else if (copyQuota != null)
			{
				xml.WriteElementString("printJobRemainingQuantity", copyQuota.current.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture));
				xml.WriteElementString("printJobDefaultQuantity", copyQuota.dflt.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture));
				xml.WriteElementString("printJobQuotaEnabled", (copyQuota.quotaSetting ? 1 : 0).ToString());

				xml.WriteElementString("jobRemainingQuantity", copyQuota.current.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture));
				xml.WriteElementString("jobDefaultQuantity", copyQuota.dflt.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture));
				xml.WriteElementString("jobQuotaEnabled", (copyQuota.quotaSetting ? 1 : 0).ToString());
			}
			else
			{
				xml.WriteElementString("printJobRemainingQuantity", "0.00");
				xml.WriteElementString("printJobDefaultQuantity", "0.00");
				xml.WriteElementString("printJobQuotaEnabled", "0");

				xml.WriteElementString("jobRemainingQuantity", "0.00");
				xml.WriteElementString("jobDefaultQuantity", "0.00");
				xml.WriteElementString("jobQuotaEnabled", "0");
			}

			xml.WriteEndElement();

			xml.WriteEndElement();
		}

/*
 All passwords that are in the old #xx#1#...#1# OR
 All '%d%........=%d%' 
 style, are converted as is.
 Other will be SHA256 + B64 encoded.
 */
		static readonly Regex[] _pwdHashedRegex = new[]
		{
			new Regex("^\\#(01|02|10|11|20|21)#[A-F0-9]+\\#\\1\\#$"),
			new Regex(@"^%\d%[a-zA-Z0-9/+]{1,50}=%\d%$"),
			new Regex("^%[A-F0-9]+%$")
		};

		static readonly SHA256Managed _sha256Hasher = new SHA256Managed();
		static readonly UTF8Encoding _utf8Encoder = new UTF8Encoding();

		/// <summary>
		/// Returns an empty string for null or blank input. A value matching any of the
		/// encoded-form patterns is returned unchanged; anything else is hashed.
		/// </summary>
		string XformPassword(string pwd)
		{
			if (string.IsNullOrWhiteSpace(pwd))
			{
				return "";
			}

			// True when at least one pattern matches; the patterns are anchored with ^ and $, so
			// the whole string must match.
			bool alreadyHashed = _pwdHashedRegex.Count(regex => regex.IsMatch(pwd)) > 0;

			Func<string, string> pwd2wrappedHash = s =>
				{
					// Hashes the UTF-8 bytes of the text with the shared SHA-256 instance, giving
					// 32 bytes.
					byte[] hashBytes = _sha256Hasher.ComputeHash(_utf8Encoder.GetBytes(s));

					// 32 bytes give 44 Base64 characters ending in one "=". The result,
					// "%3%…=%3%", itself matches the second pattern, so passing it through again
					// returns it unchanged.
					return new StringBuilder("%3%").Append(Convert.ToBase64String(hashBytes)).Append("%3%").ToString();
				};

			return alreadyHashed ? pwd : pwd2wrappedHash(pwd);
		}

		/// <summary>
		/// Writes one user element named by _defaultGroupRole, holding an Information child.
		/// Accounting and the authentication fields are written inside Information, after the
		/// department.
		/// </summary>
		void WriteUser(XmlWriter xml, IUser u)
		{
			// Turns a culture name into the output form. Example: "en-US" becomes "en_US", and
			// both Norwegian variants "nb-NO" and "nn-NO" become "no_NO".
			Func<System.Globalization.CultureInfo, string> extractCI = c => c.Name
				.Replace("nb-NO", "no-NO")
				.Replace("nn-NO", "no-NO")
				.Replace('-', '_');

			Func<string, string> xformPassword = p => XformPassword(p);

			// Example: an enum value named Qwerty would be written as "QWERTY".
			Func<eKeyboardType, string> extractKeyboard = k => k.ToString().ToUpper();
			// Any auth type other than Local is written as "EXTERNAL".
			Func<eUserAuthType, string> extractAuthType = a => a == eUserAuthType.Local ? "LOCAL" : "EXTERNAL";

			xml.WriteStartElement(_defaultGroupRole);
			xml.WriteAttributeString("ID", u.Id.ToString());
			xml.WriteStartElement("Information");
			xml.WriteElementString("Name", u.Name);
			if (u.CardId != null)
			{
				xml.WriteElementString("CardID", u.CardId);
			}
			// The user must be a ReadOnlyUser: for any other type, the as-cast yields null and
			// reading Password throws.
			xml.WriteElementString("Passwd", xformPassword((u as Data.Implementation.ReadOnly.ReadOnlyUser).Password));
			if (u.PinCode != null)
			{
				xml.WriteElementString("PIN", u.PinCode);
			}
			if (u.Domain != null)
			{
				xml.WriteElementString("Domain", u.Domain);
			}
			xml.WriteElementString("CopierLanguage", extractCI(u.PanelLanguage));
			// None suppresses the UserKeyBoard element entirely.
			if (u.PanelKeyboard != eKeyboardType.None)
			{
				xml.WriteElementString("UserKeyBoard", extractKeyboard(u.PanelKeyboard));
			}

			IRole[] roles = u.Roles.ToArray();
			if (roles.Length > 0)
			{
				xml.WriteStartElement("Roles");
				foreach (var r in roles)
				{
					xml.WriteElementString("Role", r.Name);
				}
				xml.WriteEndElement();
			}

			IGroup[] groups = u.Groups.ToArray();
			if (groups.Length > 0)
			{
				xml.WriteStartElement("Groups");
				foreach (var g in groups)
				{
					xml.WriteElementString("Group", g.Name);
				}
				xml.WriteEndElement();
			}

			// Keeps only department strings that parse as positive integers, such as "12" or
			// "007", and drops values like "0", "-3" or "abc". The string is written as given, not
			// as the parsed number.
			string[] departmentIds = u.Departments.Where(d => { int depId; return int.TryParse(d, out depId) && depId > 0; }).ToArray();
			if (departmentIds.Length > 0)
			{
				xml.WriteStartElement("Departments");
				// Take(1) writes only the first valid department, even when the user has several.
				foreach (var d in departmentIds.Take(1))
				{
					xml.WriteStartElement("Department");
					xml.WriteElementString("DepartmentID", d);
					xml.WriteEndElement();
				}
				xml.WriteEndElement();
			}

			WriteAccounting(xml, u);

			xml.WriteElementString("AuthenticationMethod", extractAuthType(u.AuthenticaionType));
			xml.WriteElementString("LdapServerName", u.LdapServerName);
			xml.WriteElementString("OneTimeUser", u.OneTimeUser ? "1" : "0");
			xml.WriteElementString("emailAddress", u.EmailAddress);
			xml.WriteElementString("homeDirectory", u.HomeDirectory);
			xml.WriteElementString("userSoftKeyboardDisplay", u.SoftDisplayKeyboard ? "true" : "false");

			xml.WriteEndElement();
			xml.WriteEndElement();
		}

		/// <summary>
		/// Writes one role element. The ID attribute is written only for built-in roles or Id 0,
		/// and the Permissions list is written for every role except Id 0.
		/// </summary>
		private void WriteRole(XmlWriter xml, IRole r)
		{
			Func<Permission, string> extractPermission = p => _permission2string[p];

			Permission[] permissions = r.Permissions.ToArray();

			xml.WriteStartElement("Role");
			if (r.IsBuiltIn || r.Id == 0)
			{
				xml.WriteAttributeString("ID", r.Id.ToString());
			}
			xml.WriteStartElement("Information");
			xml.WriteElementString("Name", r.Name);
			if (r.Id != 0)
			{ // can't handle builtin static roles
				xml.WriteStartElement("Permissions");
				foreach (var p in permissions)
				{
					xml.WriteStartElement("Permission");
					xml.WriteString(extractPermission(p));
					xml.WriteEndElement();
				}
				xml.WriteEndElement();
			}

			xml.WriteEndElement();
			xml.WriteEndElement();
		}

		/// <summary>
		/// Writes one group element. The ID attribute is written only for built-in groups, and a
		/// group with no roles is written with the single role "User".
		/// </summary>
		private void WriteGroup(XmlWriter xml, IGroup g)
		{
			xml.WriteStartElement("Group");
			if (g.IsBuiltIn)
			{
				xml.WriteAttributeString("ID", g.Id.ToString());
			}

			xml.WriteStartElement("Information");
			xml.WriteElementString("Name", g.Name);
			xml.WriteStartElement("Roles");
			IRole[] roles = g.Roles.ToArray();
			if (roles.Length > 0)
			{
				foreach (var r in g.Roles)
				{
					xml.WriteElementString("Role", r.Name);
				}
			}
			else
			{
				xml.WriteElementString("Role", _defaultGroupRole);
			}
			xml.WriteEndElement();

			xml.WriteEndElement();
			xml.WriteEndElement();
		}
		
		/// <summary>
		/// Creates or overwrites dest and writes the whole document. Progress is reported as
		/// finished only after both the writer and the file are disposed.
		/// </summary>
		public void Write(FileInfo dest, ProgressReport progress = null)
		{
			using (ExportStream f = new ExportStream(dest.FullName, FileMode.Create))
			{
				using (XmlWriter xml = XmlWriter.Create(f, new XmlWriterSettings() { Indent = true, IndentChars = "\t" }))
				{
					xml.WriteStartDocument();
					// The root uses the UserManagement namespace, and an xsi prefix is declared on
					// it for schema-instance attributes.
					xml.WriteStartElement("ExportImportCombinedInfo", Data.Implementation.NS.UserManagement);
					xml.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");

					WritePreamble(xml, ROMVersion);
					xml.WriteStartElement("RBACManager");
					// Roles is opened here because roles are the first phase; the later sections
					// are opened by the phase callback as Xform moves on.
					xml.WriteStartElement("Roles");

					_project.Xform<object>(null,
						(u, o) => WriteUser(xml, u),
						(g, o) => WriteGroup(xml, g),
						(r, o) =>
							{
								// Built-in roles are skipped unless the role is named "Guest", so
								// only custom roles and Guest are exported.
								if (r.Name == "Guest" || r.IsBuiltIn == false) // include ad-hoc and Guest for V4 
								{
									WriteRole(xml, r);
								}
							},
						(a, b) =>
							{
								// phases: 2 = roles, 1 = groups, 0 = users
								if (a == 2 && b == 1)
								{ // roles done, groups next
									xml.WriteEndElement(); // Roles
									xml.WriteEndElement(); // RBACManager

									xml.WriteStartElement("GroupManager");
									xml.WriteStartElement("Groups");
								}
								else if (a == 1 && b == 0)
								{ // groups done, users next
									xml.WriteEndElement(); // Groups
									xml.WriteEndElement(); // GroupManager

									xml.WriteStartElement("UserManager");
									xml.WriteStartElement("Users");
								}
							},
							new[] { 2, 1, 0 }, // write phase order
							progress, false);

					// These three closes rely on the users phase being the last one, leaving
					// Users, UserManager and the root open at this point.
					xml.WriteEndElement(); // Users
					xml.WriteEndElement(); // UserManager
					xml.WriteEndElement(); // ExportImportCombinedInfo

					xml.WriteEndDocument();
				}
			}
			// Reports 100 of 100 after the file is closed, so completion is signalled only once
			// the output is fully written.
			Data.Utils.Progress.Report(progress, 100, 100);
		}
	}
}

/*
 * Serializes a project's roles, groups and users into one indented XML file. Write opens the root
 * element and a SystemInformation preamble, then hands control to the project's Xform, which calls
 * WriteRole, WriteGroup or WriteUser for each entity and a transition callback between levels.
 * Because that callback closes one section and opens the next, the open-element stack is split
 * between Write and the callback. Each user carries an AccountingProperty from WriteAccounting,
 * which groups the user's counters by type and page size using the static size tables, followed by
 * a Quota block. Passwords that match none of the recognised hashed forms are SHA-256 hashed
 * before output.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using MidaTra.RoleManagerTool.Data;
using MidaTra.RoleManagerTool.Data.Extensions;
using MidaTra.RoleManagerTool.Data.Implementation.ReadOnly;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using PageSize = MidaTra.RoleManagerTool.Data.Counter.PageSize;

namespace MidaTra.RoleManagerTool.BusinessLayer.Implementation.Export
{
	class CombinedExportWriterV2
	{
		/// <summary>
		/// Written verbatim as the ROMVersion element of the SystemInformation preamble.
		/// </summary>
		private const string ROMVersion = "T130SY0W0040";
		/// <summary>
		/// Serves two purposes: it is the element name of every user entry and the role name a
		/// group gets when it has no roles.
		/// </summary>
		private const string _defaultGroupRole = "User";
		private IProject _project;
		/// <summary>
		/// When false, WriteAccounting skips the Counters block but still writes Quota.
		/// </summary>
		private bool _exportCounters = true;

		public CombinedExportWriterV2(IProject project, bool exportCounters)
		{
			this._project = project;
			this._exportCounters = exportCounters;
		}

		/// <summary>
		/// Builds the whole export in one pass. The sections come out in the order Roles, Groups,
		/// Users because of the level array passed to Xform.
		/// </summary>
		public void Write(FileInfo dest, ProgressReport progress = null)
		{
			// FileMode.Create overwrites an existing file at dest, so a failed export leaves a
			// truncated file rather than the old one.
			using (var stream = new FileStream(dest.FullName, FileMode.Create))
			using (var xml = XmlWriter.Create(stream,
												new XmlWriterSettings
												{
													Indent = true,
													IndentChars = "\t"
												}
								)
				)
			{
				xml.WriteStartDocument();
				xml.WriteStartElement("ExportImportCombinedInfo", "http://www.vendor.example/e-STUDIO/UserManagement");
				// Declares the xsi prefix on the root element so that child elements may use
				// schema-instance attributes.
				xml.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");

				WritePreamble(xml, ROMVersion);
				
				xml.WriteStartElement("RBACManager");
				{
					xml.WriteStartElement("Roles");
					{
						// The first argument is null and each callback ignores its second
						// parameter, so Xform only drives iteration here and threads no state.
						this._project.Xform<object>(
														null,
														(u, unused) => WriteUser(xml, u),
														(g, unused) => WriteGroup(xml, g),
														(r, unused) => { if (!r.IsBuiltIn) { WriteRole(xml, r); } },
														(a, b) =>
														{
															// Called when Xform moves from one level to the
															// next. The Role-to-Principal step closes Roles and
															// RBACManager and opens GroupManager/Groups. The
															// Principal-to-UserOnly step closes those and opens
															// UserManager/Users.
															if (a == (int)ExportImportLevel.Role && b == (int)ExportImportLevel.Principal)
															{
																xml.WriteEndElement(); // end Roles
																xml.WriteEndElement(); // end RBACManager

																xml.WriteStartElement("GroupManager");
																{
																	xml.WriteStartElement("Groups");
																}
															}
															else if (a == (int)ExportImportLevel.Principal && b == (int)ExportImportLevel.UserOnly)
															{
																xml.WriteEndElement(); // end Groups
																xml.WriteEndElement(); // end GroupManager

																xml.WriteStartElement("UserManager");
																{
																	xml.WriteStartElement("Users");
																}
															}
														},
														new int[] {
															(int)ExportImportLevel.Role,
															(int)ExportImportLevel.Principal,
															(int)ExportImportLevel.UserOnly
														},
														progress,
														false);
						// These closing calls assume both transitions fired. If Xform skipped one,
						// the closes would pair with the wrong open elements and the document
						// would be malformed.
						xml.WriteEndElement(); // end Users
					}
					xml.WriteEndElement(); // end UserManager
				}
				xml.WriteEndElement(); // end ExportImportCombinedInfo

				xml.WriteEndDocument();
			}
			// Reported after the using blocks end, so 100% means the file has been flushed and
			// closed.
			Data.Utils.Progress.Report(progress, 100, 100);
		}

		private void WritePreamble(XmlWriter xml, string romVersion)
		{
			xml.WriteStartElement("SystemInformation");
			xml.WriteElementString("ROMVersion", romVersion);
			xml.WriteEndElement();
		}

		/// <summary>
		/// Writes AccountingProperty with optional Counters and an always-present Quota. All
		/// counter writers are local lambdas that share the lookups built from this user's
		/// counters.
		/// </summary>
		private void WriteAccounting(XmlWriter xml, IUser u)
		{
			// Collects the counters into a set. The type and size lookups both draw from this one
			// set, so intersecting them yields the counters that match both a type and a size.
			var counters = Utilities.ToHashSet(u.Counters, false);
			xml.WriteStartElement("AccountingProperty");
			if (this._exportCounters && counters.Count > 0)
			{
				xml.WriteStartElement("Counters");

				// Two indexes over the same counters. A counter lands in exactly one type bucket
				// and one size bucket.
				var countersPerType = counters.GroupBy(c => c.type).ToDictionary(g => g.Key, g => g.Select(c => c));
				var countersPerSize = counters.GroupBy(c => c.pageSize).ToDictionary(g => g.Key, g => g.Select(c => c));

				// Lookups return an empty array for a missing key, so the later Sum, Intersect and
				// Where calls never see null.
				Func<Counter.Type, IEnumerable<Counter>> locateByType = t => { IEnumerable<Counter> result = null; countersPerType.TryGetValue(t, out result); return result ?? new Counter[0]; };

				Func<Counter.PageSize, IEnumerable<Counter>> locateBySize = ps => { IEnumerable<Counter> result = null; countersPerSize.TryGetValue(ps, out result); return result ?? new Counter[0]; };
				Func<IEnumerable<Counter.PageSize>, IEnumerable<Counter>> locateBySizes = pss => pss.SelectMany(ps => locateBySize(ps));

				// Sums each sequence's values and writes largeCount before smallCount. For
				// example, small A4=10 plus SingleSmall=2 gives smallCount 12.
				Action<IEnumerable<Counter>, IEnumerable<Counter>> writeSmallLargeCounterType = (se, le) =>
				{
					var smallCount = se.Sum(c => c.value);
					var largeCount = le.Sum(c => c.value);
					xml.WriteElementString("largeCount", largeCount.ToString());
					xml.WriteElementString("smallCount", smallCount.ToString());
				};
				
				// 1, 2, 4, N-in-1 paper count
				Action<IEnumerable<Counter>> writeEcoPrintDetailsType = (ec) =>
				{
					// Each N-in-1 group takes only the first matching counter's value, or a new
					// Counter when none matches. Callers pass counters already narrowed to one
					// single/duplex and one small/large set, so each group has at most one size.
					var oneIn1 = ec.Where(c => _pageSizes_1in1.Contains(c.pageSize)).DefaultIfEmpty(new Counter());
					var twoIn1 = ec.Where(c => _pageSizes_2in1.Contains(c.pageSize)).DefaultIfEmpty(new Counter());
					var fourIn1 = ec.Where(c => _pageSizes_4in1.Contains(c.pageSize)).DefaultIfEmpty(new Counter());
					var nIn1 = ec.Where(c => _pageSizes_Nin1.Contains(c.pageSize)).DefaultIfEmpty(new Counter());
					xml.WriteElementString("OneIn1", oneIn1.First().value.ToString());
					xml.WriteElementString("TwoIn1", twoIn1.First().value.ToString());
					xml.WriteElementString("FourIn1", fourIn1.First().value.ToString());
					xml.WriteElementString("NIn1", nIn1.First().value.ToString());
				};

				// Gives export names to sizes whose enum names are not written as-is. Every other
				// size writes its enum name, so A4 becomes "A4".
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
						case PageSize.ENVELOPE_Large: return "EnvelopeLarge";
						default: return ps.ToString();
					}
				};

				// Writes smallCount/largeCount for one counter type, then one paperCount per size
				// in the final set, ordered by PageSize value.
				Action<Counter.Type> writeBasicCounterType = t =>
				{
					// These sequences are lazy. They are evaluated only inside
					// writeSmallLargeCounterType, after the aggregation loop below.
					var sc = _smallCounterSizes.SelectMany(ps => locateByType(t).Intersect(locateBySize(ps)));
					var lc = _largeCounterSizes.SelectMany(ps => locateByType(t).Intersect(locateBySize(ps)));
					IEnumerable<Counter> allForType = locateByType(t).OrderBy(c => c.pageSize);
					// ToDictionary throws if two counters of this type share a page size, so the
					// set must hold at most one counter per type and size.
					var dict = allForType.ToDictionary(c => c.pageSize);
					PageSize aggregateSize; Counter aggregate;
					// For each counter whose size maps to an aggregate size, its value is added to
					// the aggregate's counter, which is created at zero if absent. Its own size is
					// then removed from dict. Example: S=3 mapped to A=5 leaves A=8.
					foreach (var counter in allForType)
					{
						aggregateSize = 0;
						if (_aggregateCounterSizes.TryGetValue(counter.pageSize, out aggregateSize))
						{
							aggregate = null;
							if (!dict.TryGetValue(aggregateSize, out aggregate))
							{
								dict.Add(aggregateSize, aggregate = new Counter { pageSize = aggregateSize, type = t, value = 0 });
							}
							aggregate.value += counter.value;
							dict.Remove(counter.pageSize);
						}
					}

					// Keeps the counters that were not folded, appends the aggregate counters
					// newly created in dict, and drops every size outside _finalSetCounterSizes.
					allForType = allForType.Where(c => !_aggregateCounterSizes.ContainsKey(c.pageSize))
											.Concat(dict.Values.Except(allForType))
											.Where(c => _finalSetCounterSizes.Contains(c.pageSize));
					// Totals are written before the paperCount list, so small and large sums
					// include sizes that get no paperCount of their own.
					writeSmallLargeCounterType(sc, lc);
					var ac = allForType.ToList();
					// A type with no listed sizes still produces one paperCount, Undefined with
					// value 0.
					if (ac.Count == 0)
					{
						ac.Add(new Counter { pageSize = PageSize.UNDEFINED, type = t, value = 0 });
					}
					foreach (var c in ac)
					{
						xml.WriteStartElement("paperCount");
						xml.WriteAttributeString("paperSize", mapCounterPageSize(c.pageSize));
						xml.WriteValue(c.value);
						xml.WriteEndElement();
					}
				};

				// The basic counters of bt come first, then an EcoCount block from type et. Single
				// and Duplex each split into Large and Small, and each of those writes OneIn1,
				// TwoIn1, FourIn1 and NIn1.
				Action<Counter.Type, Counter.Type> writeEcoCounterType = (bt, et) =>
				{
					writeBasicCounterType(bt);
					xml.WriteStartElement("EcoCount");

					xml.WriteStartElement("Single");
					{
						xml.WriteStartElement("Large");
						// Intersecting a side set with a size set leaves four sizes, one from each
						// N-in-1 set. Single with Large gives SingleLarge and the Single 2-, 4-
						// and N-in-1 Large sizes.
						var ps = _pageSizes_Single.Intersect(_pageSizes_Large);
						var ec = locateByType(et).Intersect(locateBySizes(ps));
						writeEcoPrintDetailsType(ec);
						xml.WriteEndElement(); //end Large

						xml.WriteStartElement("Small");
						var ps1 = _pageSizes_Single.Intersect(_pageSizes_Small);
						var ec1 = locateByType(et).Intersect(locateBySizes(ps1));
						writeEcoPrintDetailsType(ec1);
						xml.WriteEndElement(); //end Small
					}
					xml.WriteEndElement(); //end Single

					xml.WriteStartElement("Duplex");
					{
						xml.WriteStartElement("Large");
						var ps = _pageSizes_Duplex.Intersect(_pageSizes_Large);
						var ec = locateByType(et).Intersect(locateBySizes(ps));
						writeEcoPrintDetailsType(ec);
						xml.WriteEndElement(); //end Large

						xml.WriteStartElement("Small");
						var ps1 = _pageSizes_Duplex.Intersect(_pageSizes_Small);
						var ec1 = locateByType(et).Intersect(locateBySizes(ps1));
						writeEcoPrintDetailsType(ec1);
						xml.WriteEndElement(); //end Small
					}
					xml.WriteEndElement(); //end Duplex

					xml.WriteEndElement(); // end EcoCount
				};

				// Copy, print and fax print counters carry EcoCount. List counters below write
				// only the basic counts.
				xml.WriteStartElement("Printer");
				{
					{
						xml.WriteStartElement("CopyCounter");
						{
							xml.WriteStartElement("Black");
							writeEcoCounterType(Counter.Type.BlackCopier, Counter.Type.EcoCopyBlack);
							xml.WriteEndElement(); // end Black
						}
						{
							xml.WriteStartElement("FullColor");
							writeEcoCounterType(Counter.Type.FullColorCopier, Counter.Type.EcoCopyFullColor);
							xml.WriteEndElement(); // end FullColor
						}
						{
							xml.WriteStartElement("TwinMonoColor");
							writeEcoCounterType(Counter.Type.TwinColorCopier, Counter.Type.EcoCopyTwoColor);
							xml.WriteEndElement(); // end TwinMonoColor
						}
						{
							xml.WriteStartElement("Erasable");
							writeEcoCounterType(Counter.Type.ErasableCopier, Counter.Type.EcoCopyErasable);
							xml.WriteEndElement(); // end Erasable
						}
						xml.WriteEndElement(); // end CopyCounter
					}

					{
						// Child order here is Black, Erasable, FullColor, TwinMonoColor, not the
						// CopyCounter order. Output order follows these calls exactly.
						xml.WriteStartElement("PrintCounter");
						{
							xml.WriteStartElement("Black");
							writeEcoCounterType(Counter.Type.BlackPrinter, Counter.Type.EcoPrinterBlackPrint);
							xml.WriteEndElement(); // end Black
						}
						{
							xml.WriteStartElement("Erasable");
							writeEcoCounterType(Counter.Type.ErasablePrinter, Counter.Type.EcoPrinterErasable);
							xml.WriteEndElement(); // end Erasable
						}
						{
							xml.WriteStartElement("FullColor");
							writeEcoCounterType(Counter.Type.FullColorPrinter, Counter.Type.EcoPrinterFullColorPrint);
							xml.WriteEndElement(); // end FullColor
						}
						{
							xml.WriteStartElement("TwinMonoColor");
							writeEcoCounterType(Counter.Type.TwinColorPrinter, Counter.Type.EcoPrinterTwoColorPrint);
							xml.WriteEndElement(); // end TwinMonoColor
						}
						xml.WriteEndElement(); // end PrintCounter
					}

					{
						xml.WriteStartElement("FaxCounter");
						{
							xml.WriteStartElement("Black");
							writeEcoCounterType(Counter.Type.BlackFaxPrint, Counter.Type.EcoFax);
							xml.WriteEndElement(); // end Black
						}
						{
							xml.WriteStartElement("Erasable");
							writeEcoCounterType(Counter.Type.ErasableFaxPrint, Counter.Type.EcoFaxErasable);
							xml.WriteEndElement(); // end Erasable
						}
						xml.WriteEndElement(); // end FaxCounter
					}

					{
						xml.WriteStartElement("ListCounter");
						{
							xml.WriteStartElement("Black");
							writeBasicCounterType(Counter.Type.BlackList);
							xml.WriteEndElement(); // end Black
						}
						{
							xml.WriteStartElement("Erasable");
							writeBasicCounterType(Counter.Type.ErasableList);
							xml.WriteEndElement(); // end Erasable
						}
						xml.WriteEndElement(); // end ListCounter
					}
					xml.WriteEndElement(); // end Printer
				}

				// Scanner and Facsimile counters have no EcoCount breakdown.
				xml.WriteStartElement("Scanner");
				{

					xml.WriteStartElement("CopyCounter");
					{
						xml.WriteStartElement("Black");
						writeBasicCounterType(Counter.Type.BlackCopierScan);
						xml.WriteEndElement(); // end Black
					}
					{
						xml.WriteStartElement("FullColor");
						writeBasicCounterType(Counter.Type.FullColorCopierScan);
						xml.WriteEndElement(); // end FullColor
					}
					{
						xml.WriteStartElement("TwinMonoColor");
						writeBasicCounterType(Counter.Type.TwinColorCopierScan);
						xml.WriteEndElement(); // end TwinMonoColor
					}
					xml.WriteEndElement(); // end CopyCounter

					xml.WriteStartElement("NetScanCounter");
					{
						xml.WriteStartElement("Black");
						writeBasicCounterType(Counter.Type.BlackNetworkScan);
						xml.WriteEndElement(); // end Black
					}
					{
						xml.WriteStartElement("FullColor");
						writeBasicCounterType(Counter.Type.FullColorNetworkScan);
						xml.WriteEndElement(); // end FullColor
					}
					xml.WriteEndElement(); // end NetScanCounter

					xml.WriteStartElement("FaxCounter");
					{
						xml.WriteStartElement("Black");
						writeBasicCounterType(Counter.Type.BlackFaxScan);
						xml.WriteEndElement(); // end Black
					}
					xml.WriteEndElement(); // end FaxCounter

					xml.WriteEndElement(); // end Scanner
				}
				xml.WriteStartElement("Facsimile");
				{
					{
						xml.WriteStartElement("Transmission");
						writeBasicCounterType(Counter.Type.BlackFaxTransmission);
						xml.WriteEndElement(); // end Transmission
					}
					{
						xml.WriteStartElement("Reception");
						writeBasicCounterType(Counter.Type.BlackFaxReception);
						xml.WriteEndElement(); // end Reception
					}
					xml.WriteEndElement(); // end Facsimile
				}
				xml.WriteEndElement(); // end Counters
			}

			xml.WriteStartElement("Quota");
			{
				// ToDictionary throws if a user has two quotas of the same type.
				var quotaDictByType = u.Quotas.ToDictionary(q => q.type);
				Quota blackQuota, fullColorQuota, printJobQuota;
				quotaDictByType.TryGetValue(Data.Quota.Type.Color, out fullColorQuota);
				quotaDictByType.TryGetValue(Data.Quota.Type.Black, out blackQuota);
				quotaDictByType.TryGetValue(Data.Quota.Type.PrintJob, out printJobQuota);

				// Remaining and default quantities appear only for quotas the user has. They are
				// formatted with the invariant culture so decimal output does not depend on
				// machine settings.
				if (blackQuota != null) { xml.WriteElementString("blackRemainingQuantity", blackQuota.current.ToString(CultureInfo.InvariantCulture)); }
				if (blackQuota != null) { xml.WriteElementString("blackDefaultQuantity", blackQuota.dflt.ToString(CultureInfo.InvariantCulture)); }
				// The enabled flag is always written. It is "1" only when the quota exists and its
				// default is nonzero, so a Black quota with default 0 and current 5 writes both
				// quantities and flag "0".
				xml.WriteElementString("blackQuotaEnabled", (blackQuota != null && blackQuota.dflt != 0) ? "1" : "0");

				if (fullColorQuota != null) { xml.WriteElementString("fullColorRemainingQuantity", fullColorQuota.current.ToString(CultureInfo.InvariantCulture)); }
				if (fullColorQuota != null) { xml.WriteElementString("fullColorDefaultQuantity", fullColorQuota.dflt.ToString(CultureInfo.InvariantCulture)); }
				xml.WriteElementString("fullColorQuotaEnabled", (fullColorQuota != null && fullColorQuota.dflt != 0) ? "1" : "0");

				if (printJobQuota != null) { xml.WriteElementString("printJobRemainingQuantity", printJobQuota.current.ToString(CultureInfo.InvariantCulture)); }
				if (printJobQuota != null) { xml.WriteElementString("printJobDefaultQuantity", printJobQuota.dflt.ToString(CultureInfo.InvariantCulture)); }
				xml.WriteElementString("printJobQuotaEnabled", (printJobQuota != null && printJobQuota.dflt != 0) ? "1" : "0");
			}
			xml.WriteEndElement(); // end Quota

			xml.WriteEndElement(); // end AccountingProperty
		}

		static readonly IEnumerable<Counter.PageSize> _allCounterSizes = Enum.GetValues(typeof(PageSize)).Cast<PageSize>().Except(new[] { default(PageSize) });
		/// <summary>
		/// Sizes summed into smallCount. A size in neither this list nor the large list is counted
		/// in neither total.
		/// </summary>
		static readonly IEnumerable<Counter.PageSize> _smallCounterSizes = new[]{
																							 PageSize.CUSTOM_Small,
																							 PageSize.Envelope,
																							 PageSize.SingleSmall,
																							 PageSize.Single_2in1Small,
																							 PageSize.Single_4in1Small,
																							 PageSize.Single_Nin1Small,
																							 PageSize.DuplexSmall,
																							 PageSize.Duplex_2in1Small,
																							 PageSize.Duplex_4in1Small,
																							 PageSize.Duplex_Nin1Small,
																							 PageSize.A6,
																							 PageSize.A5,
																							 PageSize.B5,
																							 PageSize.ST,
																							 PageSize.K16,
																							 PageSize.LT,
																							 PageSize.A4,
																							 PageSize.SQ85,
																						};
		/// <summary>
		/// Sizes summed into largeCount. Undefined counts as large.
		/// </summary>
		static readonly IEnumerable<Counter.PageSize> _largeCounterSizes = new[]{
																							 PageSize.CUSTOM_Large,
																							 PageSize.Large,
																							 PageSize.SingleLarge,
																							 PageSize.Single_2in1Large,
																							 PageSize.Single_4in1Large,
																							 PageSize.Single_Nin1Large,
																							 PageSize.DuplexLarge,
																							 PageSize.Duplex_2in1Large,
																							 PageSize.Duplex_4in1Large,
																							 PageSize.Duplex_Nin1Large,
																							 PageSize.A3,
																							 PageSize.B4,
																							 PageSize.FOLIO,
																							 PageSize.LG,
																							 PageSize.LG13,
																							 PageSize._13X19,
																							 PageSize.LD,
																							 PageSize.K8,
																							 PageSize.LONGA,
																							 PageSize.LONGB,
																							 PageSize.SRA3,
																							 PageSize.COMP,
																							 PageSize.UNDEFINED,
																							 PageSize.WIDE,
																							 PageSize.ENVELOPE_Large
																						};
		/// <summary>
		/// Maps a page size to the size its value is folded into by writeBasicCounterType. Keys
		/// missing here are written under their own size.
		/// </summary>
		static readonly Dictionary<Counter.PageSize, Counter.PageSize> _aggregateCounterSizes =
			new Dictionary<PageSize, PageSize>();

		/// <summary>
		/// Only these sizes get their own paperCount element. Eco sizes and Envelope are
		/// absent, so they appear only in the small/large totals and EcoCount.
		/// </summary>
		static readonly HashSet<Counter.PageSize> _finalSetCounterSizes = new HashSet<PageSize>
																			{
																				PageSize.A3,
																				PageSize.A4,
																				PageSize.A5,
																				PageSize.A6,
																				PageSize.B4,
																				PageSize.B5,
																				PageSize.LD,
																				PageSize.K8,
																				PageSize.K16,
																				PageSize.LG,
																				PageSize.FOLIO,
																				PageSize.LT,
																				PageSize.COMP,
																				PageSize.ST,
																				PageSize.LG13,
																				PageSize.SQ85,
																				PageSize.WIDE,
																				PageSize.SRA3,
																				PageSize._13X19,
																				PageSize.LONGA,
																				PageSize.LONGB,
																				PageSize.CUSTOM_Large,
																				PageSize.CUSTOM_Small,
																				PageSize.UNDEFINED,
																				PageSize.ENVELOPE_Large
																			};

		/// <summary>
		/// Eco size tables. Single/Duplex and Small/Large each split the sixteen eco sizes in two,
		/// and the four N-in-1 sets split them again. Any single-or-duplex and small-or-large pair
		/// selects exactly four sizes.
		/// </summary>
		static readonly HashSet<Counter.PageSize>
			_pageSizes_Single = Utilities.ToHashSet(new[]
											  {
												  PageSize.SingleLarge,
												  PageSize.SingleSmall,
												  PageSize.Single_2in1Large,
												  PageSize.Single_2in1Small,
												  PageSize.Single_4in1Large,
												  PageSize.Single_4in1Small,
												  PageSize.Single_Nin1Large,
												  PageSize.Single_Nin1Small
											  }, true),
			_pageSizes_Duplex = Utilities.ToHashSet(new[]
											  {
												  PageSize.DuplexLarge,
												  PageSize.DuplexSmall,
												  PageSize.Duplex_2in1Large,
												  PageSize.Duplex_2in1Small,
												  PageSize.Duplex_4in1Large,
												  PageSize.Duplex_4in1Small,
												  PageSize.Duplex_Nin1Large,
												  PageSize.Duplex_Nin1Small
											  }, true),
			_pageSizes_Small = Utilities.ToHashSet(new[]
											 {
												 PageSize.SingleSmall,
												 PageSize.DuplexSmall,
												 PageSize.Single_2in1Small,
												 PageSize.Duplex_2in1Small,
												 PageSize.Single_4in1Small,
												 PageSize.Duplex_4in1Small,
												 PageSize.Single_Nin1Small,
												 PageSize.Duplex_Nin1Small
											 }, true),
			_pageSizes_Large = Utilities.ToHashSet(new[]
											 {
												 PageSize.SingleLarge,
												 PageSize.DuplexLarge,
												 PageSize.Single_2in1Large,
												 PageSize.Duplex_2in1Large,
												 PageSize.Single_4in1Large,
												 PageSize.Duplex_4in1Large,
												 PageSize.Single_Nin1Large,
												 PageSize.Duplex_Nin1Large
											 }, true),
			_pageSizes_1in1 = Utilities.ToHashSet(new[]
											{
												PageSize.SingleLarge,
												PageSize.SingleSmall,
												PageSize.DuplexLarge,
												PageSize.DuplexSmall
											}, true),
			_pageSizes_2in1 = Utilities.ToHashSet(new[]
											{
												PageSize.Single_2in1Large,
												PageSize.Single_2in1Small,
												PageSize.Duplex_2in1Large,
												PageSize.Duplex_2in1Small
											}, true),
			_pageSizes_4in1 = Utilities.ToHashSet(new[]
											{
												PageSize.Single_4in1Large,
												PageSize.Single_4in1Small,
												PageSize.Duplex_4in1Large,
												PageSize.Duplex_4in1Small
											}, true),
			_pageSizes_Nin1 = Utilities.ToHashSet(new[]
											{
												PageSize.Single_Nin1Large,
												PageSize.Single_Nin1Small,
												PageSize.Duplex_Nin1Large,
												PageSize.Duplex_Nin1Small
											}, true);


		/// <summary>
		/// Writes one user entry with its Information and accounting data. It is called by Xform
		/// for each user.
		/// </summary>
		private void WriteUser(XmlWriter xml, IUser u)
		{
			// Uses the culture name with hyphens turned into underscores, and both Norwegian
			// variants merged. "en-US" becomes "en_US", and "nn-NO" becomes "no_NO".
			Func<CultureInfo, string> fLocaleFormat = c => c.Name.Replace("nb-NO", "no-NO").Replace("nn-NO", "no-NO").Replace('-', '_');

			Func<string, string> fXformPwd = p => XformPassword(p);
			Func<eKeyboardType, string> fXformKeyboardType = k => k.ToString().ToUpper();
			// Every auth type other than Local is exported as EXTERNAL.
			Func<eUserAuthType, string> fXformUserAuthType = a => a == eUserAuthType.Local ? "LOCAL" : "EXTERNAL";

			// Opens the element named by _defaultGroupRole, the same constant used as the group
			// fallback role.
			xml.WriteStartElement(_defaultGroupRole); // start User
			if (u.IsBuiltIn)
			{
				// Only built-in users carry an ID attribute. The others are identified by Name.
				xml.WriteAttributeString("ID", u.Id.ToString());
			}
			{
				xml.WriteStartElement("Information");
				xml.WriteElementString("Name", u.Name);
				// The cast gives null for any IUser that is not a ReadOnlyUser, so such a user
				// throws here. Only ReadOnlyUser instances may be exported.
				xml.WriteElementString("Passwd", fXformPwd((u as ReadOnlyUser).Password));
				if (u.Domain != null) { xml.WriteElementString("Domain", u.Domain); }

				// Keeps departments that parse as positive integers, and only the first of them is
				// written. ["0","abc","12","7"] writes just "12".
				var depts = u.Departments.Where(d => { int id; return int.TryParse(d, out id) && id > 0; }).ToArray();
				if (depts.Length > 0)
				{
					xml.WriteStartElement("Departments");
					{
						foreach (var deptId in depts.Take(1))
						{
							xml.WriteStartElement("Department");
							xml.WriteElementString("DepartmentID", deptId);
							xml.WriteEndElement();
						}
					}
					xml.WriteEndElement(); // end Departments
				}

				// Roles and Groups elements are omitted entirely when empty, unlike WriteGroup,
				// which always writes a role.
				var roles = u.Roles.ToArray();
				if (roles.Length > 0)
				{
					xml.WriteStartElement("Roles");
					foreach (var role in roles)
					{
						xml.WriteElementString("Role", role.Name);
					}
					xml.WriteEndElement(); //end Roles
				}

				var groups = u.Groups.ToArray();
				if (groups.Length > 0)
				{
					xml.WriteStartElement("Groups");
					foreach (var group in groups)
					{
						xml.WriteElementString("Group", group.Name);
					}
					xml.WriteEndElement(); //end Groups
				}

				xml.WriteElementString("CopierLanguage", fLocaleFormat(u.PanelLanguage));
				// A keyboard of None writes no element. Other values write their upper-cased enum
				// name.
				if (u.PanelKeyboard != eKeyboardType.None)
				{
					xml.WriteElementString("UserKeyBoard", fXformKeyboardType(u.PanelKeyboard));
				}
				if (u.CardId != null) { xml.WriteElementString("CardID", u.CardId); }
				if (u.PinCode != null) { xml.WriteElementString("PinCode", u.PinCode); }
				xml.WriteElementString("AuthenticationMethod", fXformUserAuthType(u.AuthenticaionType));

				// Accounting data sits inside Information, so it must be written before
				// Information is closed.
				WriteAccounting(xml, u);

				xml.WriteEndElement(); // end Information
				xml.WriteEndElement(); // end User
			}
		}

		/// <summary>
		/// A password matching any of these forms is passed through unchanged. The forms are
		/// #code#hex#code# with a repeated code from a fixed list, %digit%base64=%digit%, and
		/// %hex%.
		/// </summary>
		static readonly Regex[] _pwdHashedRegex = new[]{
																 new Regex(@"^\#(01|02|10|11|20|21)#[A-F0-9]+\#\1\#$"), // ggf hashed with predefined salt
																 new Regex(@"^%\d%[a-zA-Z0-9/+]{1,50}=%\d%$"),			// ggf hashed with random salt
																 new Regex(@"^\%[A-F0-9]+\%$")
															};
		static readonly SHA256Managed _sha256Hasher = new SHA256Managed();
		static readonly UTF8Encoding _utf8Encoder = new UTF8Encoding();

		/// <summary>
		/// Returns "" for null or whitespace, the input itself when it matches a hashed form, and
		/// otherwise "%3%" plus the Base64 SHA-256 of its UTF-8 bytes plus "%3%".
		/// </summary>
		private string XformPassword(string pwd)
		{
			if (string.IsNullOrWhiteSpace(pwd))
			{
				return "";
			}

			var isHashed = _pwdHashedRegex.Count(regex => regex.IsMatch(pwd)) > 0;

			Func<string, string> wrapPwd = s =>
											{
												var bytes = _sha256Hasher.ComputeHash(_utf8Encoder.GetBytes(s));
												// A SHA-256 digest is 32 bytes, which gives 44
												// Base64 characters ending in a single "=". The
												// result matches the second pattern, so transforming
												// it again leaves it unchanged.
												return new StringBuilder("%3%").Append(Convert.ToBase64String(bytes)).Append("%3%").ToString();
											};

			return !isHashed ? wrapPwd(pwd) : pwd;
		}

		/// <summary>
		/// Export names for permissions. p2s throws KeyNotFoundException for any permission missing
		/// from this map.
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
		/// Writes one role with its permission names. Write passes only non-built-in roles.
		/// </summary>
		private void WriteRole(XmlWriter xml, IRole r)
		{
			Func<Permission, string> p2s = p => _permission2string[p];

			var perms = r.Permissions.ToArray();

			xml.WriteStartElement("Role");
			if (r.IsBuiltIn)
			{
				xml.WriteAttributeString("ID", r.Id.ToString());
			}
			{
				xml.WriteStartElement("Information");
				{
					xml.WriteElementString("Name", r.Name);
					// Permissions is always written, even empty for a role with no permissions.
					xml.WriteStartElement("Permissions");
					{
						foreach (var permission in perms)
						{
							xml.WriteStartElement("Permission");
							xml.WriteString(p2s(permission));
							xml.WriteEndElement();
						}

					}
					xml.WriteEndElement(); //end Permissions
				}
				xml.WriteEndElement(); //end Information
			}
			xml.WriteEndElement(); //end Role
		}

		/// <summary>
		/// Writes one group with its role names, called by Xform for each group.
		/// </summary>
		private void WriteGroup(XmlWriter xml, IGroup g)
		{
			xml.WriteStartElement("Group");
			if (g.IsBuiltIn)
			{
				xml.WriteAttributeString("ID", g.Id.ToString());
			}
			{
				xml.WriteStartElement("Information");
				{
					xml.WriteElementString("Name", g.Name);
					xml.WriteStartElement("Roles");
					
					var roles = g.Roles.ToArray();
					// A group without roles is exported with the single role "User", so Roles is
					// never empty in a group entry.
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
					xml.WriteEndElement(); // end Roles
				}
				xml.WriteEndElement(); //end Information
			}
			xml.WriteEndElement(); //end Group
		}
	}
}

/*
 * Defines two small data classes, Quota and Counter, whose equality, hash and ordering come only
 * from their enum keys: Quota uses its Type, and Counter uses its Type and PageSize together. The
 * numeric fields (dflt, current, quotaSetting, value) never take part in these comparisons. A
 * HashSet or Dictionary therefore treats two objects with the same keys as one entry, and sorting
 * orders them by enum value.
 */
using System;

namespace MidaTra.RoleManagerTool.Data
{
    /// <summary>
    /// Two Quota objects with Type.Black but different current amounts are equal, so a hash set
    /// keeps only one of them.
    /// </summary>
    public class Quota : IEquatable<Quota>, IComparable<Quota>
    {
        /// <summary>
        /// Members take consecutive values from 0: None=0, Color=1, Black=2, PrintJob=3, Job=4.
        /// CompareTo sorts in this order, and GetHashCode returns these numbers directly, so Black
        /// hashes to 2.
        /// </summary>
        public enum Type { None = 0,
            Color, Black, PrintJob, Job,
        }

        public Type type;
        public double dflt;
        public double current;
        public bool quotaSetting;

        /// <summary>
        /// Reads other.type directly, so other must be non-null.
        /// </summary>
        public bool Equals(Quota other) { return type.Equals(other.type); }
        public override bool Equals(object obj) { return obj is Quota ? Equals ( obj as Quota ) : false; }
        public override int GetHashCode() { return ((int) type); }

        /// <summary>
        /// Orders by the underlying integer of the enum, which agrees with Equals: equal types
        /// compare as 0.
        /// </summary>
        public int CompareTo(Quota other) { return type < other.type ? -1 : type == other.type ? 0 : 1; }
    }
    public class Counter : IEquatable<Counter>, IComparable<Counter>
    {
        /// <summary>
        /// The names from CopyPrintBlack down are aliases that share the value of an earlier
        /// member. For example, CopyPrintBlack equals BlackCopier (8), and both PrinterBlack and
        /// MonoColorPrint equal BlackPrinter. Aliased values compare and hash as the same counter,
        /// and Enum.ToString on such a value may return either name. The distinct members end at
        /// OCRCounter = 52.
        /// </summary>
        public enum Type { None = 0,

            FullColorCopier, 
            FullColorPrinter,
            FullColorCopierScan,
            FullColorNetworkScan,
            TwinColorCopier,
            TwinColorPrinter,
            TwinColorCopierScan,
            BlackCopier,
            BlackFaxTransmission,
            BlackFaxReception,
            BlackFaxPrint,
            BlackPrinter,
            BlackList,
            BlackCopierScan,
            BlackFaxScan,
            BlackNetworkScan,
            EcoCopyFullColor,
            EcoCopyTwoColor,
            EcoCopyBlack,
            EcoPrinterFullColorPrint,
            EcoPrinterTwoColorPrint,
            EcoPrinterBlackPrint,
            EcoFax,
            CopierSheet,
            PrinterSheet,
            FaxPrintSheet,
            ListSheet,
            TonerErase,
            LowColorCopier,
            MiddleColorCopier,
            HighColorCopier,
            LowColorPrinter,
            MiddleColorPrinter,
            HighColorPrinter,
            ErasableCopier,
            EcoCopyErasable,
            ErasablePrinter,
            EcoPrinterErasable,
            EcoFaxErasable,
            ErasableFaxPrint,
            EcoErasable,
            ErasableList,
            OCR,
            ErasableNewPrinterSheet,
            ErasableReusedPrinterSheet,
            ErasableNewFaxPrintSheet,
            ErasableReusedFaxPrintSheet,
            ErasableNewListSheet,
            ErasableReusedListSheet,
            ErasableNewCopierSheet,
            ErasableReusedCopierSheet,
            OCRCounter,

            CopyPrintBlack                  = BlackCopier,
            CopyPrintFullColor              = FullColorCopier,
            CopyPrintTwinColor              = TwinColorCopier,
            CopyScanBlack                   = BlackCopierScan,
            CopyScanFullColor               = FullColorCopierScan,
            CopyScanTwinColor               = TwinColorCopierScan,
            FaxPrintBlack                   = BlackFaxPrint,
            FaxReception                    = BlackFaxReception,
            FaxScanBlack                    = BlackFaxScan,
            FaxTransmission                 = BlackFaxTransmission,
            ListBlack                       = BlackList,
            NetworkScanBlack                = BlackNetworkScan,
            NetworkScanFullColor            = FullColorNetworkScan,
            PrinterBlack                    = BlackPrinter,
            PrinterFullColor                = FullColorPrinter,
            PrinterTwinColor                = TwinColorPrinter,
            MonoColorPrint                  = BlackPrinter,
            CopyPrintLowColor               = LowColorCopier,
            CopyPrintMiddleColor            = MiddleColorCopier,
            CopyPrintHighColor              = HighColorCopier,
            PrinterLowColor                 = LowColorPrinter,
            PrinterMiddleColor              = MiddleColorPrinter,
            PrinterHighColor                = HighColorPrinter,
            CopyPrintErasable               = ErasableCopier,
            PrinterErasable                 = ErasablePrinter,
            FaxPrintErasable                = ErasableFaxPrint,
            ListErasable                    = ErasableList,
            Counter                         = OCR,
            OCRTotalCount                   = OCRCounter,
        }

        /// <summary>
        /// The last block holds aliases: CUSTOM shares the value of CUSTOM_Large, and each Simplex
        /// name shares the value of its Single counterpart, so they behave the same in Equals and
        /// CompareTo. The distinct members run up to OCRTotalCount = 49.
        /// </summary>
        public enum PageSize
        {
            None = 0,
            A3,
            A4,
            A5,
            A6,
            B4,
            B5,
            FOLIO,
            K8,
            K16,
            LD,
            LG,
            LT,
            ST,
            COMP,
            LG13,
            SQ85,
            WIDE,
            SRA3,
            _13X19,
            LONGA,
            LONGB,
            Envelope,
            CUSTOM_Large,
            CUSTOM_Small,
            UNDEFINED,
            Small,
            Large,
            SingleLarge,
            SingleSmall,
            Single_2in1Large,
            Single_2in1Small,
            Single_4in1Large,
            Single_4in1Small,
            Single_Nin1Large,
            Single_Nin1Small,
            DuplexLarge,
            DuplexSmall,
            Duplex_2in1Large,
            Duplex_2in1Small,
            Duplex_4in1Large,
            Duplex_4in1Small,
            Duplex_Nin1Large,
            Duplex_Nin1Small,
            Executive,
            LG135,
            IndexCard,
            ENVELOPE_Large,
            Counter,
            OCRTotalCount,

            CUSTOM                      = CUSTOM_Large,
            SimplexLarge                = SingleLarge,
            SimplexSmall                = SingleSmall,
            Simplex_2in1Large           = Single_2in1Large,
            Simplex_2in1Small           = Single_2in1Small,
            Simplex_4in1Large           = Single_4in1Large,
            Simplex_4in1Small           = Single_4in1Small,
            Simplex_Nin1Large           = Single_Nin1Large,
            Simplex_Nin1Small           = Single_Nin1Small,
        }

        public Type type;
        public PageSize pageSize;
        public int value;

        public bool Equals(Counter other) { return pageSize.Equals(other.pageSize) && type.Equals(other.type); }
        public override bool Equals(object obj) { return obj is Counter ? Equals ( obj as Counter ) : false; }
        /// <summary>
        /// Both enums stay below 256, so type shifted by 16 and pageSize shifted by 8 occupy
        /// separate bits, and each pair gets a different hash. For example, BlackCopier (8) with A4
        /// (2) gives 524288 ^ 512 = 524800.
        /// </summary>
        public override int GetHashCode() { return (((int) type) << 16) ^ ((int) pageSize << 8) ; }

        /// <summary>
        /// Sorts by type first and by pageSize only when the types are equal, which matches Equals,
        /// so 0 means the same counter.
        /// </summary>
        public int CompareTo(Counter other) { return type < other.type ? -1 : type == other.type ?  pageSize < other.pageSize ? -1 : pageSize == other.pageSize ? 0 : 1 : 1; }
    }
}

// The printing pieces both drawing layers share: HIPAAClaimMaster's GDI forms (net48) and HIPAAPrinter's ImageSharp forms (netstandard2.0).
using System;
using DynamicArrayNamespace;

namespace HIPAAUtilities.Print
{
    public partial class RecordPrintedEventArgs : EventArgs
    {
        public RecordPrintedEventArgs(DynamicArray record)
        {
            Record = record;
        }

        public DynamicArray Record { get; }
    }

    /// <summary>One block of a form; Print returns false when the block did not fit on the page.</summary>
    public partial class PrintSegment
    {
        private readonly Func<DynamicArray, bool> _print;

        public PrintSegment(Func<DynamicArray, bool> print)
        {
            _print = print;
        }

        public bool Print(DynamicArray record) => _print(record);
    }
}

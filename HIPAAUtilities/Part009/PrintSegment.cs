// HIPAAPrinter (009, net10.0) needs these through the netstandard2.0 build; net48 gets the same classes from
// Part005/Engine/PrintInterfaces.cs, so this copy stays out of that target.
#if !NETFRAMEWORK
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
#endif

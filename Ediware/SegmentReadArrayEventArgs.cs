using System;
using System.Collections.Generic;

namespace Ediware
{
    /// <summary>
    /// A segment read by the parser: its ID (ISA, GS, ST, NM1...) and its elements from element 01 on.
    /// </summary>
    public class SegmentReadArrayEventArgs : EventArgs
    {
        public SegmentReadArrayEventArgs(string segment, List<etElement> elements)
        {
            Segment = segment;
            Elements = elements;
        }

        public string Segment { get; }
        public List<etElement> Elements { get; }
    }
}

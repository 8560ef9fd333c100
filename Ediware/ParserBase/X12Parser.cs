using System;
using System.Collections.Generic;
using System.Linq;

namespace Ediware.ParserBase
{
    public class ParserConfiguration
    {
        /// <summary>Set to true to end the read before the next segment.</summary>
        public bool Stop { get; set; }
    }

    /// <summary>
    /// Splits X12 text into segments. The delimiters come from the fixed-length ISA segment:
    /// the element separator is the 4th character, ISA11 the repetition separator (from version
    /// 00402 on), ISA16 the sub-element separator and the character after it the segment terminator.
    /// </summary>
    public class X12Parser
    {
        private const int IsaLength = 106;

        public ParserConfiguration Configuration { get; } = new ParserConfiguration();
        public char ElementSeparator { get; private set; }
        public char SubElementSeparator { get; private set; }
        public char RepetitionSeparator { get; private set; }
        public char SegmentTerminator { get; private set; }

        public event EventHandler<SegmentReadArrayEventArgs> OnSegmentReadArray;

        public void Parse(string text)
        {
            int start = text.IndexOf("ISA", StringComparison.Ordinal);
            if (start < 0 || text.Length < start + IsaLength)
                throw new ApplicationException("The file is not an X12 EDI file: ISA segment not found.");

            ElementSeparator = text[start + 3];
            SubElementSeparator = text[start + 104];
            SegmentTerminator = text[start + 105];
            char isa11 = text[start + 82];
            RepetitionSeparator = char.IsLetterOrDigit(isa11) || isa11 == ElementSeparator ? '\0' : isa11;

            foreach (var raw in text.Substring(start).Split(SegmentTerminator))
            {
                if (Configuration.Stop)
                    break;
                var segment = raw.Trim('\r', '\n');
                if (segment.Trim().Length == 0)
                    continue;
                var parts = segment.Split(ElementSeparator);
                var elements = parts.Skip(1).Select(p => new etElement(p)).ToList();
                OnSegmentReadArray?.Invoke(this, new SegmentReadArrayEventArgs(parts[0].Trim(), elements));
            }
        }
    }
}

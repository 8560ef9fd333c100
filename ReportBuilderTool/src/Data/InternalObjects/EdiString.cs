/*
 * Parses raw EDI-style text into lines of typed tokens for display. Line breaks are removed first,
 * then the text is split into segments on tildes and into fields on asterisks. Each token's type
 * comes from its position, and Token.color maps that type to a hex color.
 */
using System.Collections.Generic;
using System.Linq;

namespace ReportBuilderTool.Data.InternalObjects
{
    public class EdiString
    {
        public List<SegmentLine> Lines { get; set; }

        public EdiString(string EdiStr)
        {
            // Example: "ISA*00*\r\n~GS*X~" yields two lines, ISA (Segment) then 00 and an empty
            // Field, then GS and X; empty fields are kept, because only empty segments are
            // dropped.
            this.Lines = EdiStr.Replace("\r", string.Empty).Replace("\n", string.Empty)
                .Split("~",System.StringSplitOptions.RemoveEmptyEntries).
                Select(l => new SegmentLine
                {
                    Tokens =  l.Split("*")
                    .Select((v, i) => new Token
                    {
                        TokenStr = v,
                        Type = v == "~" ? TokenType.Tilde : (i == 0 ? TokenType.Segment : TokenType.Field )
                    }).ToList()
                }).ToList();
        }
    }

    public class SegmentLine { 
        
        public List<Token> Tokens { get; set; }

        /// <summary>
        /// A single static instance shared by every line.
        /// </summary>
        public static Token FieldDelimiter = new Token 
        { 
            TokenStr = "*",
            Type = TokenType.FieldDelimiter
        };
    }

    public class Token
    {
        public string TokenStr { get; set; }
        public TokenType Type { get; set; }
        public string color
        {
            get
            {
                // Any type other than Segment or Field, such as FieldDelimiter, falls back to
                // light grey.
                return Type switch
                {
                    TokenType.Segment => "#1ABB9C",
                    TokenType.Field => "#2A3F54",
                    _ => "#d9e0e6"
                };
            }
        }
    }
}

namespace ReportBuilderTool.Data.InternalObjects
{
    // Kind of a token of an EDI segment as the EDI viewer colours it.
    public enum TokenType { Segment, Field, Tilde, FieldDelimiter }
}

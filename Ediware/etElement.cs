namespace Ediware
{
    /// <summary>
    /// One element of an X12 segment, as read from the file (composites keep their sub-element
    /// separators).
    /// </summary>
    public class etElement
    {
        public etElement(string data)
        {
            DataAsString = data;
        }

        public string DataAsString { get; }
    }
}

namespace EDI_Exchange
{
    /// <summary>The file-name helpers as the program reaches them through the EDI_Exchange namespace.</summary>
    public static class FileNames
    {
        public class DefaultOutbox : Classes.FileNames.DefaultOutbox
        {
        }
    }
}

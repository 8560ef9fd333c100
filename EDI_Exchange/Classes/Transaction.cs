using System.Text;

namespace EDI_Exchange.Classes
{
    /// <summary>One interchange built for a file: its text and the claim record IDs it holds.</summary>
    public class Transaction
    {
        public string TransactionID;
        public string Type;
        public string Version;
        public string RecordIDStart;
        public string RecordIDEnd;
        public string RECORD_IDS_SUBMIT;
        public string RECORD_IDS_SUCCESS;
        public string RECORD_IDS_FAILED;
        public StringBuilder StringValue;

        public override string ToString() => StringValue?.ToString();
    }
}

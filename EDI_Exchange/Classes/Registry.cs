using HIPAAUtilities;

namespace EDI_Exchange.Classes
{
    /// <summary>
    /// Settings of the EDI exchange (registry hive "EDI Exchange"): whether the exchange is used,
    /// its data folder, outgoing-file checks, the default company and the autoprocess options.
    /// </summary>
    public class Registry : RegistryUtil
    {
        private static readonly Registry _instance = new Registry();

        private Registry() : base("EDI Exchange")
        {
            AddItem("EdiExchangeIsUsed", "Exchange", null);
            AddItem("DataFolder", "Exchange", null);
            AddItem("CheckOnComplianceOutgoingFiles", "Exchange", null);
            AddItem("HaltOutgoingFiles", "Exchange", null);
            AddItem("LastInterchangeID", "Exchange", null);
            AddItem("CompanyID", "Company", null);
            AddItem("AllowPatientIDAndQualifier", "Options", null);
            foreach (var type in new[] { "Prof", "Inst", "Dent", "Report" })
            {
                AddItem(type + "CreateImage", "Autoprocess 837", null);
                AddItem(type + "ExportToDb", "Autoprocess 837", null);
                AddItem(type + "ExportToExcel", "Autoprocess 837", null);
                AddItem(type + "PrintForm", "Autoprocess 837", null);
                AddItem(type + "PrinterName", "Autoprocess 837", null);
            }
        }

        public static Registry GetRegistryWrapper()
        {
            return _instance;
        }
    }
}

using System;
using System.Linq;
using HIPAAUtilities;

namespace EDI_Exchange.Classes
{
    /// <summary>
    /// The submitting company. Companies are kept in Companies.xml of the exchange; the default
    /// one is named by the CompanyID setting (SetID), else the first is used.
    /// </summary>
    public class CompanySetup
    {
        internal const string StoreFile = "Companies.xml";

        public string ID { get; set; } = "";
        public string Name { get; set; } = "";
        public string EIN { get; set; } = "";
        /// <summary>The company's interchange ID (ISA06, GS02).</summary>
        public string EDINO { get; set; } = "";
        /// <summary>"4010", "5010" or "40105010" (each claim's own version).</summary>
        public string EDIVersion { get; set; } = "";
        public string FileID { get; set; } = "";
        public string Contact { get; set; } = "";
        public string Email { get; set; } = "";
        public string Tel { get; set; } = "";
        public string Ext { get; set; } = "";
        public string Fax { get; set; } = "";
        public string PayorID { get; set; } = "";
        public string PlanID { get; set; } = "";

        /// <summary>company is null when none is set up.</summary>
        public static void ReadCompany(RegistryUtil reg, LogUtil log, out CompanySetup company)
        {
            company = null;
            try
            {
                var companies = XmlStore.Load<CompanySetup>(StoreFile);
                var id = Registry.GetRegistryWrapper().RegistryValue("CompanyID");
                company = companies.FirstOrDefault(c => c.ID == id) ?? companies.FirstOrDefault();
            }
            catch (Exception ex)
            {
                log.ErrorMessage(ex);
            }
        }

        public static void SetID(RegistryUtil reg, LogUtil log, string id)
        {
            if (XmlStore.Load<CompanySetup>(StoreFile).All(c => c.ID != id))
            {
                log.ErrorMessage("Company with ID '" + id + "' is not set up.");
                return;
            }
            reg["CompanyID"] = id;
        }
    }
}

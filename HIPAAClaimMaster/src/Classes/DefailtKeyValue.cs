/*
 * Builds two fixed lookup tables that pair a claim field name with a partner field name carrying
 * the same stem plus a QUAL suffix, one table for header-level fields and one for detail-level
 * fields. The class holds no state, and each call constructs and returns a fresh dictionary, so
 * callers may add to or remove from the result without affecting other callers or later calls. The
 * two methods are independent and can be called in any order.
 */
using System.Collections.Generic;

namespace HIPAAClaimMaster.Classes
{
    /// <summary>
    /// Has no fields or constructor logic, so any instance gives the same results as any other.
    /// </summary>
    public class DefailtKeyValue
    {
        /// <summary>
        /// Returns a new dictionary of 43 entries on every call, keyed by the header field name.
        /// The value is the matching field name with QUAL inserted before any trailing digit, as in
        /// BILLPROVOTHERID2 mapping to BILLPROVOTHERIDQUAL2. The mapping runs one way only: looking
        /// up a QUAL name as a key finds nothing.
        /// </summary>
        public Dictionary<string, string> getHeaderDefaultKeyValue()
        {
            // The collection initializer calls Add for each pair, so putting a key in twice would
            // throw ArgumentException on every call. The default string comparer is ordinal and
            // case-sensitive, so a key such as "billprovid" does not match. Some stems have
            // numbered slots 1 to 3, others only 1, and a few have a single unnumbered pair.
            return new Dictionary<string, string>{
                            {"BILLPROVID","BILLPROVIDTYPE"},
                            {"FEDTAXID","FEDTAXIDQUAL"},
                            {"BILLPROVOTHERID1","BILLPROVOTHERIDQUAL1"},
                            {"BILLPROVOTHERID2","BILLPROVOTHERIDQUAL2"},
                            {"PAYTOPAYEROTHERID","PAYTOPAYEROTHERIDQUAL"},
                            {"REFPROVOTHERID1","REFPROVOTHERIDQUAL1"},
                            {"REFPROVOTHERID2","REFPROVOTHERIDQUAL2"},
                            {"REFPROVOTHERID3","REFPROVOTHERIDQUAL3"},
                            {"PCPROVOTHERID1","PCPROVOTHERIDQUAL1"},
                            {"PCPROVOTHERID2","PCPROVOTHERIDQUAL2"},
                            {"PCPROVOTHERID3","PCPROVOTHERIDQUAL3"},
                            {"RENDPROVOTHERID1","RENDPROVOTHERIDQUAL1"},
                            {"RENDPROVOTHERID2","RENDPROVOTHERIDQUAL2"},
                            {"RENDPROVOTHERID3","RENDPROVOTHERIDQUAL3"},
                            {"FACILITYOTHERID1","FACILITYOTHERIDQUAL1"},
                            {"FACILITYOTHERID2","FACILITYOTHERIDQUAL2"},
                            {"FACILITYOTHERID3","FACILITYOTHERIDQUAL3"},
                            {"SUPERVPROVOTHERID1","SUPERVPROVOTHERIDQUAL1"},
                            {"SUPERVPROVOTHERID2","SUPERVPROVOTHERIDQUAL2"},
                            {"SUPERVPROVOTHERID3","SUPERVPROVOTHERIDQUAL3"},
                            {"PAYEROTHERID1","PAYEROTHERIDQUAL1"},
                            {"PAYEROTHERID2","PAYEROTHERIDQUAL2"},
                            {"PAYEROTHERID3","PAYEROTHERIDQUAL3"},
                            {"OTHERINSUREDOTHERID1","OTHERINSUREDOTHERIDQUAL1"},
                            {"OTHERINSUREDOTHERID2","OTHERINSUREDOTHERIDQUAL2"},
                            {"OTHERINSUREDOTHERID3","OTHERINSUREDOTHERIDQUAL3"},
                            {"ATTENDPROVOTHERID1","ATTENDPROVOTHERIDQUAL1"},
                            {"OPERATINGPROVOTHERID1","OPERATINGPROVOTHERIDQUAL1"},
                            {"OTHERPROVOTHERID1","OTHERPROVOTHERIDQUAL1"},
                            {"ASSISTSURGOTHERID1","ASSISTSURGOTHERIDQUAL1"},
                            {"OTHERINSUREDID","OTHERINSUREDIDQUAL"},
                            {"OTHERPAYERID","OTHERPAYERIDQUAL"},
                            {"OTHERPAYEROTHERID1","OTHERPAYEROTHERIDQUAL1"},
                            {"OTHERPAYEROTHERID2","OTHERPAYEROTHERIDQUAL2"},
                            {"OTHERPAYEROTHERID3","OTHERPAYEROTHERIDQUAL3"},
                            {"OTHERINSURED2ID","OTHERINSURED2IDQUAL"},
                            {"OTHERINSURED2OTHERID1","OTHERINSURED2OTHERIDQUAL1"},
                            {"OTHERINSURED2OTHERID2","OTHERINSURED2OTHERIDQUAL2"},
                            {"OTHERINSURED2OTHERID3","OTHERINSURED2OTHERIDQUAL3"},
                            {"OTHERPAYER2ID","OTHERPAYER2IDQUAL"},
                            {"OTHERPAYER2OTHERID1","OTHERPAYER2OTHERIDQUAL1"},
                            {"OTHERPAYER2OTHERID2","OTHERPAYER2OTHERIDQUAL2"},
                            {"OTHERPAYER2OTHERID3","OTHERPAYER2OTHERIDQUAL3"}
                        };
        }

        /// <summary>
        /// Returns a new 18-entry dictionary for detail-level names, built on each call like the
        /// header table. For each provider or facility stem it pairs both the ID form and the
        /// OTHERID form with a QUAL partner; for example, FACILITYID maps to FACILITYIDQUAL and
        /// FACILITYOTHERID maps to FACILITYOTHERIDQUAL.
        /// </summary>
        public Dictionary<string, string> getDetailDefaultKeyValue()
        {
            // These names carry no numeric suffix, unlike the header table, so each stem has
            // exactly one ID pair and one OTHERID pair. Adding a key that is already present would
            // make every call throw.
            return new Dictionary<string, string>
            {
                            {"ATTENDINGPROVIDERID","ATTENDINGPROVIDERIDQUAL"},
                            {"ATTENDINGPROVIDEROTHERID","ATTENDINGPROVIDEROTHERIDQUAL"},
                            {"OPERATINGPROVIDERID","OPERATINGPROVIDERIDQUAL"},
                            {"OPERATINGPROVIDEROTHERID","OPERATINGPROVIDEROTHERIDQUAL"},
                            {"OTHERPROVIDERID","OTHERPROVIDERIDQUAL"},
                            {"OTHERPROVIDEROTHERID","OTHERPROVIDEROTHERIDQUAL"},
                            {"RENDERINGPROVIDERID","RENDERINGPROVIDERIDQUAL"},
                            {"RENDERINGPROVIDEROTHERID","RENDERINGPROVIDEROTHERIDQUAL"},
                            {"PURCHASEDSERVICEPROVIDERID","PURCHASEDSERVICEPROVIDERIDQUAL"},
                            {"PURCHASEDSERVICEPROVIDEROTHERID","PURCHASEDSERVICEPROVIDEROTHERIDQUAL"},
                            {"FACILITYID","FACILITYIDQUAL"},
                            {"FACILITYOTHERID","FACILITYOTHERIDQUAL"},
                            {"SUPERVISINGPROVIDERID","SUPERVISINGPROVIDERIDQUAL"},
                            {"SUPERVISINGPROVIDEROTHERID","SUPERVISINGPROVIDEROTHERIDQUAL"},
                            {"ORDERINGPROVIDERID","ORDERINGPROVIDERIDQUAL"},
                            {"ORDERINGPROVIDEROTHERID","ORDERINGPROVIDEROTHERIDQUAL"},
                            {"REFERRINGPROVIDERID","REFERRINGPROVIDERIDQUAL"},
                            {"REFERRINGPROVIDEROTHERID","REFERRINGPROVIDEROTHERIDQUAL"}
                        };
        }
    }
}

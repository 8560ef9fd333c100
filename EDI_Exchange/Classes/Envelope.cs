using System;
using DynamicArrayNamespace;
using HIPAAUtilities;

namespace EDI_Exchange.Classes
{
    /// <summary>The ISA and GS kept in the program's settings (keys "ISA" and "GS"; field 1 is the segment ID).</summary>
    public class SavedEnvelopeInReg
    {
        public SavedEnvelopeInReg(RegistryUtil reg)
        {
            SavedISA = reg.GetFieldInArray("ISA") ?? new DynamicArray();
            SavedGS = reg.GetFieldInArray("GS") ?? new DynamicArray();
        }

        public DynamicArray SavedISA { get; }
        public DynamicArray SavedGS { get; }
    }

    /// <summary>GS values that replace the saved ones; null keeps the saved value.</summary>
    public class GSSettings
    {
        public GSSettings(string functionalIdentifierCode, string senderCode, string receiverCode)
        {
            FunctionalIdentifierCode = functionalIdentifierCode;
            SenderCode = senderCode;
            ReceiverCode = receiverCode;
        }

        public string FunctionalIdentifierCode { get; }
        public string SenderCode { get; }
        public string ReceiverCode { get; }
    }

    public class EDIEnvelope
    {
        public DynamicArray ISASegment;
        public DynamicArray GSSegment;
        /// <summary>ISA13, nine digits.</summary>
        public string InterchangeID;
    }

    public static class EDIEnvelopeCreator
    {
        /// <summary>
        /// Builds the ISA and GS of a new interchange from the saved ones: the company's and the
        /// partner's IDs where they are set up, the date and time, and the next interchange control
        /// number of the exchange.
        /// </summary>
        public static bool CreateEnvelope(LogUtil log, SavedEnvelopeInReg saved, TradingPartnerUtility tp, CompanySetup company,
            DateTime date, GSSettings gsSettings, out EDIEnvelope envelope)
        {
            envelope = null;
            try
            {
                var isa = new DynamicArray(saved.SavedISA.StringValue);
                var gs = new DynamicArray(saved.SavedGS.StringValue);
                var controlNumber = NextInterchangeID();

                if (!string.IsNullOrEmpty(company?.EDINO))
                {
                    isa.Field(7).StringValue = company.EDINO.PadRight(15).Substring(0, 15);
                    gs.Field(3).StringValue = company.EDINO.Trim();
                }
                if (!string.IsNullOrEmpty(tp?.EdiIdentification.EDINo))
                    isa.Field(9).StringValue = tp.EdiIdentification.EDINo.PadRight(15).Substring(0, 15);
                if (!string.IsNullOrEmpty(tp?.EdiIdentification.ReceiverAppCode))
                    gs.Field(4).StringValue = tp.EdiIdentification.ReceiverAppCode;
                isa.Field(10).StringValue = date.ToString("yyMMdd");
                isa.Field(11).StringValue = date.ToString("HHmm");
                isa.Field(14).StringValue = controlNumber;

                gs.Field(1).StringValue = "GS";
                if (gsSettings.FunctionalIdentifierCode != null)
                    gs.Field(2).StringValue = gsSettings.FunctionalIdentifierCode;
                if (gsSettings.SenderCode != null)
                    gs.Field(3).StringValue = gsSettings.SenderCode;
                if (gsSettings.ReceiverCode != null)
                    gs.Field(4).StringValue = gsSettings.ReceiverCode;
                gs.Field(5).StringValue = date.ToString("yyyyMMdd");
                gs.Field(6).StringValue = date.ToString("HHmm");

                envelope = new EDIEnvelope { ISASegment = isa, GSSegment = gs, InterchangeID = controlNumber };
                return true;
            }
            catch (Exception ex)
            {
                log.ErrorMessage(ex);
                return false;
            }
        }

        /// <summary>
        /// An ISA segment with "*" between elements, ":" as component separator and "~" after it,
        /// from the company (sender) to the partner (receiver).
        /// </summary>
        public static string ISA(CompanySetup company, TradingPartnerUtility tp, bool is5010, DateTime date, string controlNumber)
        {
            return "ISA*00*          *00*          *ZZ*" + (company.EDINO ?? "").PadRight(15).Substring(0, 15) +
                   "*ZZ*" + (tp.EdiIdentification.EDINo ?? "").PadRight(15).Substring(0, 15) +
                   "*" + date.ToString("yyMMdd") + "*" + date.ToString("HHmm") +
                   (is5010 ? "*^*00501*" : "*U*00401*") + controlNumber + "*0*P*:~";
        }

        private static string NextInterchangeID()
        {
            var reg = Registry.GetRegistryWrapper();
            int.TryParse(reg.RegistryValue("LastInterchangeID"), out var last);
            last = last % 999999999 + 1;
            reg["LastInterchangeID"] = last.ToString();
            return last.ToString().PadLeft(9, '0');
        }
    }
}

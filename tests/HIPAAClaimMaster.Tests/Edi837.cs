/*
 * Holds the sample data and shared helpers for the tests. There are small 837 bodies for
 * professional, institutional and dental claims and a 277 acknowledgment body, each given as
 * segments without their '~' terminator. Text wraps a body in an ISA, GS, ST…SE, GE and IEA
 * envelope and computes the SE segment count. Set records the first original value of each setting
 * it changes, so Restore can put all of them back. The static constructor runs once, before any
 * member is first used. It turns off message forms, sends records only to the log and fills any
 * code table still null.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace HIPAAClaimMaster.Tests
{
    /// <summary>Small 837 files for the tests: one claim of each kind, envelope counts filled in.</summary>
    internal static class Edi837
    {
        /// <summary>No message boxes in the tests: errors go to the log only.</summary>
        static Edi837()
        {
            // With the form hidden, errors reach the log instead of stopping a test on a message
            // box.
            HIPAAUtilities.LogUtil.FormIsVisible = false;
            Set(Classes.RegistryWrapper.GetRegistryWrapper(), "RecordsOnlyInLog", "True");
            // The program loads the code tables from Configuration/Dictionaries.xml beside the exe;
            // under the test runner they start as empty tables.
            foreach (var type in new[] { typeof(Classes.Dictionaries), typeof(HIPAAClaimEntry.Classes.DictionariesEntry) })
                foreach (var field in type.GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static))
                    if (field.FieldType == typeof(Dictionary<string, string>) && field.GetValue(null) == null)
                        field.SetValue(null, new Dictionary<string, string>());
        }

        /// <summary>
        /// The ISA has fixed-width elements, '^' as repetition separator, ':' as component
        /// separator and '~' as segment terminator. Its sender and receiver IDs are the ones
        /// DatabaseTests matches against.
        /// </summary>
        private const string Isa = "ISA*00*          *00*          *ZZ*SUBMITTERID    *ZZ*RECEIVERID     *240101*1200*^*00501*000000001*0*T*:~";

        /// <summary>
        /// CLAIM001 here is the same claim number the acknowledgment body reports on.
        /// </summary>
        public static readonly string[] Professional =
        {
            "BHT*0019*00*REF123*20240101*1200*CH", "NM1*41*2*SUBMITTER CLINIC*****46*SUB123", "PER*IC*JOHN DOE*TE*5555551234",
            "NM1*40*2*RECEIVER PAYER*****46*REC456", "HL*1**20*1", "NM1*85*2*BILLING CLINIC*****XX*1234567893",
            "N3*123 MAIN ST", "N4*ANYTOWN*CA*90001", "REF*EI*123456789", "HL*2*1*22*0", "SBR*P*18*******CI",
            "NM1*IL*1*DOE*JANE****MI*MEMBER001", "N3*456 OAK AVE", "N4*ANYTOWN*CA*90002", "DMG*D8*19800115*F",
            "NM1*PR*2*ACME INSURANCE*****PI*PAYER01", "CLM*CLAIM001*150***11:B:1*Y*A*Y*Y", "HI*ABK:J189*ABF:R05",
            "LX*1", "SV1*HC:99213*100*UN*1***1", "DTP*472*D8*20231215",
            "LX*2", "SV1*HC:85025*50*UN*1***1", "DTP*472*D8*20231215"
        };

        public static readonly string[] Institutional =
        {
            "BHT*0019*00*REF124*20240101*1200*CH", "NM1*41*2*SUBMITTER CLINIC*****46*SUB123", "PER*IC*JOHN DOE*TE*5555551234",
            "NM1*40*2*RECEIVER PAYER*****46*REC456", "HL*1**20*1", "NM1*85*2*GENERAL HOSPITAL*****XX*1234567893",
            "N3*1 HOSPITAL WAY", "N4*ANYTOWN*CA*90001", "REF*EI*123456789", "HL*2*1*22*0", "SBR*P*18*******CI",
            "NM1*IL*1*ROE*RICHARD****MI*MEMBER002", "N3*9 ELM ST", "N4*ANYTOWN*CA*90003", "DMG*D8*19700210*M",
            "NM1*PR*2*ACME INSURANCE*****PI*PAYER01", "CLM*CLAIM002*500***11:A:1**A*Y*Y", "DTP*434*RD8*20231201-20231203",
            "CL1*1*7*01", "HI*ABK:I10", "LX*1", "SV2*0450*HC:99284*500*UN*1", "DTP*472*D8*20231201"
        };

        public static readonly string[] Dental =
        {
            "BHT*0019*00*REF125*20240101*1200*CH", "NM1*41*2*SUBMITTER CLINIC*****46*SUB123", "PER*IC*JOHN DOE*TE*5555551234",
            "NM1*40*2*RECEIVER PAYER*****46*REC456", "HL*1**20*1", "NM1*85*2*SMILE DENTAL*****XX*1234567893",
            "N3*5 TOOTH RD", "N4*ANYTOWN*CA*90001", "REF*EI*123456789", "HL*2*1*22*0", "SBR*P*18*******CI",
            "NM1*IL*1*POE*ANNA****MI*MEMBER003", "N3*7 PINE ST", "N4*ANYTOWN*CA*90004", "DMG*D8*19900305*F",
            "NM1*PR*2*ACME DENTAL*****PI*PAYER02", "CLM*CLAIM003*80***11:B:1*Y*A*Y*Y",
            "LX*1", "SV3*AD:D1110*80****1", "TOO*JP*3", "DTP*472*D8*20231220"
        };

        /// <summary>The 837 text of the transaction: version "005010X222A1" (P), "005010X223A2" (I) or "005010X224A2" (D).</summary>
        public static readonly string[] ClaimAcknowledgment =
        {
            "BHT*0085*08*REF1*20240101*1200*TH", "HL*1**20*1", "NM1*PR*2*ACME INSURANCE*****PI*PAYER01", "TRN*1*TRN001",
            "DTP*050*D8*20240101", "DTP*009*D8*20240101", "HL*2*1*21*1", "NM1*41*2*BILLING CLINIC*****46*SUB123",
            "TRN*2*REF123", "STC*A1:20*20240101*WQ*150", "QTY*90*1", "AMT*YU*150", "HL*3*2*19*1",
            "NM1*85*2*BILLING CLINIC*****XX*1234567893", "HL*4*3*PT", "NM1*QC*1*DOE*JANE****MI*MEMBER001",
            "TRN*2*CLAIM001", "STC*A2:20*20240101*WQ*150", "REF*1K*PAYERCLAIM1", "DTP*472*D8*20231215"
        };

        /// <summary>
        /// The SE count includes ST, the body and SE itself. The 24-segment Professional body gives
        /// 25 entries, so SE*26 is written. stVersion overrides only the ST version, while GS
        /// always carries version. GE and IEA always count one group and one interchange.
        /// </summary>
        public static string Text(string version, IEnumerable<string> body, string stVersion = null, string transaction = "837", string group = "HC")
        {
            var st = new List<string> { "ST*" + transaction + "*0001*" + (stVersion ?? version) };
            st.AddRange(body);
            st.Add("SE*" + (st.Count + 1) + "*0001");
            return Isa + "GS*" + group + "*SENDERCODE*RECEIVERCODE*20240101*1200*1*X*" + version + "~" +
                   string.Join("~", st) + "~GE*1*1~IEA*1*000000001~";
        }

        /// <summary>
        /// Keys pair wrapper and setting name, so the same name in two wrappers is saved
        /// separately.
        /// </summary>
        private static readonly Dictionary<(HIPAAUtilities.RegistryUtil, string), object> Saved = new Dictionary<(HIPAAUtilities.RegistryUtil, string), object>();

        /// <summary>Sets a program setting for a test; Restore puts the user's value back.</summary>
        public static void Set(HIPAAUtilities.RegistryUtil reg, string key, object value)
        {
            // Only the first original is kept, so two Sets of one key in a test still restore the
            // value from before the first.
            if (!Saved.ContainsKey((reg, key)))
                Saved[(reg, key)] = reg[key];
            reg[key] = value;
        }

        public static void Restore()
        {
            // Every saved value is written back, then the list is cleared so the next test starts
            // with nothing recorded.
            foreach (var saved in Saved)
                saved.Key.Item1[saved.Key.Item2] = saved.Value;
            Saved.Clear();
        }

        public static string Write(string dir, string name, string text)
        {
            Directory.CreateDirectory(dir);
            var path = Path.Combine(dir, name);
            // WriteAllText overwrites an earlier file of the same name, so repeated runs reuse the
            // path.
            File.WriteAllText(path, text);
            return path;
        }
    }
}

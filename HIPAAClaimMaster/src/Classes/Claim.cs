/*
 * Computes remittance figures for one claim held in a multivalued DynamicArray record and writes
 * payment adjustments back into that record. Calculate reads charges, payments, deductions and
 * patient amounts from numbered fields. It fills per-line arrays and claim totals, and stores each
 * line's benefit in field 364 and the claim benefit in field 214. FilePayment runs Calculate
 * first, then copies the current claim-level and line-level adjustments into the fields that hold
 * filed payments and blanks the current adjustment fields. The line accessors read the arrays
 * Calculate allocates, so Calculate must run before them. CalculateSavingAmt works apart from
 * these and builds formatted savings strings from the record.
 */
using System;
using System.Globalization;
using DynamicArrayNamespace;
using HIPAABase;
using HIPAAUtilities;

namespace HIPAAClaimMaster.Classes
{
    internal class Claim
    {
        /// <summary>
        /// The record that every calculation reads and that Calculate and FilePayment write to.
        /// </summary>
        public DynamicArray ClaimItem;
        public long LineCharges;
        public long MyPayments;
        public long MyPriorDeduction;
        /// <summary>
        /// Sum of the claim-level amounts in field 207 plus every line's deduction from field 362;
        /// CurClaimLevelDeduction keeps only the claim-level part.
        /// </summary>
        public long CurDeductions;
        public long CurClaimLevelDeduction;
        /// <summary>
        /// OpenAmount minus MyPriorDeduction minus CurDeductions; for example, open 7000 with prior
        /// deduction 500 and current deductions 1500 gives 5000, which Calculate also writes as
        /// text to field 214.
        /// </summary>
        public long Benefit;
        public long PaymentsByOthers;
        public long DeductionsByOthers;
        public long PriorPayments;
        /// <summary>
        /// Set first to ClaimAmount, then replaced by LineCharges less PaymentsByOthers and
        /// MyPayments, and less PatientPaid when code F5 is found.
        /// </summary>
        public long OpenAmount;
        /// <summary>
        /// Taken from field 111, then replaced by the amount paired with code C5 in fields 132/133
        /// when that code is found.
        /// </summary>
        public long ClaimAmount;
        public long PatientPaid;
        public long EstimatedAmountDue;
        public long DueFromPatient;
        /// <summary>
        /// Sum of the line non-covered amounts divided by 100, so a line value of 1250 adds 12.5.
        /// </summary>
        public double NonCoveredCharges;
        /// <summary>
        /// Number of values in field 80; value 1 of the payer-indexed fields is treated as this
        /// claim's own payer, and values 2 and up as other payers.
        /// </summary>
        public int Payers;
        public int LineCount;
        public string ClaimType;
        long[] mLineBenefit;
        long[] mLineCharge;
        long[] mLineDeduction;
        long[] mLinePriorPayment;
        long[] mLineMyPayment;
        long[] mLinePaymentsByOthers;
        long[] mLineNonCovered;
        long[] mLineOpenAmount;
        long[] mLineMyPriorDeduction;
        /// <summary>
        /// Claim-level payment per payer, where index X is payer X+1; it is allocated only when
        /// there is more than one payer, and entry 0 stays zero.
        /// </summary>
        private long[] mPayersPayment;
        readonly Log log;

        /// <summary>
        /// Keeps the record and fetches the log; no totals or line arrays exist until Calculate
        /// runs.
        /// </summary>
        public Claim(DynamicArray Record)
        {
            ClaimItem = Record;
            log = Log.GetLog();
        }

        /// <summary>
        /// Returns the claim-level payment that the last Calculate summed for payer X+1.
        /// </summary>
        public long PayersPayment(int X)
        {
            return mPayersPayment[X];
        }

        public DynamicArray GetItem()
        {
            return ClaimItem;
        }

        public long LineCharge(int X)
        {
            return mLineCharge[X];
        }

        public long LineBenefit(int X)
        {
            return mLineBenefit[X];
        }

        public long LineDeduction(int X)
        {
            return mLineDeduction[X];
        }

        public long LinePriorDeduction(int X)
        {
            return mLineMyPriorDeduction[X];
        }

        public long LinePriorPayment(int X)
        {
            return mLinePriorPayment[X];
        }

        public long LineNonCovered(int X)
        {
            return mLineNonCovered[X];
        }

        public long LineOpenAmount(int X)
        {
            return mLineOpenAmount[X];
        }

        public long LineMyPayment(int X)
        {
            return mLineMyPayment[X];
        }

        public long LinePaymentsByOthers(int X)
        {
            return mLinePaymentsByOthers[X];
        }

       /// <summary>
       /// Order matters: Calculate must fill mLineBenefit and Benefit before they are copied, and
       /// the current adjustment fields are blanked only at the end. A later Calculate then finds
       /// the filed line amounts in field 312 as prior payments, the new C4 entry as MyPayments and
       /// the copied claim-level amounts in field 212 as MyPriorDeduction, while the blanked fields
       /// add nothing.
       /// </summary>
       public void FilePayment()
        {
            // files payment as adjustment or other payment to amounts saved for Remittance
            long benefit = 0; var k = 0;
            Calculate(); // update value calculations in case user has not done it 
            // n is the number of adjustments already filed for this payer, so new claim-level
            // entries go after them: with 2 filed and 3 groups in field 205 they land at subvalues
            // 3, 4 and 5.
            var n = ClaimItem.Value(210, 1).count; // count of my payments in claim adjustments
            for (var j = 1; j <= ClaimItem.Field(205).count; j++)
            {
                ClaimItem.SubValue(209, 1, n + j).StringValue = ClaimItem.Value(5, 1).StringValue;// patient account
                ClaimItem.SubValue(210, 1, n + j).StringValue = ClaimItem.Value(205, j).StringValue; // CAS01
                ClaimItem.SubValue(211, 1, n + j).StringValue = ClaimItem.Value(206, j).StringValue; // CAS02
                ClaimItem.SubValue(212, 1, n + j).StringValue = ClaimItem.Value(207, j).StringValue; // CAS03
                ClaimItem.SubValue(213, 1, n + j).StringValue = ClaimItem.Value(208, j).StringValue; // CAS04
            }

            // A line is filed when its benefit is nonzero or it has adjustment codes in field 360,
            // so a line with zero benefit but adjustments is still recorded.
            for (var i = 1; i <= LineCount; i++)
            {
                // take benefit on each line and set as adjustment for line
                if (!(mLineBenefit[i - 1] == 0) || ClaimItem.Value(360, i).count > 0) // create adjustment if there is allowable
                {
                    benefit += mLineBenefit[i - 1];
                    // k is the next free subvalue in field 311 for this line, so each call adds
                    // one more payer entry per filed line instead of overwriting earlier ones.
                    k = ClaimItem.Value(311, i).count + 1;
                    ClaimItem.SubValue(311, i, k).StringValue = ClaimItem.Value(82, 1).StringValue; // Payer ID from Payer 1
                    ClaimItem.SubValue(312, i, k).StringValue = mLineBenefit[i - 1].ToString(); // payment on line
                    ClaimItem.SubValue(313, i, k).StringValue = ClaimItem.Value(298, i).StringValue; // procedure code
                    ClaimItem.SubValue(314, i, k).StringValue = ClaimItem.Value(297, i).StringValue; // service date
                    ClaimItem.SubValue(315, i, k).StringValue = ClaimItem.Value(301, i).StringValue; // modifiers
                    ClaimItem.SubValue(316, i, k).StringValue = ClaimItem.Value(366, i).StringValue; // reference ID
                    // All of a line's adjustments share subvalue k: the first is written as is and
                    // the rest are appended after Unidata.TM, so three adjustments become three
                    // text values that Calculate later splits on the same mark.
                    for (var j = 1; j <= ClaimItem.Value(360, i).count; j++)
                    {
                        if (string.IsNullOrEmpty((ClaimItem.SubValue(317, i, k))))
                        {
                            ClaimItem.SubValue(317, i, k).StringValue = ClaimItem.SubValue(360, i, j).StringValue;
                            ClaimItem.SubValue(318, i, k).StringValue = ClaimItem.SubValue(361, i, j).StringValue;
                            ClaimItem.SubValue(319, i, k).StringValue = ClaimItem.SubValue(362, i, j).StringValue;
                            ClaimItem.SubValue(320, i, k).StringValue = ClaimItem.SubValue(363, i, j).StringValue;
                        }
                        else
                        {
                            ClaimItem.SubValue(317, i, k).StringValue = ClaimItem.SubValue(317, i, k).StringValue + Unidata.TM + ClaimItem.SubValue(360, i, j).StringValue;
                            ClaimItem.SubValue(318, i, k).StringValue = ClaimItem.SubValue(318, i, k).StringValue + Unidata.TM + ClaimItem.SubValue(361, i, j).StringValue;
                            ClaimItem.SubValue(319, i, k).StringValue = ClaimItem.SubValue(319, i, k).StringValue + Unidata.TM + ClaimItem.SubValue(362, i, j).StringValue;
                            ClaimItem.SubValue(320, i, k).StringValue = ClaimItem.SubValue(320, i, k).StringValue + Unidata.TM + ClaimItem.SubValue(363, i, j).StringValue;
                        }
                    }
                    ClaimItem.SubValue(321, i, k).StringValue = ClaimItem.Value(5, 1).StringValue; // patient account number
                    ClaimItem.SubValue(322, i, k).StringValue = ClaimItem.Value(366, i).StringValue; // line ID
                }
            } // eo save line adjustments

            // Checked after the loops above, so claim-level adjustments just copied into field 210
            // also add a C4 payment entry, even when Benefit is zero.
            if (!(Benefit == 0) || ClaimItem.Field(360).count > 0 || ClaimItem.Value(210, 1).count > 0)
            {
                // Position -1 is passed for the new entry in value 1; Calculate later sums entries
                // with status C4 here as MyPayments.
                ClaimItem.SubValue(284, 1, -1).StringValue = "C4"; // add in the status in 835
                ClaimItem.SubValue(285, 1, -1).StringValue = Benefit.ToString(); // add in payments
            }
            // Blanking the current adjustment fields, including the line benefits Calculate wrote
            // to field 364, keeps a second FilePayment from copying the same adjustment codes
            // again.
            ClaimItem.Field(360).StringValue = ""; // CAS 
            ClaimItem.Field(361).StringValue = "";// CAS
            ClaimItem.Field(362).StringValue = "";// CAS
            ClaimItem.Field(363).StringValue = "";// CAS
            ClaimItem.Field(364).StringValue = "";// CAS
            ClaimItem.Field(205).StringValue = "";// CAS
            ClaimItem.Field(206).StringValue = "";// CAS
            ClaimItem.Field(207).StringValue = "";// CAS
            ClaimItem.Field(208).StringValue = "";// CAS
        }

        /// <summary>
        /// Order matters: totals are reset first, claim-level sums are taken before the line loop
        /// adds line amounts to CurDeductions and MyPriorDeduction, and Benefit is derived last
        /// from the finished totals. Each section has its own try/catch, so a parse failure logs a
        /// message and skips only the rest of that section; a bad line count returns before the
        /// arrays are reallocated.
        /// </summary>
        public void Calculate()
        {
            // global variables are updated by this function
            var FileRecord = ClaimItem;
            PaymentsByOthers = 0; // global variable
            CurClaimLevelDeduction = 0; // global variable
            LineCharges = 0; // global variable
            MyPayments = 0; // global variable
            MyPriorDeduction = 0; // global variable
            CurDeductions = 0; // global variable
            Benefit = 0; // global variable
            PaymentsByOthers = 0; // global variable
            DeductionsByOthers = 0; // global variable
            PriorPayments = 0; // global variable
            OpenAmount = 0; // global variable
            ClaimAmount = 0; // global variable
            NonCoveredCharges = 0; // global variable

            // retrieve basic values from the file
            ClaimType = FileRecord.Field(130).StringValue;
            // An empty field 131 leaves LineCount at its previous value, initially 0.
            if (!string.IsNullOrEmpty(FileRecord.Field(131).StringValue))
                try
                {
                    LineCount = Convert.ToInt32(FileRecord.Field(131).StringValue, StringFunc.EngCulture);
                }
                catch
                {
                    log.ErrorMessage("Can't convert LineCount in number!");
                    return;
                }
            Payers = FileRecord.Field(80).count;
            if (Payers > 1)
                mPayersPayment = new long[Payers];

            mLineCharge = new long[LineCount];
            mLineDeduction = new long[LineCount];
            mLinePriorPayment = new long[LineCount];
            mLineNonCovered = new long[LineCount];
            mLineOpenAmount = new long[LineCount];
            mLineBenefit = new long[LineCount];
            mLineMyPayment = new long[LineCount];
            mLinePaymentsByOthers = new long[LineCount];
            mLineMyPriorDeduction = new long[LineCount];


            try
            {
                // An empty field 111 counts as 0.
                if (string.IsNullOrEmpty((FileRecord.Field(111).StringValue)))
                    ClaimAmount = 0;
                else
                    ClaimAmount = Convert.ToInt64(FileRecord.Field(111).StringValue, StringFunc.EngCulture);
                OpenAmount = ClaimAmount;
            }
            catch
            {
                log.ErrorMessage("Can't get Claim Amount");
            }

            // Locate searches field 132 for the code and puts its position in n, which indexes the
            // matching amount in field 133; F5 and F3 below use the same pairing.
            if (FileRecord.Field(132).Locate("C5", out var n, "AL"))
                try
                {
                    EstimatedAmountDue = !string.IsNullOrEmpty(FileRecord.Value(133, n).StringValue)
                        ? Convert.ToInt64(FileRecord.Value(133, n).StringValue, StringFunc.EngCulture)
                        : 0;
                    ClaimAmount = EstimatedAmountDue;
                }
                catch
                {
                    log.ErrorMessage("Can't get Estimated Amount Due");
                }

            // claim level values        
            try
            {
                // Field 205 gives the number of claim-level adjustment groups and field 207 holds
                // their amounts, so 300 and 200 give 500.
                n = FileRecord.Field(205).count;
                for (var i = 1; i <= n; i++)
                    if (!string.IsNullOrEmpty(FileRecord.Value(207, i).StringValue))
                        CurDeductions += Convert.ToInt64(FileRecord.Value(207, i).StringValue, StringFunc.EngCulture);
                // Taken before the line loop adds line deductions to CurDeductions.
                CurClaimLevelDeduction = CurDeductions;
            }
            catch
            {
                log.ErrorMessage("Can't get payer's Claim Level Deductions");
            }

            try
            {
                // Value 1 of field 212 holds the claim-level adjustment amounts already filed for
                // this claim's payer.
                for (var j = 1; j <= FileRecord.Value(212, 1).count; j++)
                    if (!string.IsNullOrEmpty(FileRecord.SubValue(212, 1, j).StringValue))
                        MyPriorDeduction += Convert.ToInt64(FileRecord.SubValue(212, 1, j).StringValue, StringFunc.EngCulture);
            }
            catch
            {
                log.ErrorMessage("Can't get prior deduction");
            }

            try
            {
                DeductionsByOthers = 0;
                // Values 2 and up of field 212 are the amounts filed by the other payers.
                for (var i = 2; i <= Payers; i++)
                    for (var j = 1; j <= FileRecord.Value(212, i).count; j++)
                        if (!string.IsNullOrEmpty(FileRecord.SubValue(212, i, j).StringValue))
                            DeductionsByOthers += Convert.ToInt64(FileRecord.SubValue(212, i, j).StringValue, StringFunc.EngCulture);
            }
            catch
            {
                log.ErrorMessage("Can't get Prior Deductions by this payer and others");
            }

            if (Payers > 1)
                try
                {
                    // For payers 2 and up, an entry counts when its status text in field 284
                    // occurs within "D C4 N1" and its amount in field 285 is present; the amount
                    // goes both into the total and into that payer's slot in mPayersPayment.
                    for (var i = 2; i <= Payers; i++)
                        for (var j = 1; j <= FileRecord.Value(284, i).count; j++)
                            if ("D C4 N1".IndexOf(ClaimItem.SubValue(284, i, j).StringValue) >= 0 &&
                                !string.IsNullOrEmpty(FileRecord.SubValue(284, i, j).StringValue) &&
                                !string.IsNullOrEmpty(ClaimItem.SubValue(285, i, j).StringValue))
                            {
                                PaymentsByOthers += Convert.ToInt64(FileRecord.SubValue(285, i, j).StringValue, StringFunc.EngCulture);
                                mPayersPayment[i - 1] += Convert.ToInt64(FileRecord.SubValue(285, i, j).StringValue, StringFunc.EngCulture);
                            }
                    PriorPayments += PaymentsByOthers;
                }
                catch
                {
                    log.ErrorMessage("Can't get Prior Payments by others on Claim Level");
                }

            // get My Payments and Prior Payments on Claim Level
            try
            {
                // Only entries whose status is exactly C4 count as this payer's own claim-level
                // payments.
                for (var j = 1; j <= FileRecord.Value(284, 1).count; j++)
                    if (FileRecord.SubValue(284, 1, j).StringValue == "C4" &&
                        !string.IsNullOrEmpty(ClaimItem.SubValue(285, 1, j).StringValue))
                        MyPayments += Convert.ToInt64(FileRecord.SubValue(285, 1, j).StringValue, StringFunc.EngCulture);
                PriorPayments += MyPayments;
            }
            catch
            {
                log.ErrorMessage("Can't get My Payments on the Claim Level");
            }

            // get values on the Line Level
            try
            {
                // An exception on any line ends the loop, leaving that line and later ones partly
                // or wholly at zero for this call.
                for (var i = 1; i <= LineCount; i++)
                {
                    mLineMyPriorDeduction[i - 1] = 0;
                    mLineBenefit[i - 1] = 0;
                    mLineOpenAmount[i - 1] = 0;
                    // An empty charge leaves the 0 from the freshly allocated array.
                    if (!string.IsNullOrEmpty(FileRecord.Value(299, i).StringValue))
                    {
                        mLineCharge[i - 1] = Convert.ToInt64(FileRecord.Value(299, i).StringValue, StringFunc.EngCulture); // L3
                    }
                    // Unlike the other amounts, an unparseable non-covered value is skipped
                    // instead of raising an exception.
                    if (!string.IsNullOrEmpty(FileRecord.Value(303, i).StringValue) && long.TryParse(FileRecord.Value(303, i).StringValue, NumberStyles.Any, StringFunc.EngCulture, out var NonCov))
                    {
                        mLineNonCovered[i - 1] = NonCov;
                        NonCoveredCharges = NonCoveredCharges + NonCov / 100.0;
                    }

                    mLinePriorPayment[i - 1] = 0;
                    // Every payer's payment on the line in field 312 adds to the prior payment;
                    // field 311 beside it names the payer.
                    for (var j = 1; j <= FileRecord.Value(312, i).count; j++)
                    {
                        long value = 0;
                        if (!string.IsNullOrEmpty(FileRecord.SubValue(312, i, j).StringValue))
                        {
                            value = Convert.ToInt64(FileRecord.SubValue(312, i, j).StringValue, StringFunc.EngCulture);
                        }
                        mLinePriorPayment[i - 1] = mLinePriorPayment[i - 1] + value;

                        // Entries whose payer matches field 82 value 1 are this claim's own; their
                        // deductions are text values in field 319, split on Unidata.TM, matching
                        // how FilePayment stores them.
                        if (FileRecord.SubValue(311, i, j).StringValue == FileRecord.Value(82, 1).StringValue) // My payer
                        {
                            // assume that only one MyPayment on the line is allowed
                            mLineMyPayment[i - 1] = value;
                            var values = FileRecord.SubValue(319, i, j).StringValue.Split(new char[] { Convert.ToChar(Unidata.TM) });
                            for (var k = 0; k < values.Length; k++)
                            {
                                if (!string.IsNullOrEmpty(FileRecord.TextValue(319, i, j, k + 1).StringValue))
                                    mLineMyPriorDeduction[i - 1] = mLineMyPriorDeduction[i - 1] + Convert.ToInt64(FileRecord.TextValue(319, i, j, k + 1).StringValue, StringFunc.EngCulture);
                            }
                        }
                        else
                        {
                            // For other payers, only the last entry on the line is kept.
                            mLinePaymentsByOthers[i - 1] = value;
                        }
                    }

                    // MyPriorDeduction already holds the claim-level amounts from field 212, so
                    // line amounts are added on top.
                    MyPriorDeduction += mLineMyPriorDeduction[i - 1];
                    mLineDeduction[i - 1] = 0;
                    // Current line deductions come from field 362, the amount column beside the
                    // codes in field 360.
                    for (var j = 1; j <= FileRecord.Value(362, i).count; j++)
                        if (!string.IsNullOrEmpty(FileRecord.SubValue(362, i, j).StringValue))
                            mLineDeduction[i - 1] = mLineDeduction[i - 1] + Convert.ToInt64(FileRecord.SubValue(362, i, j).StringValue, StringFunc.EngCulture);
                    CurDeductions += mLineDeduction[i - 1];
                    // calculate values
                    LineCharges += mLineCharge[i - 1];
                    // Example: charge 10000 with payments of 2000 own and 1000 other gives open
                    // 7000; with prior deduction 500 and current deduction 1500 the line benefit
                    // is 5000, stored in field 364 for that line.
                    mLineOpenAmount[i - 1] = (mLineCharge[i - 1] - mLinePriorPayment[i - 1]);
                    mLineBenefit[i - 1] = mLineOpenAmount[i - 1] - mLineMyPriorDeduction[i - 1] - mLineDeduction[i - 1];
                    ClaimItem.Value(364, i).StringValue = Convert.ToString(mLineBenefit[i - 1]);
                }
            }
            catch
            {
                log.ErrorMessage("Can't get Line Variables");
            }

            // Built from line charges and the claim-level payments, so line-level payments in
            // field 312 do not reduce it here.
            OpenAmount = LineCharges - PaymentsByOthers - MyPayments;


            try
            {
                // get Patient Paid
                if (FileRecord.Field(132).Locate("F5", out n, "AL"))
                {
                    // The F5 amount is what the patient paid and is subtracted from OpenAmount.
                    if (!string.IsNullOrEmpty(FileRecord.Value(133, n).StringValue))
                    {
                        PatientPaid = Convert.ToInt64(FileRecord.Value(133, n).StringValue, StringFunc.EngCulture);
                        OpenAmount -= PatientPaid;
                    }
                }
            }
            catch
            {
                log.ErrorMessage("Can't get Patient Paid");
            }


            try
            {
                //get Patient owe
                if (FileRecord.Field(132).Locate("F3", out n, "AL"))
                {
                    // The F3 amount is stored only and does not enter OpenAmount or Benefit.
                    if (!string.IsNullOrEmpty(FileRecord.Value(133, n).StringValue))
                        DueFromPatient = Convert.ToInt64(FileRecord.Value(133, n).StringValue, StringFunc.EngCulture);
                }
            }
            catch
            {
                log.ErrorMessage("Can't get Estimated Due from Patient");
            }

            // estimate Benefit
            Benefit = OpenAmount - MyPriorDeduction - CurDeductions;
            // Uses the claim totals rather than the sum of line benefits, so claim-level payments,
            // patient paid and claim-level deductions affect it.
            ClaimItem.Field(214).StringValue = Benefit.ToString(); // CAS03 Amount in 835 Import
        }

        public string StrSavingAmtTotal;
        public string[] StrSavingAmtLines;
        /// <summary>
        /// A stored savings amount takes precedence: if value 3 of field 142 is set, or the
        /// NoCalculatedValues registry flag is on, the strings are formatted from the record;
        /// otherwise savings are the current amount minus the initial one.
        /// </summary>
        public void CalculateSavingAmt()
        {
            var strSavAmt = ClaimItem.Value(142, 3).StringValue;
            var linesCount = ClaimItem.Field(342).count;
            StrSavingAmtLines = new string[linesCount];
            var NoCalculatedValues = RegistryWrapper.GetRegistryWrapper().BooleanValue("NoCalculatedValues");
            if (!string.IsNullOrEmpty(strSavAmt) | NoCalculatedValues)
            {
                SavingsFromFile(strSavAmt, linesCount);
                return;
            }

            // Value 2 of field 142 is the initial amount and the current one is field 111 through
            // Oconv with "MR2"; a failed parse leaves 0.
            double.TryParse(ClaimItem.Value(142, 2).StringValue, NumberStyles.Any, StringFunc.EngCulture, out var initAmount);
            double.TryParse(ClaimItem.Oconv("MR2", 111), NumberStyles.Any, StringFunc.EngCulture, out var curAmount);
            // Amounts within a cent of each other count as unchanged, so the stored values are
            // shown instead.
            if (Math.Abs(initAmount - curAmount) < 0.01) // amounts are same
            {
                SavingsFromFile(strSavAmt, linesCount);
                return;
            }

            // Example: initial 150.00 and current 120.00 give a difference of -30, formatted as
            // currency in the English culture.
            StrSavingAmtTotal = (curAmount - initAmount).ToString("C2", StringFunc.EngCulture);
            for (var i = 1; i <= linesCount; i++)
            {
                double.TryParse(ClaimItem.SubValue(342, i, 2).StringValue, NumberStyles.Any, StringFunc.EngCulture, out initAmount);
                // Each line compares subvalue 2 of field 342 with its charge in field 299; the
                // number of lines comes from field 342, not LineCount.
                double.TryParse(ClaimItem.Oconv("MR2", 299, i), NumberStyles.Any, StringFunc.EngCulture, out curAmount);
                StrSavingAmtLines[i - 1] = (curAmount - initAmount).ToString("C2", StringFunc.EngCulture);
            }
        }
        /// <summary>
        /// Formats the stored total and subvalue 3 of each field 342 line with FormatC;
        /// StrSavingAmtLines must already be sized to linesCount, as CalculateSavingAmt does first.
        /// </summary>
        private void SavingsFromFile(string strSavAmt, int linesCount)
        {
            StrSavingAmtTotal = strSavAmt.FormatC();
            for (var i = 0; i < linesCount; i++)
            {
                StrSavingAmtLines[i] = ClaimItem.SubValue(342, i + 1, 3).StringValue.FormatC();
            }
        }

    }
}

/*
 * Works out a claim's payment figures from a multi-valued record and posts this payer's payment
 * back into it. Calculate zeroes the totals, reads claim codes, payers, claim-level and line-level
 * payments and deductions, and fills per-line arrays. It then writes each line's benefit to field
 * 364 and the claim benefit to field 214. FilePayment runs Calculate first, then copies the
 * current adjustments and line benefits into the prior-payment fields and clears the working
 * fields. CalculateSavingAmt separately fills the formatted savings strings, either from stored
 * values or from charge differences.
 */
using DynamicArrayNamespace;
using HIPAAUtilities;
using HIPAAClaimMaster.Classes;
using System;
using System.Globalization;

namespace HIPAAPrinter.kernel837
{
    public class Claim
    {
        /// <summary>
        /// The record this object reads and changes in place. Calculate and FilePayment both write
        /// into it, so callers see their results through the same DynamicArray they passed in.
        /// </summary>
        public DynamicArray ClaimItem;

        public decimal LineCharges;

        /// <summary>
        /// Sum of the amounts in field 285 whose code in field 284 is "C4", for payer value 1 only.
        /// </summary>
        public long MyPayments;

        /// <summary>
        /// Payer 1's claim-level deductions from field 212 value 1, plus each line's prior
        /// deductions from field 319 entries whose payer in field 311 matches field 82.
        /// </summary>
        public long MyPriorDeduction;

        /// <summary>
        /// Claim-level deductions from field 207 plus every line's current deductions from field
        /// 362.
        /// </summary>
        public long CurDeductions;

        /// <summary>
        /// Only the claim-level part of CurDeductions, taken before the line deductions are added.
        /// </summary>
        public long CurClaimLevelDeduction;

        public decimal Benefit;

        /// <summary>
        /// Payments from payers 2 and up whose field 284 code passes the "D C4 N1" test.
        /// </summary>
        public long PaymentsByOthers;

        public long DeductionsByOthers;

        /// <summary>
        /// PaymentsByOthers plus MyPayments.
        /// </summary>
        public long PriorPayments;

        public decimal OpenAmount;

        /// <summary>
        /// Field 111, replaced by the amount paired with code "C5" in fields 132/133 when that code
        /// is present.
        /// </summary>
        public long ClaimAmount;

        public long PatientPaid;

        public long EstimatedAmountDue;

        public long DueFromPatient;

        /// <summary>
        /// Sum of field 303 per line divided by 100.0, so a stored 1250 adds 12.5.
        /// </summary>
        public double NonCoveredCharges;

        /// <summary>
        /// Number of values in field 80; value 1 is this payer, values 2 and up are the other
        /// payers.
        /// </summary>
        public int Payers;

        public int LineCount;

        public string ClaimType;

        /// <summary>
        /// The per-line arrays are zero-based, so line X of the record sits at index X-1. Calculate
        /// reallocates them with LineCount entries on each call.
        /// </summary>
        public decimal[] mLineBenefit;

        public decimal[] mLineCharge;

        public long[] mLineDeduction;

        public long[] mLinePriorPayment;

        public long[] mLineMyPayment;

        public long[] mLinePaymentsByOthers;

        public long[] mLineNonCovered;

        public decimal[] mLineOpenAmount;

        public long[] mLineMyPriorDeduction;

        /// <summary>
        /// Payer X's payment sits at index X-1, and index 0 stays 0. The array is allocated only
        /// when Payers is greater than 1.
        /// </summary>
        public long[] mPayersPayment;

        public string StrSavingAmtTotal;

        public string[] StrSavingAmtLines;

        /// <summary>
        /// Only keeps the record; Calculate must run before the totals or line accessors hold
        /// values.
        /// </summary>
        public Claim(DynamicArray Record)
        {
            ClaimItem = Record;
        }

        /// <summary>
        /// X is zero-based, so payer 2 of field 80 is read with X = 1.
        /// </summary>
        public long PayersPayment(int X)
        {
            return mPayersPayment[X];
        }

        public DynamicArray GetItem()
        {
            return ClaimItem;
        }

        /// <summary>
        /// These line accessors take zero-based indexes into arrays that Calculate fills.
        /// </summary>
        public decimal LineCharge(int X)
        {
            return mLineCharge[X];
        }

        public decimal LineBenefit(int X)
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

        public decimal LineOpenAmount(int X)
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
        /// Calls Calculate first, so mLineBenefit and Benefit reflect the record as it stands
        /// before anything is posted.
        /// </summary>
        public void FilePayment()
        {
            int X, x;
            int Z = 0;
            bool lineAdjusted = false;

            Calculate();

            // Y counts the claim adjustments already in field 210 value 1, so new ones go after
            // them. With Y = 2 and two entries in field 205, they are written at positions 3 and
            // 4.
            int Y = ClaimItem.Value(210, 1).count;

            X = 1;
            while (X <= ClaimItem.Field(205).count)
            {
                // Each claim-level adjustment in fields 205-208 is copied into 210-213, and field
                // 209 is stamped with field 5. Field 212 value 1 is where Calculate reads
                // MyPriorDeduction, so on the next call these deductions count as prior rather
                // than current.
                ClaimItem.SubValue(209, 1, Y + X).StringValue = ClaimItem.Value(5, 1).StringValue;
                ClaimItem.SubValue(210, 1, Y + X).StringValue = ClaimItem.Value(205, X).StringValue;
                ClaimItem.SubValue(211, 1, Y + X).StringValue = ClaimItem.Value(206, X).StringValue;
                ClaimItem.SubValue(212, 1, Y + X).StringValue = ClaimItem.Value(207, X).StringValue;
                ClaimItem.SubValue(213, 1, Y + X).StringValue = ClaimItem.Value(208, X).StringValue;
                X++;
            }

            X = 1;
            while (X <= LineCount)
            {
                // A single line with adjustments in field 360 is enough to force the claim-level
                // "C4" entry below, even when all benefits are zero.
                if (ClaimItem.Value(360, X).count > 0)
                    lineAdjusted = true;
                if (mLineBenefit[X - 1] != 0m || ClaimItem.Value(360, X).count > 0)
                {
                    // Z appends a new entry after the existing ones in field 311. Because field
                    // 311 is set to field 82, the next Calculate treats this entry as this payer's
                    // own: field 312 becomes part of the prior payment and the deductions in field
                    // 319 become prior deductions.
                    Z = ClaimItem.Value(311, X).count + 1;
                    ClaimItem.SubValue(311, X, Z).StringValue = ClaimItem.Value(82, 1).StringValue;
                    ClaimItem.SubValue(312, X, Z).StringValue = mLineBenefit[X - 1].ToString();
                    ClaimItem.SubValue(313, X, Z).StringValue = ClaimItem.Value(298, X).StringValue;
                    ClaimItem.SubValue(314, X, Z).StringValue = ClaimItem.Value(297, X).StringValue;
                    ClaimItem.SubValue(315, X, Z).StringValue = ClaimItem.Value(301, X).StringValue;
                    ClaimItem.SubValue(316, X, Z).StringValue = ClaimItem.Value(366, X).StringValue;

                    x = 1;
                    while (x <= ClaimItem.Value(360, X).count)
                    {
                        // All the line's adjustments from fields 360-363 are packed into the
                        // single entry Z. The first one is stored as-is, and later ones are joined
                        // with Unidata.TM, so adjustments a and b become a, TM, b.
                        if (string.IsNullOrEmpty(ClaimItem.SubValue(317, X, Z)))
                        {
                            ClaimItem.SubValue(317, X, Z).StringValue = ClaimItem.SubValue(360, X, x).StringValue;
                            ClaimItem.SubValue(318, X, Z).StringValue = ClaimItem.SubValue(361, X, x).StringValue;
                            ClaimItem.SubValue(319, X, Z).StringValue = ClaimItem.SubValue(362, X, x).StringValue;
                            ClaimItem.SubValue(320, X, Z).StringValue = ClaimItem.SubValue(363, X, x).StringValue;
                        }
                        else
                        {
                            ClaimItem.SubValue(317, X, Z).StringValue = ClaimItem.SubValue(317, X, Z).StringValue + Unidata.TM + ClaimItem.SubValue(360, X, x).StringValue;
                            ClaimItem.SubValue(318, X, Z).StringValue = ClaimItem.SubValue(318, X, Z).StringValue + Unidata.TM + ClaimItem.SubValue(361, X, x).StringValue;
                            ClaimItem.SubValue(319, X, Z).StringValue = ClaimItem.SubValue(319, X, Z).StringValue + Unidata.TM + ClaimItem.SubValue(362, X, x).StringValue;
                            ClaimItem.SubValue(320, X, Z).StringValue = ClaimItem.SubValue(320, X, Z).StringValue + Unidata.TM + ClaimItem.SubValue(363, X, x).StringValue;
                        }
                        x++;
                    }
                    ClaimItem.SubValue(321, X, Z).StringValue = ClaimItem.Value(5, 1).StringValue;
                    ClaimItem.SubValue(322, X, Z).StringValue = ClaimItem.Value(366, X).StringValue;
                }
                X++;
            }
            // The count of field 210 includes the adjustments appended above, so any claim-level
            // adjustment also triggers the entry.
            if (Benefit != 0m || lineAdjusted || ClaimItem.Value(210, 1).count > 0)
            {
                // Passes -1 as the position instead of a counted index. The "C4" code is the one
                // Calculate sums into MyPayments, so this benefit counts as a payment on the next
                // call.
                ClaimItem.SubValue(284, 1, -1).StringValue = "C4";
                ClaimItem.SubValue(285, 1, -1).StringValue = Benefit.ToString();
            }

            // Clears the working adjustments and the line benefits in field 364 after posting, so
            // a second FilePayment does not post them again.
            ClaimItem.Field(360).StringValue = "";
            ClaimItem.Field(361).StringValue = "";
            ClaimItem.Field(362).StringValue = "";
            ClaimItem.Field(363).StringValue = "";
            ClaimItem.Field(364).StringValue = "";
            ClaimItem.Field(205).StringValue = "";
            ClaimItem.Field(206).StringValue = "";
            ClaimItem.Field(207).StringValue = "";
            ClaimItem.Field(208).StringValue = "";
        }

        public void Calculate()
        {
            // All totals are reset because Calculate can be called more than once on the same
            // record, for example again by FilePayment.
            PaymentsByOthers = 0L;
            CurClaimLevelDeduction = 0L;
            LineCharges = 0m;
            MyPayments = 0L;
            MyPriorDeduction = 0L;
            CurDeductions = 0L;
            Benefit = 0m;
            PaymentsByOthers = 0L;
            DeductionsByOthers = 0L;
            PriorPayments = 0L;
            OpenAmount = 0m;
            ClaimAmount = 0L;
            NonCoveredCharges = 0.0;
            ClaimType = ClaimItem.Field(130).StringValue;
            // An empty field 131 leaves LineCount as it was, which is 0 on a new object. A value
            // that will not parse returns at once, leaving the totals zeroed and the arrays
            // untouched.
            if (!string.IsNullOrEmpty(ClaimItem.Field(131).StringValue))
            {
                try
                {
                    LineCount = Convert.ToInt32(ClaimItem.Field(131).StringValue, StringFunc.EngCulture);
                }
                catch
                {
                    return;
                }
            }

            Payers = ClaimItem.Field(80).count;
            if (Payers > 1)
                mPayersPayment = new long[Payers];

            mLineCharge = new decimal[LineCount];
            mLineDeduction = new long[LineCount];
            mLinePriorPayment = new long[LineCount];
            mLineNonCovered = new long[LineCount];
            mLineOpenAmount = new decimal[LineCount];
            mLineBenefit = new decimal[LineCount];
            mLineMyPayment = new long[LineCount];
            mLinePaymentsByOthers = new long[LineCount];
            mLineMyPriorDeduction = new long[LineCount];
            try
            {
                // This OpenAmount is provisional; it is replaced from the line charges further
                // down.
                ClaimAmount = !string.IsNullOrEmpty(ClaimItem.Field(111).StringValue) ? Convert.ToInt64(ClaimItem.Field(111).StringValue, StringFunc.EngCulture) : 0L;
                OpenAmount = ClaimAmount;
            }
            catch
            {
            }

            int X, x, y;
            long q, ded;
            // Fields 132 and 133 are parallel code/amount lists. Locate gives the position y of
            // the code, and the amount is read from field 133 at the same y.
            if (ClaimItem.Field(132).Locate("C5", out y, "AL"))
            {
                try
                {
                    EstimatedAmountDue = !string.IsNullOrEmpty(ClaimItem.Value(133, y).StringValue) ? Convert.ToInt64(ClaimItem.Value(133, y).StringValue, StringFunc.EngCulture) : 0L;
                    ClaimAmount = EstimatedAmountDue;
                }
                catch
                {
                }
            }

            try
            {
                // Sums field 207 over as many entries as field 205 holds. A value that will not
                // parse aborts the rest of the sum silently, keeping what was added so far.
                y = ClaimItem.Field(205).count;
                X = 1;
                while (X <= y)
                {
                    if (!string.IsNullOrEmpty(ClaimItem.Value(207, X).StringValue))
                        CurDeductions += Convert.ToInt64(ClaimItem.Value(207, X).StringValue, StringFunc.EngCulture);
                    X++;
                }

                CurClaimLevelDeduction = CurDeductions;
            }
            catch
            {
            }

            try
            {
                x = 1;
                while (x <= ClaimItem.Value(212, 1).count)
                {
                    if (!string.IsNullOrEmpty(ClaimItem.SubValue(212, 1, x).StringValue))
                        MyPriorDeduction += Convert.ToInt64(ClaimItem.SubValue(212, 1, x).StringValue, StringFunc.EngCulture);
                    x++;
                }
            }
            catch
            {
            }

            try
            {
                DeductionsByOthers = 0L;
                X = 2;
                while (X <= Payers)
                {
                    x = 1;
                    while (x <= ClaimItem.Value(212, X).count)
                    {
                        if (!string.IsNullOrEmpty(ClaimItem.SubValue(212, X, x).StringValue))
                            DeductionsByOthers += Convert.ToInt64(ClaimItem.SubValue(212, X, x).StringValue, StringFunc.EngCulture);

                        x++;
                    }

                    X++;
                }
            }
            catch
            {
            }
            if (Payers > 1)
            {
                try
                {
                    X = 2;
                    while (X <= Payers)
                    {
                        x = 1;
                        while (x <= ClaimItem.Value(284, X).count)
                        {
                            // IndexOf is a substring test, and "".IndexOf gives 0. That is why the
                            // empty code is excluded separately.
                            if ("D C4 N1".IndexOf(ClaimItem.SubValue(284, X, x).StringValue) >= 0 && !string.IsNullOrEmpty(ClaimItem.SubValue(284, X, x).StringValue) && !string.IsNullOrEmpty(ClaimItem.SubValue(285, X, x).StringValue))
                            {
                                PaymentsByOthers += Convert.ToInt64(ClaimItem.SubValue(285, X, x).StringValue, StringFunc.EngCulture);
                                mPayersPayment[X - 1] += Convert.ToInt64(ClaimItem.SubValue(285, X, x).StringValue, StringFunc.EngCulture);
                            }
                            x++;
                        }
                        X++;
                    }

                    PriorPayments += PaymentsByOthers;
                }
                catch
                {
                }
            }

            try
            {
                x = 1;
                while (x <= ClaimItem.Value(284, 1).count)
                {
                    // For payer 1, only the exact code "C4" counts, unlike the wider test used for
                    // the other payers.
                    if (ClaimItem.SubValue(284, 1, x).StringValue == "C4" && !string.IsNullOrEmpty(ClaimItem.SubValue(285, 1, x).StringValue))
                        MyPayments += Convert.ToInt64(ClaimItem.SubValue(285, 1, x).StringValue, StringFunc.EngCulture);
                    x++;
                }

                PriorPayments += MyPayments;
            }
            catch
            {
            }

            try
            {
                X = 1;
                while (X <= LineCount)
                {
                    mLineMyPriorDeduction[X - 1] = 0L;
                    mLineBenefit[X - 1] = 0m;
                    mLineOpenAmount[X - 1] = 0m;
                    decimal lineChg;
                    // A line charge that will not parse stays 0, from the fresh array.
                    if (decimal.TryParse(ClaimItem.Value(299, X).StringValue, NumberStyles.Number, StringFunc.EngCulture, out lineChg))
                        mLineCharge[X - 1] = lineChg;
                    if (!string.IsNullOrEmpty(ClaimItem.Value(303, X).StringValue))
                    {
                        if (long.TryParse(ClaimItem.Value(303, X).StringValue, NumberStyles.Any, StringFunc.EngCulture, out q))
                        {
                            mLineNonCovered[X - 1] = q;
                            NonCoveredCharges += q / 100.0;
                        }
                    }

                    mLinePriorPayment[X - 1] = 0L;
                    x = 1;
                    while (x <= ClaimItem.Value(312, X).count)
                    {
                        q = 0L;
                        if (!string.IsNullOrEmpty(ClaimItem.SubValue(312, X, x).StringValue))
                            long.TryParse(ClaimItem.SubValue(312, X, x).StringValue, NumberStyles.Integer, StringFunc.EngCulture, out q);

                        mLinePriorPayment[X - 1] += q;
                        // Entries for this payer overwrite mLineMyPayment, and all other entries
                        // overwrite mLinePaymentsByOthers. If several entries match, the last one
                        // wins in each, while mLinePriorPayment adds them all.
                        if (ClaimItem.SubValue(311, X, x).StringValue == ClaimItem.Value(82, 1).StringValue)
                        {
                            mLineMyPayment[X - 1] = q;
                            // The split only gives the number of text parts in field 319. Each
                            // part is then read through TextValue with a 1-based index and summed
                            // when it parses.
                            string[] NumStr = ClaimItem.SubValue(319, X, x).StringValue.Split(Convert.ToChar(Unidata.TM));
                            y = 0;
                            while (y < NumStr.Length)
                            {
                                if (!string.IsNullOrEmpty(ClaimItem.TextValue(319, X, x, y + 1).StringValue) && long.TryParse(ClaimItem.TextValue(319, X, x, y + 1).StringValue, NumberStyles.Integer, StringFunc.EngCulture, out ded))
                                    mLineMyPriorDeduction[X - 1] += ded;

                                y++;
                            }
                        }
                        else
                            mLinePaymentsByOthers[X - 1] = q;

                        x++;
                    }
                    MyPriorDeduction += mLineMyPriorDeduction[X - 1];
                    mLineDeduction[X - 1] = 0L;
                    x = 1;
                    while (x <= ClaimItem.Value(362, X).count)
                    {
                        if (!string.IsNullOrEmpty(ClaimItem.SubValue(362, X, x).StringValue) && long.TryParse(ClaimItem.SubValue(362, X, x).StringValue, NumberStyles.Integer, StringFunc.EngCulture, out ded))
                            mLineDeduction[X - 1] += ded;

                        x++;
                    }

                    CurDeductions += mLineDeduction[X - 1];

                    LineCharges += mLineCharge[X - 1];
                    // Example: charge 100, prior payments 30, my prior deductions 5, current
                    // deductions 10 give an open amount of 70 and a benefit of 55. The benefit is
                    // written to field 364 for FilePayment and others to use.
                    mLineOpenAmount[X - 1] = mLineCharge[X - 1] - mLinePriorPayment[X - 1];
                    mLineBenefit[X - 1] = mLineOpenAmount[X - 1] - mLineMyPriorDeduction[X - 1] - mLineDeduction[X - 1];
                    ClaimItem.Value(364, X).StringValue = Convert.ToString(mLineBenefit[X - 1]);
                    X++;
                }
            }
            catch
            {
            }

            // Example: line charges 200, other payers 50 and my payments 30 give 120. An "F5"
            // patient payment of 20 then brings it to 100.
            OpenAmount = LineCharges - PaymentsByOthers - MyPayments;
            try
            {
                if (ClaimItem.Field(132).Locate("F5", out y, "AL"))
                {
                    if (!string.IsNullOrEmpty(ClaimItem.Value(133, y).StringValue))
                    {
                        PatientPaid = Convert.ToInt64(ClaimItem.Value(133, y).StringValue, StringFunc.EngCulture);
                        OpenAmount -= PatientPaid;
                    }
                }
            }
            catch
            {
            }

            try
            {
                if (ClaimItem.Field(132).Locate("F3", out y, "AL"))
                {
                    if (!string.IsNullOrEmpty(ClaimItem.Value(133, y).StringValue))
                        DueFromPatient = Convert.ToInt64(ClaimItem.Value(133, y).StringValue, StringFunc.EngCulture);
                }
            }
            catch
            {
            }

            // Claim-level benefit. Continuing the example, prior deductions 10 and current
            // deductions 15 give 75, which is stored in field 214.
            Benefit = OpenAmount - MyPriorDeduction - CurDeductions;
            ClaimItem.Field(214).StringValue = Benefit.ToString();
        }

        public void CalculateSavingAmt()
        {
            // Field 142 value 3 holds a stored savings total. If it is present, or the registry
            // flag NoCalculatedValues is set, the stored values are only formatted.
            string strSaveingFile = ClaimItem.Value(142, 3).StringValue;
            int lineCount = ClaimItem.Field(342).count;
            StrSavingAmtLines = new string[lineCount];
            bool hideCalculatedInfo = RegistryWrapper.GetRegistryWrapper().BooleanValue("NoCalculatedValues");
            if ((!string.IsNullOrEmpty(strSaveingFile)) | hideCalculatedInfo)
            {
                SavingsFromFile(strSaveingFile, lineCount);
            }
            else
            {
                double totalChrg, totalValue;

                // double.TryParse sets the result to 0 on failure, so a blank total counts as 0 in
                // the comparison.
                double.TryParse(ClaimItem.Value(142, 2).StringValue, NumberStyles.Any, StringFunc.EngCulture, out totalChrg);
                double.TryParse(ClaimItem.Oconv("MR2", 111), NumberStyles.Any, StringFunc.EngCulture, out totalValue);
                // Totals within 0.01 of each other mean there is nothing to compute, and the
                // stored line values are used instead.
                if (Math.Abs(totalChrg - totalValue) < 0.01)
                {
                    //we don't have to calculate anything
                    SavingsFromFile(strSaveingFile, lineCount);
                }
                else
                {
                    // Savings are the converted field 111 minus field 142 value 2, formatted as
                    // currency with two decimals. Example: 150.00 against 120.00 gives a savings
                    // of 30.00.
                    StrSavingAmtTotal = (totalValue - totalChrg).ToString("C2", StringFunc.EngCulture);
                    for (int xas = 1; xas <= lineCount; xas++)
                    {
                        // Each line compares subvalue 2 of field 342 with the converted line
                        // charge from field 299. The 1-based line xas is stored at index xas-1.
                        double.TryParse(ClaimItem.SubValue(342, xas, 2).StringValue, NumberStyles.Any, StringFunc.EngCulture, out totalChrg);
                        double.TryParse(ClaimItem.Oconv("MR2", 299, xas), NumberStyles.Any, StringFunc.EngCulture, out totalValue);
                        StrSavingAmtLines[xas - 1] = (totalValue - totalChrg).ToString("C2", StringFunc.EngCulture);
                    }
                }
            }
        }

        /// <summary>
        /// StrSavingAmtLines must already hold at least linesCount entries, as CalculateSavingAmt
        /// ensures. Line totals come from subvalue 3 of field 342.
        /// </summary>
        public void SavingsFromFile(string strSavAmt, int linesCount)
        {
            StrSavingAmtTotal = StringFunc.FormatC(strSavAmt);
            for (int i = 0; i < linesCount; i++)
            {
                StrSavingAmtLines[i] = StringFunc.FormatC(ClaimItem.SubValue(342, i + 1, 3).StringValue);
            }
        }
    }

}

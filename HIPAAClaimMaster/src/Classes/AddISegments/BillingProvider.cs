/*
 * Prints the billing provider block of the claim: a header, name and address details, reference
 * IDs, a taxonomy code and contact numbers, enclosed in a box. _Paint picks which parts apply from
 * the claim type, the target form, a registry setting and the claim fields, and uses PrintAllInfo
 * for the full name-and-address layout. Each part first goes through PrintHeaderIfNecessary. It
 * compares the cursor with the position saved at entry, so the header is printed once, just before
 * the first output. Rows are placed on the shared mImageHeight cursor in steps of 5.
 */
using System.Drawing;
using HIPAAUtilities;

namespace HIPAAClaimMaster.Classes.AddISegments;
internal class BillingProvider : AddISegment
{
    /// <summary>
    /// Header text; the one-argument constructor uses "Billing Provider".
    /// </summary>
    private readonly string _providerName;
    public BillingProvider(AddIform frm) : base(frm)
    {
        _providerName = "Billing Provider";
    }

    public BillingProvider(AddIform frm, string name) : base(frm)
    {
        _providerName = name;
    }

    /// <summary>
    /// Draws through DrawLabel and DrawText at the current cursor. Empty first, middle and suffix
    /// parts get no label or value. References from fields 28 and 29 fill two columns, and the
    /// advance after the loop ends the last row whether it holds one entry or two.
    /// </summary>
    private void PrintAllInfo()
    {
        DrawLabel("Name:", 8f);
        DrawText(Claim.Field(18).StringValue, 25f);
        if (!string.IsNullOrEmpty(Claim.Field(19).StringValue))
        {
            DrawLabel("First:", 60f);
            DrawText(Claim.Field(19).StringValue, 80f);
        }
        if (!string.IsNullOrEmpty(Claim.Field(20).StringValue))
        {
            DrawLabel("Middle:", 120f);
            DrawText(Claim.Field(20).StringValue, 140f);
        }
        if (!string.IsNullOrEmpty(Claim.Field(21).StringValue))
        {
            DrawLabel("Suffix:", 180f);
            DrawText(Claim.Field(21).StringValue, 190f);
        }
        mImageHeight += 5;
        DrawLabel("Address:", 8f);
        // Multivalue marks in the address are turned into spaces so every part prints on one row.
        DrawText(Claim.Field(24).StringValue.Replace(Unidata.VM, " "), 25f);
        mImageHeight += 5;
        DrawLabel("City:", 8f); DrawLabel("State:", 70f); DrawLabel("Zip:", 110f);
        DrawText(Claim.Field(25).StringValue, 25f);
        DrawText(Claim.Field(26).StringValue, 80f);
        DrawText(Claim.Value(27, 1).StringValue, 120f);
        if (!string.IsNullOrEmpty(Claim.Value(27, 2).StringValue))
        {
            DrawLabel("Country:", 140f);
            DrawText(Claim.Value(27, 2).StringValue, 150f);
        }

        if (!string.IsNullOrEmpty(Claim.Value(27, 3).StringValue))
        {
            DrawLabel("Subdivision:", 160f);
            DrawText(Claim.Value(27, 3).StringValue, 175f);
        }
        mImageHeight += 5;
        if (!string.IsNullOrEmpty(Claim.Field(23).StringValue))
        {
            DrawLabel(DictionariesMethods.RefLookUpInDict(Dictionaries.IDCode,
            Claim.Field(22).StringValue), 8f);
            DrawText(Claim.Field(23).StringValue, 70f);
            mImageHeight += 5;
        }
        int totalValueCount = Claim.Field(28).count;

        for (int i = 1; i <= totalValueCount; i++)
        {
            // x is 0 for odd i (left column at 8) and 1 for even i (right column, shifted 100); a
            // row advances only after a right entry that is not the last.
            int x = (i + 1) % 2;
            int y = x * 100;
            DrawLabel(DictionariesMethods.RefLookUpInDict(Dictionaries.REFCode,
            Claim.Value(28, i).StringValue), 8 + y);
            DrawText(Claim.Value(29, i).StringValue, 65 + y);
            if (x == 1 && i < totalValueCount)
                mImageHeight += 5;
        }

        mImageHeight += 5;
    }

    protected override bool _Paint()
    {
        // No references in field 28 means the whole block is skipped and counts as painted.
        if (string.IsNullOrEmpty(Claim.Field(28).StringValue))
            return true;
        // Reserves 15 plus 2.5 per reference, rounded down by integer division: 5 references need
        // 12 + 15 = 27.
        if (CheckForNewPage((Claim.Field(28).count * 5 / 2) + 15))
            return false;
        // Cursor at entry; the header check and the final box compare against it to tell whether
        // anything was drawn.
        int mTopHeight = mImageHeight;
        int i = 1;
        // For an institutional claim printed on ub04 the reference loops below start at the fourth
        // entry, skipping the first three.
        if (addIform.ClaimType == "I" && addIform.StrFormToPrint == "ub04")
            i = 4;
        bool printFollowingInfo = false;
        int TELocation;
        // On cms1500, unless the NoPayToProviderInBox33CMS registry flag is set, an "87" entry in
        // field 34 selects the full layout; printFollowingInfo then skips the reference lists and
        // forces the contact list.
        if (addIform.StrFormToPrint == "cms1500" &&
            !RegistryWrapper.GetRegistryWrapper().BooleanValue("NoPayToProviderInBox33CMS") &&
                Claim.Field(34).Locate("87", out TELocation, "AL"))
        {
            PrintHeaderIfNecessary(mTopHeight);
            PrintAllInfo();
            printFollowingInfo = true;
        }

        var totalNumberOfNF = 0;
        if (!printFollowingInfo)
        {
            // With "XX" in field 22, EI and SY references are left out; otherwise G2, N5 and 1G
            // are. Only printed entries count toward the column position.
            if (Claim.Field(22).StringValue == "XX")
            {
                for (int refCounter = i; refCounter <= Claim.Field(28).count; refCounter++)
                {
                    if ((string)Claim.Value(28, refCounter) == "EI" ||
                        Claim.Value(28, refCounter).StringValue == "SY")
                        continue;
                    totalNumberOfNF++;
                    PrintHeaderIfNecessary(mTopHeight);
                    // The column comes from the printed count: entry 1 goes left at 8, entry 2
                    // goes right at 108, and the row advances after each right entry.
                    oPrinter!.DrawString(DictionariesMethods.RefLookUpInDict(
                        Dictionaries.REFCode, Claim.Value(28, refCounter).StringValue),
                        LabelFont, PaintBrush, 8F + (((totalNumberOfNF + 1) % 2) * 100),
                        mImageHeight);
                    oPrinter.DrawString(Claim.Value(29, refCounter).StringValue,
                        DataFont, Brushes.Black, 65 + (((totalNumberOfNF + 1) % 2) * 100),
                        mImageHeight);
                    if (((totalNumberOfNF + 1) % 2) == 1)
                    {
                        mImageHeight = mImageHeight + 5;
                    }
                }

                // An odd printed count leaves the last row open, so it is closed here; with 3
                // entries the rows advance after the 2nd and here.
                if (((totalNumberOfNF + 1) % 2) == 0 && totalNumberOfNF > 0)
                    mImageHeight = mImageHeight + 5;
            }
            else
            {
                for (int refCounter = i; refCounter <= Claim.Field(28).count; refCounter++)
                {
                    if ((string)Claim.Value(28, refCounter) == "G2" ||
                        Claim.Value(28, refCounter).StringValue == "N5" ||
                        Claim.Value(28, refCounter).StringValue == "1G")
                        continue;
                    totalNumberOfNF++;
                    PrintHeaderIfNecessary(mTopHeight);
                    oPrinter!.DrawString(DictionariesMethods.RefLookUpInDict(
                        Dictionaries.REFCode, Claim.Value(28, refCounter).StringValue),
                        LabelFont, PaintBrush, 8F + (((totalNumberOfNF + 1) % 2) * 100),
                        mImageHeight);
                    oPrinter.DrawString(Claim.Value(29, refCounter).StringValue, DataFont,
                        Brushes.Black, 65 + (((totalNumberOfNF + 1) % 2) * 100), mImageHeight);
                    if (((totalNumberOfNF + 1) % 2) == 1)
                        mImageHeight = mImageHeight + 5;
                }

                if (((totalNumberOfNF + 1) % 2) == 0 && totalNumberOfNF > 0)
                    mImageHeight = mImageHeight + 5;
            }
        }

        // The taxonomy row is printed here only when field 17 is tagged "BI"; the code itself is
        // value 3.
        if (Claim.Value(17, 1).StringValue == "BI")
        {
            PrintHeaderIfNecessary(mTopHeight);
            oPrinter!.DrawString("Billing Provider's Taxonomy Code", LabelFont,
                PaintBrush, 8F, mImageHeight);
            oPrinter.DrawString(Claim.Value(17, 3).StringValue, DataFont, Brushes.Black,
                60F, mImageHeight);
            mImageHeight = mImageHeight + 5;
        }

        bool TEContactFound = false;
        // Contacts print after the full layout, when there are several, or when the only one is
        // not "TE"; a single "TE" entry is not shown.
        int totalNumberOfTE = Claim.Field(31).count;
        if (printFollowingInfo)
            TEContactFound = true;
        else if (totalNumberOfTE == 1)
        {
            if (Claim.Value(31, 1).StringValue != "TE")
                TEContactFound = true;
        }
        else if (totalNumberOfTE > 1)
            TEContactFound = true;

        if (TEContactFound)
        {
            PrintHeaderIfNecessary(mTopHeight);
            var teCounter = 1;
            for (; teCounter <= totalNumberOfTE; teCounter++)
            {
                var title = "";
                switch (Claim.Value(31, teCounter).StringValue)
                {
                    case "EX":
                        title = "Telephone Extension: ";
                        break;
                    case "EM":
                        title = "Electronic Mail: ";
                        break;
                    case "FX":
                        title = "Facsimile: ";
                        break;
                    case "TE":
                        title = "Telephone: ";
                        break;
                }

                // Odd counters go left and even ones right; the row advances after each right
                // entry.
                oPrinter!.DrawString(title, LabelFont,
                    PaintBrush, 8F + (((teCounter - 1) % 2) * 100), mImageHeight);
                oPrinter.DrawString(StringFunc.Phone(Claim.Value(32, teCounter).StringValue),
                    DataFont, Brushes.Black, 65F + (((teCounter - 1) % 2) * 100), mImageHeight);
                if (teCounter % 2 == 0)
                    mImageHeight = mImageHeight + 5;
            }
            // teCounter ends at count + 1, so an even value means an odd count and an open last
            // row; 3 contacts end at 4 and advance here.
            if (teCounter % 2 == 0)
                mImageHeight = mImageHeight + 5;
        }

        if (mImageHeight > mTopHeight)
        {
            // The box starts below the 5-unit header that PrintHeaderIfNecessary adds, and below
            // the 10 gap when that gap was added.
            int boxTop = mTopHeight > 10 ? mTopHeight + 15 : mTopHeight + 5;
            oPrinter!.DrawRectangle(DrawPen, 5F, boxTop, 195F,
                mImageHeight - boxTop);
        }
        return true;
    }

    private void PrintHeaderIfNecessary(int mTopHeight)
    {
        // Acts only while the cursor still equals the entry position, which holds just before the
        // first output.
        if (mImageHeight != mTopHeight)
            return;

        // Below the top of a page, a 10-unit gap separates this block from the one above.
        if (mImageHeight > 10)
        mImageHeight = mImageHeight + 10;

        oPrinter!.DrawString(_providerName, HeaderFont, Brushes.Black, 8F, mImageHeight);
        mImageHeight = mImageHeight + 5;
    }
}

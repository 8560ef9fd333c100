/*
 * Draws the 2012 ADA dental claim form through the inherited oPrinter and fills it from a
 * DynamicArray claim record. PaintForm draws the blank layout, using PaintADAforms_2012 and the
 * InfoBox helper, unless the DentalNoForm registry flag is set. WriteHeader fills the claim-level
 * boxes and calls WriteExtraInfo for the block at the top right. ExtractDetail fills one row of
 * the service grid. The layout code and the data code share hard-coded page coordinates, so a box
 * that moves in PaintADAforms_2012 must also move in the writers. The fonts and the strRendering
 * choice are class state that these methods share.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections.Generic;
using System.Globalization;
using HIPAAUtilities;
using HIPAABase;
using HipaaCustomControls;
using HIPAAMessageControl;
using DynamicArrayNamespace;
using HIPAAClaimEntry.ClaimEntryInterfaces;
using HIPAAClaimMaster;

namespace HIPAAClaimMaster.Classes
{
    /// <summary>
    /// ADA 2012 version of the paper print out form.
    /// Resulting forms may be filled in and submitted
    /// if a request for paper claims exist.
    /// </summary>
    internal class ADA2012form : ADAforms
    {
        /// <summary>
        /// Five-point label font for the narrow column headings of the service grid; it is created
        /// in Initialize alongside the six-point LabelFont.
        /// </summary>
        protected Font LabelFont5;
        
        /// <summary>
        /// Called by both constructors after any base constructor has run, so these assignments
        /// replace whatever LabelFont the base set up.
        /// </summary>
        private void Initialize()
        {
            LabelFont = new Font("Arial", 6, FontStyle.Regular);
            LabelFont5 = new Font("Arial", 5, FontStyle.Regular);
        }

        /// <summary>
        /// Builds the form on a caller-supplied Graphics surface, then applies this form's fonts.
        /// </summary>
        public ADA2012form(Graphics gr)
            : base(gr)
        {
            Initialize();
        }

        /// <summary>
        /// Builds the form with the base's default setup, then applies the same fonts as the
        /// Graphics overload.
        /// </summary>
        public ADA2012form()
        {
            Initialize();
        }
        
        /// <summary>
        /// Wrapper for PaintForm.
        /// </summary>
        public override void PaintForm()
        {
            // Runs before the registry check, so the scaled image is drawn even when painting of
            // the blank form is turned off.
            ScaleImage("DentScale", 1.0f);
            // When DentalNoForm converts to true, the method stops here, so neither the form lines
            // nor the illustration notice are drawn.
            if (Convert.ToBoolean(reg["DentalNoForm"]))
                return;
            PaintADAforms_2012();
            // The notice sits at y 258.5, just below the lowest boxes, which end at 258.
            oPrinter.DrawString("For Illustration purposes only. Not for Claim Submission", SubHeaderFont,PaintBrush, 13, 258.5f);
        }

        /// <summary>
        /// Draws a reference grid every 5 page units with each line's value as a label: horizontal
        /// lines from 5 to 270 and vertical lines from 5 to 210. It is handy for reading off
        /// coordinates when placing boxes. Its pen and brush are local to the method.
        /// </summary>
        private void Grid()
        {
            Pen pen = new Pen(Color.Gray, 0.05f);
            SolidBrush brush = new SolidBrush(Color.Gray);
            // Labels sit at x 3, left of the grid, which starts at x 5; with the 5-unit step there
            // are 54 horizontal lines.
            for (int i = 5; i <= 270; i += 5)
            {
                oPrinter.DrawString(i.ToString(), LabelFont, brush, 3, i);
                oPrinter.DrawLine(pen, 5, i, 210, i);
            }
            // Same as the loop above but vertical, with labels at y 3 along the top edge.
            for (int i = 5; i <= 210; i += 5)
            {
                oPrinter.DrawString(i.ToString(), LabelFont, brush, i, 3);
                oPrinter.DrawLine(pen, i, 5, i, 270);
            }
        }

        /// <summary>
        /// Paints out the ADA form (latest version)
        /// </summary>
        protected void PaintADAforms_2012()
        {
            // These two fonts are local to this method and are disposed at its end; LabelFont and
            // LabelFont5 belong to the instance and are kept.
            Font ContextFont = new Font("Arial", 7, FontStyle.Regular);
            Font HeaderTitleFont = new Font("Arial", 11, FontStyle.Regular);
            System.Diagnostics.Stopwatch time = new System.Diagnostics.Stopwatch();
            time.Start();

            // Labels for the top-right submission block; WriteExtraInfo prints the values at x
            // 135, beside these labels at x 112.
            oPrinter.DrawString("Sender ID: ", ContextFont, PaintBrush, 112, 10);
            oPrinter.DrawString("Create Date:", ContextFont, PaintBrush, 112, 14);
            oPrinter.DrawString("Orig. Ref. No: ", ContextFont, PaintBrush, 112, 18);
            oPrinter.DrawString("Submitter's Name: ", ContextFont, PaintBrush, 112, 21.5f);
            oPrinter.DrawString("Frequency Type: ", ContextFont, PaintBrush, 112, 25);

            oPrinter.DrawString("ADA",HeaderFont ,PaintBrush, 13, 8.3f);
            oPrinter.DrawString("American Dental Association", HeaderTitleFont, PaintBrush, 24, 8.3f);
            oPrinter.DrawString("®", ContextFont, PaintBrush, 72, 8.3f);
            oPrinter.DrawString("Dental Claim Form",HeaderFont , PaintBrush, 78, 8.3f);

            // MainBox and InfoBox take corner coordinates (x1, y1, x2, y2), not a width and
            // height; this section runs from y 13 to 36.5 on the left half, which ends at x 110.8.
            MainBox(13, 13, 110.8f, 36.5f, "HEADER INFORMATION");
            time.Stop();
            
            // The checkbox positions below are matched by CheckedBoxSmall calls in WriteHeader
            // (16.5 and 50 against 16 and 49.5), so keep both in step.
            InfoBox(13, 16.5f, 110.8f, 28.5f, "1. Type of Transaction (Check all applicable boxes)"); // Complete Header
            CheckBox(16,21,"Statement of Actual Services");
            CheckBox(49.5f,  21, "Request for Predetermination/Preauthorization");
            CheckBox(16, 24.8f, "EPSDT/Title XIX");

            InfoBox(13, 28.5f, 110.8f, 36.5f, "2. Predetermination/Preauthorization Number");

            MainBox(13, 36.5f, 110.8f, 60.5f, "INSURANCE COMPANY/DENTAL BENEFIT PLAN INFORMATION");
            InfoBox(13, 40f, 110.8f, 60.5f, "3. Company/Plan Name, Address, City, State, Zip Code");

            // Items 4 to 11 fill the rest of the left column down to y 109, where the service
            // record starts.
            MainBox(13, 60.5f, 110.8f, 109, "OTHER COVERAGE");
            oPrinter.DrawString("(Mark applicable box and complete items 5-11. If none, leave blank.)", LabelFont, PaintBrush, 38, 61);
            InfoBox(13, 64f, 110.8f, 68, "4. Dental?");
            CheckBox(25, 64.5f, "");
            oPrinter.DrawString("Medical?", LabelFont, PaintBrush, 35, 64.5f);
            CheckBox(45, 64.5f, "");
            oPrinter.DrawString("(If both, complete 5-11 for dental only.)", LabelFont, PaintBrush, 60, 64.5f);
            InfoBox(13, 68, 110.8f, 76, "5. Name of Policyholder/Subscriber in #4 (Last, First, Middle Initial, Suffix)");
            InfoBox(13, 76, 48, 84, "6. Date of Birth (MM/DD/CCYY)");
            InfoBox(48, 76, 66, 84, "7. Gender");
            CheckBox(50, 80.5f, "M");
            CheckBox(57, 80.5f, "F");
            InfoBox(66, 76, 110.8f, 84, "8. Policyholder/Subscriber ID (SSN or ID#)");
            InfoBox(13, 84, 48, 92, "9. Plan/Group Number");
            InfoBox(48, 84, 110.8f, 92, "10. Patient's Relationship to Person named in #5");
            CheckBox(50, 88.5f, "Self");
            CheckBox(62, 88.5f, "Spouse");
            CheckBox(76, 88.5f, "Dependent");
            CheckBox(93, 88.5f, "Other");
            InfoBox(13, 92, 110.8f, 109, "11. Other Insurance Company/Dental Benefit Plan Name, Address, City, State, Zip Code");

            // The right column starts at x 110.8, where the left sections end, and runs to the
            // right edge at 207.
            MainBox(110.8f, 28.5f, 207.0f, 69, "POLICYHOLDER/SUBSCRIBER INFORMATION");
            oPrinter.DrawString("(For Insurance Company Named in #3)", LabelFont, PaintBrush, 170f, 29);
            InfoBox(110.8f, 32, 207.0f, 52.2f, "12.Policyholder/Subscriber Name (Last, First, Middle Initial, Suffix), Address, City, State, Zip Code");
            InfoBox(110.8f, 52.2f, 145.5f, 60, "13. Date of Birth (MM/DD/CCYY)");
            InfoBox(145.5f, 52.2f, 163.3f, 60, "14. Gender");
            CheckBox(148.8f, 56.2f, "M");
            CheckBox(155.8f, 56.2f, "F");
            InfoBox(163.3f, 52.2f, 207.0f, 60, "15. Policyholder/Subscriber ID (SSN or ID#)");
            InfoBox(110.8f, 60, 142.8f, 69, "16. Plan/Group Number");
            InfoBox(142.8f, 60, 207.0f, 69, "17. Employer Name");

            // Patient section; WriteHeader marks box 18 at x 115.5, 127.5, 141.5 and 163.6, just
            // right of these checkboxes.
            MainBox(110.8f, 69, 207.0f, 109, "PATIENT INFORMATION");
            InfoBox(110.8f, 72.5f, 177.3f, 80.5f, "18. Relationship to Policyholder/Subscriber in #12 Above");
            CheckBox(115, 77.3f, "Self");
            CheckBox(127, 77.3f, "Spouse");
            CheckBox(141, 77.3f, "Dependent Child");
            CheckBox(163, 77.3f, "Other");
            InfoBox(177.3f, 72.5f, 207.0f, 80.5f, "19. Reserved For Future");
            oPrinter.DrawString("Use", LabelFont, PaintBrush, 181.8f, 75.7f);
            InfoBox(110.8f, 80.5f, 207.0f, 101, "20. Name (Last, First, Middle Initial, Suffix), Address, City, State, Zip Code");
            InfoBox(110.8f, 101, 145.5f, 109, "21. Date of Birth (MM/DD/CCYY)");
            InfoBox(145.5f, 101, 163, 109, "22. Gender");
            CheckBox(148.8f, 105.5f, "M");
            CheckBox(155.8f, 105.5f, "F");
            InfoBox(163, 101, 207.0f, 109, "23.Patient ID/Account # (Assigned by Dentist)");

            MainBox(13, 109, 207.0f, 160.5f, "RECORD OF SERVICES PROVIDED");

            // Header cells for the service grid are drawn with DrawRectangle, which takes a width
            // and height, unlike InfoBox; the cells sit edge to edge, for example 16 plus 26 ends
            // at 42 where the next cell starts.
            oPrinter.DrawRectangle(DrawPen, 13f, 112.5f, 3, 8);
            oPrinter.DrawRectangle(DrawPen, 16, 112.5f, 26, 8);
            oPrinter.DrawString("24. Procedure Date", LabelFont5, PaintBrush, 19, 114.5f);
            oPrinter.DrawString("(MM/DD/CCYY)", LabelFont5, PaintBrush, 21, 116.8f);

            oPrinter.DrawRectangle(DrawPen, 42, 112.5f, 7, 8);
            oPrinter.DrawString("25.Area", LabelFont5, PaintBrush, 42.2f, 113.5f);
            oPrinter.DrawString("of Oral", LabelFont5, PaintBrush, 43, 115.5f);
            oPrinter.DrawString("Cavity", LabelFont5, PaintBrush, 43, 117.5f);

            oPrinter.DrawRectangle(DrawPen, 49, 112.5f, 7, 8);
            oPrinter.DrawString("26.", LabelFont5, PaintBrush, 51, 113.5f);
            oPrinter.DrawString("Tooth", LabelFont5, PaintBrush, 49.5f, 115.5f);
            oPrinter.DrawString("System", LabelFont5, PaintBrush, 49.5f, 117.5f);

            oPrinter.DrawRectangle(DrawPen, 56, 112.5f, 29, 8);
            oPrinter.DrawString("27. Tooth Number(s)", LabelFont5, PaintBrush, 61, 114.5f);
            oPrinter.DrawString("or Letter(s)", LabelFont5, PaintBrush, 65, 116.8f);

            oPrinter.DrawRectangle(DrawPen, 85, 112.5f, 14.5f, 8);
            oPrinter.DrawString("28. Tooth", LabelFont5, PaintBrush, 88, 114.5f);
            oPrinter.DrawString("Surface", LabelFont5, PaintBrush, 89, 116.8f);

            oPrinter.DrawRectangle(DrawPen, 99.5f, 112.5f, 14.5f, 8);
            oPrinter.DrawString("29. Procedure", LabelFont5, PaintBrush, 100.5f, 114.5f);
            oPrinter.DrawString("Code", LabelFont5, PaintBrush, 105, 116.8f);

            oPrinter.DrawRectangle(DrawPen, 114, 112.5f, 12, 8);
            oPrinter.DrawString("29a. Diag.", LabelFont5, PaintBrush, 115, 114.5f);
            oPrinter.DrawString("Pointer", LabelFont5, PaintBrush, 116.5f, 116.8f);

            oPrinter.DrawRectangle(DrawPen, 126, 112.5f, 6, 8);
            oPrinter.DrawString("29b.", LabelFont5, PaintBrush, 127, 114.5f);
            oPrinter.DrawString("Qty.", LabelFont5, PaintBrush, 127, 116.8f);

            oPrinter.DrawRectangle(DrawPen, 132, 112.5f, 58, 8);
            oPrinter.DrawString("30. Description", LabelFont5, PaintBrush, 155, 115.5f);

            oPrinter.DrawRectangle(DrawPen, 190, 112.5f, 17, 8);
            oPrinter.DrawString("31. Fee", LabelFont5, PaintBrush, 195, 115.5f);

            // Ten service rows, each 4 high: i = 1 gives y 120.5 and i = 10 gives y 156.5, so the
            // last row ends at 160.5 where the next section starts. ExtractDetail uses the same
            // 120.5 base and 4-unit step.
            for (short i = 1; i <= 10; i++)
            {
                oPrinter.DrawRectangle(DrawPen, 13, 116.5f + (i * 4), 3, 4);
                oPrinter.DrawString(i.ToString(), LabelFont, PaintBrush, 13.2f, 118f + (i * 4));

                oPrinter.DrawRectangle(DrawPen, 16, 116.5f + (i * 4), 26, 4);
                oPrinter.DrawRectangle(DrawPen, 42, 116.5f + (i * 4), 7, 4);
                oPrinter.DrawRectangle(DrawPen, 49, 116.5f + (i * 4), 7, 4);
                oPrinter.DrawRectangle(DrawPen, 56, 116.5f + (i * 4), 29, 4);
                oPrinter.DrawRectangle(DrawPen, 85, 116.5f + (i * 4), 14.5f, 4);
                oPrinter.DrawRectangle(DrawPen, 99.5f, 116.5f + (i * 4), 14.5f, 4);
                oPrinter.DrawRectangle(DrawPen, 114, 116.5f + (i * 4), 12, 4);
                oPrinter.DrawRectangle(DrawPen, 126, 116.5f + (i * 4), 6, 4);
                oPrinter.DrawRectangle(DrawPen, 132, 116.5f + (i * 4), 58, 4);
                oPrinter.DrawRectangle(DrawPen, 190, 116.5f + (i * 4), 17, 4);
                
            }
            // An untitled frame for items 31a to 35, between the service grid and the
            // authorizations.
            MainBox(13, 160.5f, 207.0f, 180f, "");
            

            InfoBox(13, 160.5f, 95, 164f, "33. Missing Teeth Information (Place an 'X' on each missing tooth)");
            InfoBox(13, 164f, 95, 168f, "");
            InfoBox(13, 168f, 95, 172, "");

            // Each pass labels one column of the tooth chart: x = 10 + 5i, with tooth i on the
            // upper row at y 165 and tooth 33 - i on the lower row at y 169. For i = 1, 1 sits at
            // x 15 above 32; for i = 16, 16 sits at x 90 above 17. WriteHeader marks missing teeth
            // with the same mapping.
            for (int i = 1; i <= 16; i++)
            {
                int ipLbl = 10 + (5 * i);
                oPrinter.DrawString(i.ToString(), LabelFont, PaintBrush, ipLbl, 165);
                oPrinter.DrawString((33 - i).ToString(), LabelFont, PaintBrush, ipLbl, 169);
            }

            // The gap in the label leaves room for the two qualifier checkboxes at x 126.4 and
            // 129, where WriteHeader writes A and B.
            InfoBox(95, 160.5f, 177, 164f, "34. Diagnosis Code List Qualifier            (ICD-9 = B; ICD-10 = AB)");
            CheckBox(126.4f, 160.8f, "");
            CheckBox(129, 160.8f, "");
            InfoBox(95, 164f, 177, 172f, "34a. Diagnosis Code(s)");
            oPrinter.DrawString("(Primary Diagnosis in \" \")", LabelFont, PaintBrush, 96, 169.4f);

            // The bold font is scoped with using, so it is disposed as soon as the letter A is
            // drawn.
            using (Font boldLabelFont = new Font(LabelFont, FontStyle.Bold))
                oPrinter.DrawString("A", boldLabelFont, PaintBrush, 116, 169.4f);
            
            // Slot letters for up to four diagnosis codes: A and C on the upper line, B and D on
            // the lower, matching the positions WriteHeader uses.
            oPrinter.DrawString("A", LabelFont, PaintBrush, 126.4f, 165.5f);
            oPrinter.DrawString("C", LabelFont, PaintBrush, 151, 165.5f);
            oPrinter.DrawString("B", LabelFont, PaintBrush, 126.4f, 169.4f);
            oPrinter.DrawString("D", LabelFont, PaintBrush, 151, 169.4f);

            // Write-in lines for the diagnosis slots, each 20 wide: 128.5 to 148.5 under A and B,
            // and 153 to 173 under C and D.
            float ipTmp = 128.5f, ipTmp1 = 153;
            int ipDLine = 20;
            float ipLine = 167.8f;

            oPrinter.DrawLine(DrawPen, ipTmp, ipLine, ipTmp + ipDLine, ipLine);
            oPrinter.DrawLine(DrawPen, ipTmp1, ipLine, ipTmp1 + ipDLine, ipLine);
            // The same two lines are repeated for the second row of slots.
            ipLine = 171.5f;
            oPrinter.DrawLine(DrawPen, ipTmp, ipLine, ipTmp + ipDLine, ipLine);
            oPrinter.DrawLine(DrawPen, ipTmp1, ipLine, ipTmp1 + ipDLine, ipLine);

            // Box 31a is split by a line at y 164 across the fee column, giving an upper and a
            // lower amount cell.
            InfoBox(177, 160.5f, 190, 168f, "31a. Other");
            oPrinter.DrawLine(DrawPen, 190, 164f, 207, 164f);
            oPrinter.DrawString("Fee(s)", LabelFont, PaintBrush, 182, 163f);
            oPrinter.DrawRectangle(DrawPen, 190, 160.5f, 17f, 7.5f);
            // The total fee cell from 190 to 207 at y 168 is where WriteHeader right-aligns the
            // claim total.
            InfoBox(177, 168f, 190, 172, "32.Total Fee");
            oPrinter.DrawRectangle(DrawPen, 190, 168f, 17f, 4);
            oPrinter.DrawRectangle(DrawPen, 13, 172f, 194f, 8);
            oPrinter.DrawString("35. Remarks", LabelFont, PaintBrush, 14f, 173.4f);


            // The left half from y 180 down holds authorizations 36 and 37, then the billing
            // dentist section from y 219.
            MainBox(13, 180f, 110.8f, 219f, "AUTHORIZATIONS");
            // Continuation lines of the consent text use this left indent so they line up under
            // the item 36 heading.
            float fAuthIndent = 13.8f;
            InfoBox(13, 183.5f, 110.8f, 204.0f, "36. I have been informed of the treatment plan and associated fees. I agree to be responsible for all");
            oPrinter.DrawString("charges for dental services and materials not paid by my dental benefit plan, unless prohibited by",LabelFont, PaintBrush, fAuthIndent,186);
            oPrinter.DrawString("law, or the treating dentist or dental practice has a contractual agreement with my plan prohibiting all", LabelFont, PaintBrush, fAuthIndent, 188);
            oPrinter.DrawString("or a portion of such charges. To the extent permitted by law, I consent to your use and disclosure", LabelFont, PaintBrush, fAuthIndent, 190);
            oPrinter.DrawString("of my protected health information to carry out payment activities in connection with this claim.", LabelFont, PaintBrush, fAuthIndent, 192);
            // The X and the signature line mark where the patient signs; WriteHeader writes the
            // release code text at y 196, just above this line.
            oPrinter.DrawString("X", SubHeaderFont, PaintBrush, 14.2f, 197.5f);
            oPrinter.DrawLine(DrawPen, 16, 199.5f, 107, 199.5f);
            oPrinter.DrawString("Patient/Guardian signature                                                                                    Date", LabelFont, PaintBrush, 14.2f, 200f);
            
            
            // WriteHeader writes the assignment-of-benefits text at y 212, above this section's
            // signature line at 215.5.
            InfoBox(13, 204.0f, 110.8f, 219f, "37. I hereby authorize and direct payment of the dental benefits otherwise payable to me, directly");
            oPrinter.DrawString("to the below named dentist or dental entity.", LabelFont, PaintBrush, 15, 206.5f);
            oPrinter.DrawString("X", SubHeaderFont, PaintBrush, 14.2f, 213.5f);
            oPrinter.DrawLine(DrawPen, 16, 215.5f, 107, 215.5f);
            oPrinter.DrawString("Subscriber signature                                                                                              Date", LabelFont, PaintBrush, 14.2f, 216);



            // The extra strings are passed to a MainBox overload that the base class provides; the
            // second line of the note is drawn separately below.
            MainBox(13, 219, 110.8f, 258, "BILLING DENTIST OR DENTAL ENTITY", "(Leave blank if dentist or dental entity is not", " ");
            oPrinter.DrawString("submitting claim on behalf of the patient or insured/subscriber.)", LabelFont, PaintBrush, 14.2f, 223.0f);
            InfoBox(13, 226, 110.8f, 246, "48. Name, Address, City, State, Zip Code");
            
            InfoBox(13, 246, 44, 254, "49. NPI");
            InfoBox(44, 246, 75, 254, "50. License Number");
            InfoBox(75, 246, 110.8f, 254, "51. SSN or TIN");
            // The row at y 254 is split by a second box from x 65, so items 52 and 52A share one
            // 4-unit row.
            InfoBox(13, 254, 110.8f, 258, "");
            oPrinter.DrawString("52. Phone ", LabelFont, PaintBrush, 14.2f, 254f);
            oPrinter.DrawString("Number", LabelFont, PaintBrush, 17, 256f);

            InfoBox(65, 254, 110.8f, 258, "");
            oPrinter.DrawString("52A. Additional", LabelFont, PaintBrush, 65.8f, 254f);
            oPrinter.DrawString("Provider ID", LabelFont, PaintBrush, 70, 256f);

            // The right half from y 180 holds items 38 to 47; WriteHeader writes into the small
            // rectangle of box 38 and the checkboxes below.
            MainBox(110.8f, 180, 207f, 219, "ANCILLARY CLAIM/TREATMENT INFORMATION");
            InfoBox(110.8f, 183.5f, 167.8f, 191.5f, "38. Place of Treatment");
            oPrinter.DrawRectangle(DrawPen, 133.0f, 183.8f, 6f, 2.6f);
            oPrinter.DrawString("(e.g. 11=office; 22=O/P Hospital)", LabelFont5, PaintBrush, 140, 184.3f);
            oPrinter.DrawString("(Use \"Place of Service Codes for Professional Claims\")", LabelFont5, PaintBrush, 117, 187.8f);
            InfoBox(167.8f, 183.5f, 207, 191.5f, "39. Enclosures (Y or N)");
            CheckBox(185.5f, 188f, "");
            InfoBox(110.8f, 191.5f, 166, 199.5f, "40. Is Treatment for Orthodontics?");
            CheckBox(114.8f, 195.3f, "No (Skip 41-42)");
            CheckBox(136.8f, 195.3f, "Yes (Complete 41-42)");
            InfoBox(166, 191.5f, 207, 199.5f, "41.Date Appliance Placed (MM/DD/CCYY)");
            InfoBox(110.8f, 199.5f, 135, 207.5f, "42. Months of Treatment");
            oPrinter.DrawString("Remaining", LabelFont, PaintBrush, 115, 202);
            InfoBox(135, 199.5f, 166, 207.5f, "43. Replacement of Prosthesis");
            CheckBox(136.3f, 203.5f, "No");
            CheckBox(144.0f, 203.5f, "Yes (Complete 44)");
            InfoBox(166, 199.5f, 207, 207.5f, "44.Date of Prior Placement (MM/DD/CCYY)");
            InfoBox(110.8f, 207.5f, 207, 215.5f, "45. Treatment Resulting from");
            CheckBox(114.8f, 212f, "Occupational illness/injury");
            CheckBox(150.8f, 212f, "Auto accident");
            CheckBox(174.8f, 212f, "Other accident");
            InfoBox(110.8f, 215.5f, 174, 219, "46. Date of Accident (MM/DD/CCYY)");
            InfoBox(174, 215.5f, 207, 219, "47. Auto Accident State");


            // The treating dentist section shares the y range 219 to 258 with the billing section
            // on the left.
            MainBox(110.8f, 219, 207, 258, "TREATING DENTIST AND TREATMENT LOCATION INFORMATION");
            InfoBox(110.8f, 222.5f, 207, 239, "53. I hereby certify that the procedures as indicated by date are in progress (for procedures that");
            oPrinter.DrawString("require multiple visits) or have been completed.", LabelFont, PaintBrush, 115, 225);
            oPrinter.DrawString("X", SubHeaderFont, PaintBrush, 112, 233);
            oPrinter.DrawLine(DrawPen, 114, 235, 204, 235);
            oPrinter.DrawString("Signed (Treating Dentist)                                                                                    Date", LabelFont, PaintBrush, 112, 236);
            InfoBox(110.8f, 239, 155.8f, 243.5f, "54. NPI");
            InfoBox(155.8f, 239, 207, 243.5f, "55. License Number");
            // Box 56A is drawn after box 56 and over its upper-right part, so both outlines show
            // in that corner.
            InfoBox(110.8f, 243.5f, 207, 254, "56. Address, City, State, Zip Code");
            InfoBox(155.8f, 243.5f, 207, 248, "56A. Provider");
            oPrinter.DrawString("Specialty Code", LabelFont, PaintBrush, 157, 246);
            InfoBox(110.8f, 254, 158.8f, 258, "57. Phone Number");
            InfoBox(158.8f, 254, 207, 258, "");
            oPrinter.DrawString("58. Additional", LabelFont, PaintBrush, 159.6f, 254);
            oPrinter.DrawString("Provider ID", LabelFont, PaintBrush, 163.5f, 256);
            // Only the two fonts created in this method are disposed; LabelFont5 and LabelFont
            // stay alive for the writers.
            ContextFont.Dispose();
            HeaderTitleFont.Dispose();
        }

        /// <summary>
        /// Draws a headline 0.8 right of and 0.5 below the top-left corner, then the frame from
        /// corner (x1, y1) to (x2, y2). An empty headline still draws the frame, which several
        /// calls use to split rows.
        /// </summary>
        protected void InfoBox(float x1, float y1, float x2, float y2, string headLine)
        {
            oPrinter.DrawString(headLine, LabelFont, PaintBrush, x1 + .8f, y1 + 0.5f);
            oPrinter.DrawRectangle(DrawPen, x1, y1, x2 - x1, y2 - y1);
        }

        /// <summary>
        /// Writes out everything on the claim form that resides in 
        /// the header of the 837 file.
        /// </summary>
        /// <param name="ClaimItem"></param>
        public override void WriteHeader(DynamicArray ClaimItem)
        {
            // Prints a bold banner at the top of the page, above the form, when Handlers87
            // 7.PostAdjudicatedClaim accepts value 4 of field 2.
            if (Handlers837.PostAdjudicatedClaim(ClaimItem.Value(2, 4).StringValue))
                using (Font adjudicatedFont = new Font("Arial", 13, FontStyle.Bold))
                    oPrinter.DrawString("Post Adjudicated Claim", adjudicatedFont, Brushes.Black, 80, 4);

            // Fills the top-right block first; nothing that follows depends on it.
            WriteExtraInfo(ClaimItem);
            // Exactly one transaction box is always checked: "PB" in field 109 picks the
            // predetermination box at x 50, and any other value, empty included, picks Statement
            // of Actual Services at x 16.5.
            CheckedBoxSmall(ClaimItem.Field(109).StringValue == "PB" ? 50f : 16.5f, 20.3f);

            //The secondary indicator code indicates the reason the claim is 
            //being submitted. 
            if (ClaimItem.Field(119).StringValue == "01")
                CheckedBoxSmall(16.5f, 24);

            // The reference whose qualifier in field 134 is G3 supplies, from field 135 at the
            // same position, the value drawn into box 2.
            if (ClaimItem.Field(134).Locate("G3", out int iF, "AL"))
                oPrinter.DrawString(ClaimItem.Value(135, iF).StringValue, DataFont, Brushes.Black, 14.5f, 32);
            // i selects the first value of the repeating fields below; j holds the 4-unit shift
            // used when a second address line is printed.
            int i;

            int j = 0;
            /**
            * *** SUBSCRIBER INFORMATION ***
            */

            i = 1;
            // Field 80 and the address fields 83 to 86 are drawn inside box 3, which spans y 40 to
            // 60.5.
            oPrinter.DrawString(ClaimItem.Value(80, i).StringValue, DataFont, Brushes.Black, 14.5f, 43); //Name
            oPrinter.DrawString(ClaimItem.SubValue(83, i, 1).StringValue, DataFont, Brushes.Black, 14.5f, 47); // Address
            // A second address line takes y 51 and pushes the city line from 51 down to 55.
            if (!String.IsNullOrEmpty(ClaimItem.SubValue(83, i, 2).StringValue))
            {
                j = 4;
                oPrinter.DrawString(ClaimItem.SubValue(83, i, 2).StringValue, DataFont, Brushes.Black, 14.5f, 51); // Address
            }

            string strLine = ClaimItem.Value(84, i).StringValue + ", " + ClaimItem.Value(85, i).StringValue + " " + ClaimItem.Value(86, i).StringValue;
            // Trimming spaces and commas drops the separators when parts are empty; with no city,
            // state or zip the line ", " trims to an empty string.
            oPrinter.DrawString(strLine.Trim(new char[] {' ',','}), DataFont, Brushes.Black, 14.5f, 51 + j);

            // Starts as DataFont and is switched to DataFont2 for long text in the other coverage
            // block below.
            Font FortPatientFnt = DataFont;
            /**
             * Patient infromation block - used only when patient exists
             */
            if (!string.IsNullOrEmpty(ClaimItem.Value(50, 2).StringValue))
            {
                //Dependent checkbox
                CheckedBoxSmall(ClaimItem.Value(53, 2).StringValue == "17" ? 25 : 45, 64);

                strLine = ClaimItem.Value(65, 2).StringValue;
                // Box 8 is narrow, so text longer than 10 characters is drawn with DataFont2.
                if (strLine.Length > 10)
                    FortPatientFnt = DataFont2;
                oPrinter.DrawString(strLine, FortPatientFnt, Brushes.Black, 68.5f, 80);
                strLine = ClaimItem.Value(60, 2).StringValue + ", " + ClaimItem.Value(61, 2).StringValue + " " + ClaimItem.Value(62, 2).StringValue;
                // The name is cut to 29 characters so it stays inside box 5.
                if (strLine.Length > 29)
                    strLine = strLine.Substring(0, 29);
                oPrinter.DrawString(strLine, DataFont, Brushes.Black, 14, 72.5f); //Name

                // Oconv with "D4/" formats value 2 of field 70 for box 6.
                strLine = ClaimItem.Oconv("D4/", 70, 2);
                oPrinter.DrawString(strLine, DataFont, Brushes.Black, 14, 80); //DOB
                float iItemCheckptr = 79.7f;
                // Only "F" and "M" mark a gender box; any other value leaves both empty.
                switch (ClaimItem.Value(71, 2).StringValue)
                {
                    case "F":
                        CheckedBoxSmall(57.5f, iItemCheckptr); 
                        break;
                    case "M":
                        CheckedBoxSmall(50.5f, iItemCheckptr); 
                        break;
                }

                strLine = ClaimItem.Value(52, 2).StringValue;
                // Same 10-character font rule as box 8, here for box 9.
                FortPatientFnt = strLine.Length > 10 ? DataFont2 : DataFont;

                oPrinter.DrawString(strLine, FortPatientFnt, Brushes.Black, 14, 88);
            }

            // This block runs even when the other coverage block above was skipped; the x
            // positions follow box 10: 50.5 Self, 62.5 Spouse, 76.5 Dependent, 93.8 Other.
            int iRelision = 88;

            switch (ClaimItem.Value(54, 2).StringValue)
            {
                case "18": CheckedBoxSmall(50.5f, iRelision); break;
                case "01": CheckedBoxSmall(62.5f, iRelision); break;
                case "19": CheckedBoxSmall(76.5f, iRelision); break;
                // An empty code marks nothing, while any code not listed marks Other.
                case "":
                    break;
                default:
                    CheckedBoxSmall(93.8f, iRelision); break;
            }

            /**
             * *** PATIENT INFORMATION 2 - fixed ****
             */
           
            strLine = ClaimItem.Value(60, i).StringValue + ", " + ClaimItem.Value(61, i).StringValue + " " +
                        ClaimItem.Value(62, i).StringValue + " " + ClaimItem.Value(63, i).StringValue;
            // The first values of fields 60 to 63 fill box 12; the second values of 60 to 62 were
            // used for box 5 above.
            oPrinter.DrawString(strLine, DataFont, Brushes.Black, 112.5f, 35);
            oPrinter.DrawString(ClaimItem.SubValue(66, i, 1).StringValue, DataFont, Brushes.Black, 112.5f, 39); //Address1
            //Address suppl. to wrap it if neccessary
            j = 0;
            // Same address shift as in box 3: a second line at y 43 moves the city line to 47.
            if (!string.IsNullOrEmpty(ClaimItem.SubValue(66, i, 2).StringValue))
            {
                j = 4;
                oPrinter.DrawString(ClaimItem.SubValue(66, i, 2).StringValue, DataFont, Brushes.Black, 112.5f, 43); //Address1
            }
            // The SVM delimiters inside the zip value are replaced by spaces before the line is
            // drawn.
            strLine = ClaimItem.Value(67, i).StringValue + ", " + ClaimItem.Value(68, i).StringValue + " " +      //Address2
                        ClaimItem.Value(69, i).StringValue.Replace(Unidata.SVM, " "); 
            oPrinter.DrawString(strLine.Trim(new char[] {' ',','}), DataFont, Brushes.Black, 112.5f, 43 + j);     //Address2 print out


            oPrinter.DrawString(ClaimItem.Oconv("D4/", 70, 1), DataFont, Brushes.Black, 112.5f, 55); //DOB

            float iTmpRgetPtr = 55.5f; //Patient Gender

            // Box 14 gender: "M" at x 149.3, "F" at x 156.3; other values mark nothing.
            if (ClaimItem.Value(71, 1).StringValue == "M")
                CheckedBoxSmall(149.3f, iTmpRgetPtr);
            else if (ClaimItem.Value(71, 1).StringValue == "F")
                CheckedBoxSmall(156.3f, iTmpRgetPtr);
            
            // Value 1 of field 65 goes to box 15, value 2 of the same field to box 8.
            oPrinter.DrawString(ClaimItem.Value(65, 1).StringValue, DataFont, Brushes.Black, 164.5f, 55); //SSN
            //Policy Number
            oPrinter.DrawString(ClaimItem.Value(51, i).StringValue, DataFont, Brushes.Black, 112.5f, 63);
            // Group number
            oPrinter.DrawString(ClaimItem.Value(52, i).StringValue, DataFont, Brushes.Black, 144.5f, 63);

            // Box 18 follows the same code table as box 10 (18, 01, 19, empty, other), but reads
            // value 1 of field 54 instead of value 2.
            float iReynCodePtr = 76.3f;

            switch (ClaimItem.Value(54, i).StringValue)
            {
                case "18": CheckedBoxSmall(115.5f, iReynCodePtr); break;
                case "01": CheckedBoxSmall(127.5f, iReynCodePtr); break;
                case "19": CheckedBoxSmall(141.5f, iReynCodePtr); break;
                case "":
                    break;
                default:
                    CheckedBoxSmall(163.6f,iReynCodePtr ); break;
            }

            // Fields 90 to 93 form the patient name line in box 20, trimmed the same way as the
            // address lines.
            strLine = ClaimItem.Value(90, i).StringValue + ", " + ClaimItem.Value(91, i).StringValue + " " +
                        ClaimItem.Value(92, i).StringValue + " " + ClaimItem.Value(93, i).StringValue;
            oPrinter.DrawString(strLine.Trim(new char[] {' ',','}), DataFont, Brushes.Black, 112.5f, 83);                  // Addres

            oPrinter.DrawString(ClaimItem.SubValue(96, i, 1).StringValue, DataFont, Brushes.Black, 112.5f, 87);            // Address1

            //Address supplement
            j = 0;
            // A second line from field 96 takes y 91 and pushes the city line from 91 to 95.
            if (!string.IsNullOrEmpty(ClaimItem.SubValue(96, i, 2).StringValue))
            {
                j = 4;
                oPrinter.DrawString(ClaimItem.SubValue(96, i, 2).StringValue, DataFont, Brushes.Black, 112.5f, 91); 
            }

            strLine = ClaimItem.Value(97, i).StringValue + ", " + ClaimItem.Value(98, i).StringValue + " " + 
                        ClaimItem.Value(99, i).StringValue.Replace(Unidata.SVM, " ");
            oPrinter.DrawString(strLine.Trim(new char[] {' ',','}), DataFont, Brushes.Black, 112.5f, 91 + j);                                        // Address2

            // Fields 102 and 103 fill boxes 21 and 22 in the same way as 70 and 71 do for boxes 13
            // and 14.
            oPrinter.DrawString(ClaimItem.Oconv("D4/", 102, 1), DataFont, Brushes.Black, 112.5f, 104.2f); //DOB

            float iTmpPtr2 = 104.7f;

            // These are two separate ifs; at most one can match, since the value cannot be both
            // "M" and "F".
            if (ClaimItem.Value(103, 1).StringValue == "M")
                CheckedBoxSmall(149.3f, iTmpPtr2);

            if (ClaimItem.Value(103, 1).StringValue == "F")
                CheckedBoxSmall(156.3f, iTmpPtr2); //Female box

            // Field 110 is drawn in box 23.
            oPrinter.DrawString(ClaimItem.Field(110).StringValue, DataFont, Brushes.Black, 164.5f, 104.2f);


            /**
            * *** MISSING TEETH INFORMATION ***
           */
            int iTestPipCount = ClaimItem.Field(162).count;
            // Each entry of field 162 whose part 2 is "M" marks one tooth; entries that are not
            // numeric or are outside 1 to 32 are skipped.
            for (i = 1; i <= iTestPipCount; i++)
            { 
                    if (ClaimItem.SubValue(162, i, 2).StringValue != "M")
                        continue;
                    strLine = ClaimItem.SubValue(162, i, 1).StringValue;                     //Field 2276 tooth number
                    if (string.IsNullOrEmpty(strLine) || !StringFunc.IsNumeric(strLine))
                        continue;
                    long arch = Convert.ToInt64(strLine);                                  
                    
                    if (arch > 32 || arch < 1)                                              //32 teeth in adult mouth
                        continue;

                    // Integer division picks the chart row: 1 to 16 give row 0, 17 to 32 give row
                    // 1, and the lower row is mirrored. For tooth 20, row is 1 and arch becomes
                    // 13, so the mark lands at x 75 and y 168, under the label 20 that
                    // PaintADAforms_2012 drew at x 75.
                    long row = arch / 17;
                    if (row != 0)
                        arch = 33 - arch;
                    CheckedBoxSmall(10 + 5 * arch, 164 + 4 * row); // Checkbox for missing tooth
            }


            /**
            * *** ICD INFORMATION / PRIMARY ***
            */
            strLine = ClaimItem.Value(180, 3).StringValue;
            // When value 3 of field 180 is empty, neither the qualifier nor any diagnosis code is
            // printed.
            if (!string.IsNullOrEmpty(strLine))
            { 
                 // A value starting with "A" writes A and B into the two qualifier boxes, reading
                 // "AB"; anything else writes only B, following the form's B and AB labels.
                 if (strLine.StartsWith("A"))
                {
                    oPrinter.DrawString("A", DataFont, Brushes.Black, 126.2f, 160.4f);
                    oPrinter.DrawString("B", DataFont, Brushes.Black, 128.8f, 160.4f);
                }
                 else
                {
                    oPrinter.DrawString("B", DataFont, Brushes.Black, 126.2f, 160.4f);
                }
                    
                // Slot A takes value 1 of field 180; slots C, B and D take the first part of
                // values 2, 1 and 3 of field 184.
                oPrinter.DrawString(ClaimItem.Value(180, 1).StringValue, DataFont, Brushes.Black, 129, 164.8f);
                oPrinter.DrawString(ClaimItem.SubValue(184, 2, 1).StringValue, DataFont, Brushes.Black, 154.0f, 164.8f);
                oPrinter.DrawString(ClaimItem.SubValue(184, 1, 1).StringValue, DataFont, Brushes.Black, 129, 168.6f);
                oPrinter.DrawString(ClaimItem.SubValue(184, 3, 1).StringValue, DataFont, Brushes.Black, 154.0f, 168.6f);
            }  


            i = 1;
            // The break at 3 limits this to two entries, printed in column x 28 at y 172.5 and
            // 176.
            while (i <= ClaimItem.Field(136).count)
            {
                if (i == 3)
                    break;
                oPrinter.DrawString(ClaimItem.SubValue(136, i, 2).StringValue, DataFont, Brushes.Black, 28, 169 + i * 3.5f);
                i = i + 1;
            }

            //Release of Information Code
            strLine = ClaimItem.Value(116, 1).StringValue;
            // Known codes are expanded to text; any other value, empty included, is printed as it
            // stands.
            switch (strLine)
            {
                case "Y": strLine = "Yes, Signature on file"; break;
                case "I": strLine = "Informed Consent to Release Information"; break;
                case "N": strLine = "No, Provider is Not Allowed to Release Data"; break;
            }
            oPrinter.DrawString(strLine, DataFont, Brushes.Black, 17.5f, 196f);

            //"Assignment of Benefits Code
            strLine = ClaimItem.Value(115, 1).StringValue;
            switch (strLine)
            {
                case "Y": strLine = "Yes, Signature on file"; break;
                case "N": strLine = "No"; break;
                case "W": strLine = "Not Applicable"; break;
            }
            oPrinter.DrawString(strLine, DataFont, Brushes.Black, 17.5f, 212f);


            //"Predetermination Number
            oPrinter.DrawString(ClaimItem.Value(112, 1).StringValue, DataFont2, Brushes.Black, 134, 184);

            //Pick up Y or N what is not empty for 39
            if (ClaimItem.Field(128).count > 0)
                CheckedBoxSmall(185.5f, 187);

            //signature code 40
            float iSignPtr = ClaimItem.Field(161).count > 0 ? 137.4f : 115.4f;
            CheckedBoxSmall(iSignPtr, 194.45f);

            // The date found for qualifier 452 in field 122 goes to box 41; field 123 supplies the
            // format and field 124 the value passed to StringFunc.DateFormat.
            if (ClaimItem.Field(122).Locate("452", out i, "AL"))
            {
                oPrinter.DrawString(StringFunc.DateFormat(ClaimItem.Value(124, i).StringValue, ClaimItem.Value(123, i).StringValue), DataFont, Brushes.Black, 176, 195);
            }

            //"Initial Treatment Date. Format - MM/DD/CCYY
            oPrinter.DrawString(ClaimItem.Value(161, 2).StringValue, DataFont, Brushes.Black, 116, 203.5f);

            float iLastBlockPtr = 211.3f;

            // The accident boxes are tested one by one, so several can be checked when field 118
            // holds several codes: AA at 151.7, OA at 175.3, EM at 115.4.
            if (ClaimItem.Field(118).Locate("AA", out i, "AL"))
            {
                CheckedBoxSmall(151.7f, iLastBlockPtr);
            }

            //Other accident
            if (ClaimItem.Field(118).Locate("OA", out i, "AL"))
            {
                CheckedBoxSmall(175.3f, iLastBlockPtr);
            }

            //Occupational illness/injury
            if (ClaimItem.Field(118).Locate("EM", out i, "AL"))
            {
                CheckedBoxSmall(115.4f, iLastBlockPtr);
            }

            //Accident Date
            if (ClaimItem.Field(122).Locate("439", out i, "AL"))
            {
                oPrinter.DrawString(StringFunc.DateFormat(ClaimItem.Value(124, i).StringValue, ClaimItem.Value(123, i).StringValue), DataFont, Brushes.Black, 145f, 215.3f);
            }

            //Accident State
            oPrinter.DrawString(ClaimItem.Value(118, 4).StringValue, DataFont, Brushes.Black, 198f, 215.3f);

            /**
            * *** DENTIST INFORMATION ***
            */
            strLine = ClaimItem.Field(18).StringValue + ", " + ClaimItem.Field(19).StringValue + " " +
                        ClaimItem.Field(20).StringValue;
            // Fields 18 to 20 form the first line of box 48; the same fields are used again below
            // when the billing party is chosen.
            oPrinter.DrawString(strLine.Trim(new char[] { ' ', ',' }), DataFont, Brushes.Black, 14.5f, 229);

            //Cript the town's line filling not to write on COMMA on this line
            oPrinter.DrawString(ClaimItem.Value(24, 1).StringValue, DataFont, Brushes.Black, 14.5f, 233);

            // As in earlier blocks, j is reset here, so the city line shifts only when this second
            // address line is printed.
            j = 0;
            // j is reset above, so the city line moves to 241 only when this second address line
            // is printed.
            if (!string.IsNullOrEmpty(ClaimItem.Value(24, 2).StringValue))
            {
                j = 4;
                oPrinter.DrawString(ClaimItem.Value(24, 2).StringValue, DataFont, Brushes.Black, 14.5f, 237);
            }

            strLine = ClaimItem.Field(25).StringValue + ", " + ClaimItem.Field(26).StringValue + " " +
                        ClaimItem.Value(27, 1).StringValue;
            oPrinter.DrawString(strLine.Trim(new char[] { ' ', ',' }), DataFont, Brushes.Black, 14.5f, 237 + j);

            strLine = "";

            // A non-empty value 1 of field 40 switches the box 51 lookup to fields 39, 40, 45 and
            // 46; otherwise fields 22, 23, 28 and 29 are used.
            if (!string.IsNullOrEmpty(ClaimItem.Value(40, 1).StringValue))
            {
                // Qualifiers 24 and 34 use the identifier as it stands; XX searches the reference
                // list for SY, then EI, and prints a fixed message when neither is found. Any
                // other qualifier leaves the line empty.
                if (ClaimItem.Value(39, 1).StringValue == "24")
                    strLine = ClaimItem.Value(40, 1).StringValue;
                else if (ClaimItem.Value(39, 1).StringValue == "34")
                    strLine = ClaimItem.Value(40, 1).StringValue;
                else if (ClaimItem.Value(39, 1).StringValue == "XX")
                {
                    if (ClaimItem.Value(45, 1).Locate("SY", out i, "AL"))
                        strLine = ClaimItem.SubValue(46, 1, i).StringValue;
                    else if (ClaimItem.Value(45, 1).Locate("EI", out i, "AL"))
                        strLine = ClaimItem.SubValue(46, 1, i).StringValue;
                    else
                        strLine = "No Tax ID given";
                }
            }

            else
            {
                if (ClaimItem.Field(22).StringValue == "24")
                    strLine = ClaimItem.Field(23).StringValue;
                else if (ClaimItem.Field(22).StringValue == "34")
                    strLine = ClaimItem.Field(23).StringValue;
                else if (ClaimItem.Field(22).StringValue == "XX")
                {
                    if (ClaimItem.Field(28).Locate("SY", out i, "AL"))
                        strLine = ClaimItem.Value(29, i).StringValue;
                    else if (ClaimItem.Field(28).Locate("EI", out i, "AL"))
                        strLine = ClaimItem.Value(29, i).StringValue;
                    else
                        strLine = "No Tax ID given";
                }
            }
            // The result lands in box 51.
            oPrinter.DrawString(strLine, DataFont, Brushes.Black, 77, 249);              // TIN
            // Insurance code
            float x = 45;
            float y = 249;
            // Box 50 takes the reference from field 29 whose qualifier in field 28 is 1E, or
            // failing that 0B.
            if (ClaimItem.Field(28).Locate("1E", out i, "AL"))
                oPrinter.DrawString(ClaimItem.Value(29, i).StringValue, DataFont, Brushes.Black, x, y);
            else if (ClaimItem.Field(28).Locate("0B", out i, "AL"))
                oPrinter.DrawString(ClaimItem.Value(29, i).StringValue, DataFont, Brushes.Black, x, y);
            /**
            * *** REPORTING WHO CAN IT BE ***
            **/
            if (ClaimItem.Value(220, 1).Locate("82", out int iPov, "AL")) //Rendering
                strRendering = "Rendering";
            else if (ClaimItem.Value(17, 1).StringValue == "BI")  //Billing
                strRendering = "Billing";
            else if (ClaimItem.Value(17, 1).StringValue == "PT")  //Paying
                strRendering = "PayTo";
            else
                strRendering = "Billing";

            // The TE contact number is masked as "(@@@) @@@-@@@@" and drawn in box 52.
            if (ClaimItem.Field(31).Locate("TE", out i, "AL"))
                oPrinter.DrawString(StringFunc.Format((string)ClaimItem.Value(32, i), "(@@@) @@@-@@@@"), DataFont, Brushes.Black, 32, 254); //Contact: Phone
            switch (strRendering)
            {
                case "Rendering":
                    // Parts 2, 3, 4 and 6 of the Rendering entry at position iPov form the name
                    // line.
                    strLine = ClaimItem.TextValue(221, 1, iPov, 2).StringValue + ", " + ClaimItem.TextValue(221, 1, iPov, 3).StringValue +
                                " " + ClaimItem.TextValue(221, 1, iPov, 4).StringValue + " " + ClaimItem.TextValue(221, 1, iPov, 6).StringValue;
                    break;
                case "Billing":
                    strLine = ClaimItem.Field(18).StringValue + ", " + ClaimItem.Field(19).StringValue +
                                " " + ClaimItem.Field(20).StringValue + " " + ClaimItem.Field(21).StringValue;
                    break;
                case "PayTo":
                    strLine = ClaimItem.Value(35, 1).StringValue + ", " + ClaimItem.Value(36, 1).StringValue +
                                " " + ClaimItem.Value(37, 1).StringValue + " " + ClaimItem.Value(38, 1).StringValue;
                    break;
            }
            // Printed above the item 53 signature line, with the service date at x 175 on the same
            // line.
            oPrinter.DrawString(strLine.Trim(new char[] {' ',','}), DataFont, Brushes.Black, 115, 231);            //Town line

            // Date of Service
            if (DateTime.TryParse(ClaimItem.Oconv("D4/", 3, 1), StringFunc.EngCulture, DateTimeStyles.None, out DateTime pDate))
                oPrinter.DrawString(pDate.ToString("MM/dd/yyyy", StringFunc.EngCulture), DataFont, Brushes.Black, 175, 231);

            float iFPtr = 176;
            float iEndPtr = 239.7f;

            switch(strRendering)
            {
                case "Rendering":
                    // Picks the position of 1E, else 0B, else -1 in the Rendering entry's
                    // qualifiers; -1 means nothing is drawn.
                    int j3 = ClaimItem.SubValue(227, 1, iPov).Locate("1E", out int k, "AL") ?
                            k : ClaimItem.SubValue(227, 1, iPov).Locate("0B", out k, "AL") ?
                            k : -1;
                    if(j3!=-1)
                        oPrinter.DrawString(ClaimItem.TextValue(228, 1, iPov, j3).StringValue, DataFont, Brushes.Black, iFPtr, iEndPtr);  //NPI
                    break;
                case "Billing":
                     // Billing and PayTo use the same 1E then 0B preference, each from its own
                     // qualifier and value fields.
                     if (ClaimItem.Field(28).Locate("1E", out int k1, "AL"))
                        oPrinter.DrawString(ClaimItem.Value(29, k1).StringValue, DataFont, Brushes.Black, iFPtr, iEndPtr);  //EIN
                    else if (ClaimItem.Field(28).Locate("0B", out int k2, "AL"))
                        oPrinter.DrawString(ClaimItem.Value(29, k2).StringValue, DataFont, Brushes.Black, iFPtr, iEndPtr);  //EIN
                    break;
                 case "PayTo":
                    if (ClaimItem.Value(45, 1).Locate("1E", out k1, "AL"))
                        oPrinter.DrawString(ClaimItem.SubValue(46, 1, k1).StringValue, DataFont, Brushes.Black, iFPtr, iEndPtr);  //NPI
                     else if (ClaimItem.Value(45, 1).Locate("0B", out k1, "AL"))
                         oPrinter.DrawString(ClaimItem.SubValue(46, 1, k1).StringValue, DataFont, Brushes.Black, iFPtr, iEndPtr);  //EIN
                     break;
            }


            /**
            * *** AMOUNT INFORMATION ***
            */
            //Getting the amount
            strLine = ClaimItem.Oconv("MR2", 111); //gets the total amount of the form
            // The total is right-aligned on box 32 at about 1.5 per character: "125.00" has 6
            // characters and starts at x 196.
            oPrinter.DrawString(strLine, DataFont, Brushes.Black, 205 - strLine.Length * 1.5f, 168.5f); //Amount

            /**
            * ***** PRINTPAGENUMBER ****
            */
            PrintPageNumber(80, 2);

            // An XX qualifier in field 22 puts field 23 into box 49.
            if (ClaimItem.Field(22).StringValue == "XX")
                oPrinter.DrawString(ClaimItem.Field(23).StringValue, DataFont, Brushes.Black, 14.5f, 249);          //Dentist / Billing - Who contact, this is in the beginnng

            // The first reference whose qualifier is not found in this string goes to box 52A.
            // Because this is a substring test, an empty qualifier is always contained and so is
            // skipped.
            strLine = " EI 1E 0B";

            for (i = 1; i <= ClaimItem.Field(28).count; i++)
            {
                if (!strLine.Contains(ClaimItem.Value(28, i).StringValue))
                {
                    oPrinter.DrawString(ClaimItem.Value(29, i).StringValue, DataFont, Brushes.Black, 82, 254); //9999/9999
                    break;
                }
            }
            strLine = "";

            // k4 stays 0 unless Rendering was chosen, which only happens when this same 82 lookup
            // succeeded, so k4 then equals iPov.
            int k4 = 0;
            if (strRendering == "Rendering")
                ClaimItem.Value(220, 1).Locate("82", out k4, "AL");
            switch (strRendering)
            {
                case "Rendering":
                    // Box 54 takes part 8 of the Rendering entry when part 7 is XX; the Billing
                    // and PayTo cases read their own XX qualifier fields.
                    if (ClaimItem.TextValue(221, 1, k4, 7).StringValue == "XX")
                        strLine = ClaimItem.TextValue(221, 1, k4, 8).StringValue;
                    break;
                case "Billing":
                    if (ClaimItem.Field(22).StringValue == "XX")
                        strLine = ClaimItem.Field(23).StringValue;
                    break;
                case "PayTo":
                    if (ClaimItem.Value(39, 1).StringValue == "XX")
                        strLine = ClaimItem.Value(40, 1).StringValue;
                    break;
            }
            oPrinter.DrawString(strLine, DataFont, Brushes.Black, 125, 239.7f);

            // Box 56A gets part 3 of field 224 for Rendering; both other choices print value 3 of
            // field 17.
            switch (strRendering)
            {
                case "Rendering":
                    oPrinter.DrawString(ClaimItem.TextValue(224, 1, k4, 3).StringValue, DataFont, Brushes.Black, 180, 244f); //Contact: name 2425
                    break;
                case "Billing":
                case "PayTo":
                    oPrinter.DrawString(ClaimItem.Value(17, 3).StringValue, DataFont, Brushes.Black, 180, 244f);               //Contact: name 2425
                    break;
            }

            if (strRendering == "Rendering")
            {
                // The first Rendering qualifier other than 1E and 0B supplies the value for box
                // 58.
                for (i=1;i<=ClaimItem.SubValue(227,1,k4).count;i++)
                {
                    if((string)ClaimItem.TextValue(227,1,k4,i) != "1E" && (string)ClaimItem.TextValue(227, 1, k4, i) != "0B")
                    {
                        oPrinter.DrawString(ClaimItem.TextValue(228, 1, k4, i).StringValue, DataFont, Brushes.Black, 175, 254); //9999/9999
                        break;
                    }
                }
            }

            // Any exception while the service facility line is built is caught and ignored, so the
            // header still completes.
            try
            {
                // The 77 entry of field 220 supplies, from field 222, a name and, from field 223,
                // three address parts, drawn in box 56 with DataFont2.
                if (ClaimItem.Value(220, 1).Locate("77", out int lrrck, "AL"))
                    oPrinter.DrawString($"{ClaimItem.TextValue(222, 1, lrrck, 1).StringValue}, {ClaimItem.TextValue(223, 1, lrrck, 1)}," +
                        $" {ClaimItem.TextValue(223, 1, lrrck, 2)}, {ClaimItem.TextValue(223, 1, lrrck, 3)}", DataFont2, Brushes.Black, 114f, 249);  //Service Facility Location
            }
            catch
            {
            }
        }

        /// <summary>
        /// Additional information on the top of the printout
        /// Like Trading Partner ID and ICN
        /// </summary>
        /// <param name="ClaimItem"></param>
        private void WriteExtraInfo(DynamicArray ClaimItem)
        {
            // Values go at x 135, next to the labels at x 112 that PaintADAforms_2012 draws; their
            // y values from 9.5 to 25 follow those labels in order.
            oPrinter.DrawString(ClaimItem.Value(1, 1).StringValue, DataFont2, Brushes.Black, 135, 9.5f);
            string strDT = ClaimItem.Oconv("D4/", 3, 1);
            // The create date comes from field 3 as a "D4/" conversion, is re-parsed with the
            // English culture and printed as yyyyMMdd; if it does not parse, nothing is printed.
            if (DateTime.TryParse(strDT, StringFunc.EngCulture, DateTimeStyles.None, out DateTime dt))
                oPrinter.DrawString(dt.ToString("yyyyMMdd"), DataFont2, Brushes.Black, 135, 13.5f);
            // The reference qualified F8 in field 134 fills the Orig. Ref. No line.
            if (ClaimItem.Field(134).Locate("F8", out int icnIndx, "AL"))
                oPrinter.DrawString(ClaimItem.Value(135, icnIndx).StringValue, DataFont2, Brushes.Black, 135, 17.5f);
            oPrinter.DrawString(ClaimItem.SubValue(2, 1, 3).StringValue, DataFont2, Brushes.Black, 135, 21.5f);
            // The frequency line shows the code from value 3 of field 112 followed by "- " and its
            // FilingCode dictionary text.
            strDT = ClaimItem.Value(112, 3).StringValue;
            strDT += "- " + DictionariesMethods.RefLookUpInDict(Dictionaries.FilingCode, strDT);
            oPrinter.DrawString(strDT, DataFont2, Brushes.Black, 135, 25);
        }

        /// <summary>
        /// Extracts and print out single detail line for
        /// the redefined source file (837 from app or 
        /// 835 realigned). No more than twenty or so 
        /// lines can be printed on single page.
        /// </summary>
        /// <param name="ClaimItem">Dynamic array with redefined form</param>
        /// <param name="detailNumber">Sequential number of the details group</param>
        public override void ExtractDetail(DynamicArray ClaimItem, int detailNumber)
        {
            // surfaceName is reused in turn for the service date, quantity, description and fee.
            string surfaceName;
            int i;
            string strS = "";
            string strPos = "";
            float fIndent = 16.5f;
            // The row offset is (detailNumber - 1) mod 10, built from integer division, so rows 1
            // to 10 land at y 120.5 to 156.5 and row 11 wraps to 120.5 again. For detail 13, (12 -
            // 10) × 4 gives y 128.5.
            float yIndent = (float)(120.5 + ((detailNumber - 1 - ((detailNumber - 1) / 10) * 10) * 4));
            // Line-level dates are tried first, by qualifier 472, 452, then 446, and passed
            // through StringFunc.Range with piece 1 and a hyphen delimiter; the claim-level
            // fallback, by 472, 452, then 435, prints the formatted date directly.
            if (ClaimItem.Value(306, detailNumber).Locate("472", out int j, "AL") ||
                ClaimItem.Value(306, detailNumber).Locate("452", out j, "AL") ||
                ClaimItem.Value(306, detailNumber).Locate("446", out j, "AL"))
            {
                surfaceName = StringFunc.Range(StringFunc.DateFormat(ClaimItem.SubValue(308, detailNumber, j).StringValue,
                                ClaimItem.SubValue(307, detailNumber, j).StringValue), 1, "-");
                if (!String.IsNullOrEmpty(surfaceName))
                    oPrinter.DrawString(surfaceName, DataFont2, Brushes.Black, fIndent, yIndent);
            }
            else if (ClaimItem.Field(122).Locate("472", out j, "AL") ||
                     ClaimItem.Field(122).Locate("452", out j, "AL") ||
                     ClaimItem.Field(122).Locate("435", out j, "AL"))
            {
                surfaceName = StringFunc.DateFormat(ClaimItem.Value(124, j).StringValue, ClaimItem.Value(123, j).StringValue);
                if (!String.IsNullOrEmpty(surfaceName))
                    oPrinter.DrawString(surfaceName, DataFont2, Brushes.Black, fIndent, yIndent);
            }

            // Field 292 goes to the oral cavity column and the first tooth system part of field
            // 293 to the next column.
            oPrinter.DrawString(ClaimItem.Value(292, detailNumber).StringValue.Replace(Unidata.SVM, " "),
                    DataFont2, Brushes.Black, 43, yIndent);
            oPrinter.DrawString(ClaimItem.TextValue(293, detailNumber, 1, 1).StringValue,
                        DataFont2, Brushes.Black, 51, yIndent);

            // Every value of field 293 adds its part 2 to the tooth number list and its part 3 to
            // the surface list, each joined by spaces; the \xFA characters in the surfaces are
            // shown as colons.
            for (i = 1; i <= ClaimItem.Value(293, detailNumber).count; i++)
            {
                strS = strS + ClaimItem.TextValue(293, detailNumber, i, 2).StringValue + " ";
                strPos = strPos + ClaimItem.TextValue(293, detailNumber, i, 3).StringValue.Replace('\xFA', ':') + " ";
            }
            // The trailing space is trimmed, and an empty result draws nothing.
            strS = strS.Trim();
            if (!string.IsNullOrEmpty(strS))
            {
                oPrinter.DrawString(strS, DataFont2, Brushes.Black, 57.5f, yIndent);
            }
            strPos = strPos.Trim();
            if (!string.IsNullOrEmpty(strPos))
            {
                oPrinter.DrawString(strPos, DataFont2, Brushes.Black, 86.5f, yIndent);
            }

            // Part 2 of field 298 is the procedure code column; parts 3 to 6 are joined and drawn
            // in the 29a column, trailing spaces included.
            oPrinter.DrawString(ClaimItem.SubValue(298, detailNumber, 2).StringValue, DataFont2, Brushes.Black, 101, yIndent);

            string modifier = "";
            for (i = 3; i <= 6; i++)
                modifier = modifier + ClaimItem.SubValue(298, detailNumber, i).StringValue + " ";

            oPrinter.DrawString(modifier, DataFont2, Brushes.Black, 114.5f, yIndent);

            // The quantity is right-aligned at about 1.3 per character against x 131; "2" starts
            // at 129.7.
            surfaceName = ClaimItem.Value(301, detailNumber).StringValue;
            oPrinter.DrawString(surfaceName, DataFont2, Brushes.Black, 131 - (surfaceName.Length * 1.3f), yIndent);

            // Part 7 of field 298 is used as the description when present; otherwise the procedure
            // code is looked up after its first letter is forced to D, and an empty code is passed
            // through unchanged.
            surfaceName = ClaimItem.SubValue(298, detailNumber, 7).StringValue;
            if (string.IsNullOrEmpty(surfaceName))
            {
                surfaceName = ClaimItem.SubValue(298, detailNumber, 2).StringValue;
                if (!String.IsNullOrEmpty(surfaceName) && surfaceName.Substring(0,1)!="D")
                    surfaceName = "D" + surfaceName.Substring(1);
                surfaceName = DatabaseWrapper.CodeLookup(surfaceName);
            }

            // The description is cut to 26 characters so it fits the 58-wide description column.
            if (surfaceName.Length > 26)
                surfaceName = surfaceName.Substring(0, 26);
            oPrinter.DrawString(surfaceName, DataFont2, Brushes.Black, 132.5f, yIndent);

            // The fee uses the same right alignment at 1.3 per character, ending near x 205 inside
            // the fee column.
            surfaceName = ClaimItem.Oconv("MR2", 299, detailNumber);
            oPrinter.DrawString(surfaceName, DataFont2, Brushes.Black,
                205 - (surfaceName.Length * 1.3f), yIndent);
        }
    }
}

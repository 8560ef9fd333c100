using DynamicArrayNamespace;
using HIPAABase;
using HIPAAUtilities;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace HIPAAClaimMaster.Classes
{
    /// <summary>
    /// Everything this class draws uses the units set by ScaleImage("DentScale", 1F) in PaintForm.
    /// The blank form spans x 13 to 207 and y about 8 to 258.5, and the data methods repeat those
    /// numbers directly rather than reading them from a layout table.
    /// </summary>
    class ADA2019form:ADAforms
    {
        /// <summary>
        /// A 5-point face for the tightest labels: the service-grid column headings, the "(Assigned
        /// by Plan)" notes and the place-of-treatment hints. It is created in Initialize and kept
        /// for the life of the object.
        /// </summary>
        protected Font LabelFont5;
        /// <summary>
        /// Both constructors run this after the base constructor, so LabelFont ends up as the
        /// 6-point face here whatever value it held before, and LabelFont5 exists before any
        /// drawing starts.
        /// </summary>
        private void Initialize()
        {
            this.LabelFont = new Font("Arial", 6);
            this.LabelFont5 = new Font("Arial", 5);
        }

        /// <summary>
        /// Hands the drawing surface to the base class, then sets the label fonts.
        /// </summary>
        public ADA2019form( Graphics gr) : base( gr) 
        {
            Initialize();
        }

        /// <summary>
        /// Same font setup as the Graphics constructor, with the base class left to supply its own
        /// surface.
        /// </summary>
        public ADA2019form() : base ()
        {
            Initialize();
        }

        public override void PaintForm()
        {
            // Scaling is applied before the DentalNoForm check, so printing data only (without the
            // blank form) still uses the same coordinates.
            this.ScaleImage("DentScale", 1F);
            // With the setting on, the method returns after scaling. Neither the form nor the
            // notice below is drawn, while WriteHeader and ExtractDetail still print at the same
            // positions onto an empty page.
            if (Convert.ToBoolean(reg["DentalNoForm"]))
            {
                // no do not paint a form.
                return;
            }
            // The notice is drawn only together with the form, at y 258.5, just under the bottom
            // boxes that end at y 258.
            this.PaintADAforms_2019();

            this.oPrinter.DrawString("For Illustration purposes only. Not for Claim Submission", this.SubHeaderFont, this.PaintBrush, 13, 258.5F);
        }

        /// <summary>
        /// Labels every 5 units, row numbers at x 3 and column numbers at y 3, under thin gray
        /// lines, so positions for new boxes or data can be read off a printed page.
        /// </summary>
        private void Grid()
        {
            // A 0.05-wide gray pen keeps the grid faint against the black form lines.
            Pen penGrid = new Pen(Color.Gray,.05f);
            SolidBrush brushGrid = new SolidBrush(Color.Gray);
            // A debugging aid that labels a 5-unit grid over the page area (5-210 across, 5-270
            // down).
            for (int i = 5; i <= 270; i = i + 5)
            {
                this.oPrinter.DrawString(i.ToString(), this.LabelFont, brushGrid, 3, i);
                // Horizontal lines run from x 5 to 210, and the vertical lines in the second loop
                // run from y 5 to 270, so the two loops cover the same rectangle.
                this.oPrinter.DrawLine(penGrid,5,i,210,i);
            }
            for (int i = 5; i <= 210; i = i + 5)
            {
                this.oPrinter.DrawString(i.ToString(), this.LabelFont,brushGrid, i, 3);
                this.oPrinter.DrawLine(penGrid, i,5, i,270);

            }

        }

        /// <summary>
        /// Draws the blank form. All coordinates are in the same units the WriteHeader and
        /// ExtractDetail positions depend on, so moving a box here means moving its data too.
        /// </summary>
        protected void PaintADAforms_2019()
        {
            // These two fonts are used only inside this method and are disposed at its end. Shared
            // fonts such as LabelFont, DataFont and HeaderFont belong to the object and are not
            // disposed here.
            Font TheFont = new Font("Arial", 7, FontStyle.Regular);
            Font Title1 = new Font("Arial", 11, FontStyle.Regular);

            Stopwatch stopMaster = new Stopwatch();
            stopMaster.Start();
            // header strings


            this.oPrinter.DrawString("Sender ID: ", TheFont, this.PaintBrush, 112F, 10);
            // The header labels sit at x 112. WriteExtraInfo prints the matching values at x 135
            // at nearly the same heights (9.5 against 10, 13.5 against 14, 17.5 against 18), so
            // each label and its value share a line.
            this.oPrinter.DrawString("Create Date:", TheFont, this.PaintBrush, 112F, 14);
            this.oPrinter.DrawString("Orig. Ref. No: ", TheFont, this.PaintBrush, 112F, 18);
            this.oPrinter.DrawString("Submitter's Name: ", TheFont, this.PaintBrush, 112F, 21.5F);
            this.oPrinter.DrawString("Frequency Type: ", TheFont, this.PaintBrush, 112F, 25);


            // The title runs along y 8.3: "ADA" in HeaderFont at x 13, then the association name,
            // the registered mark and the form name. Each piece is placed by a fixed x, so
            // changing a font size means adjusting the x values that follow.
            this.oPrinter.DrawString("ADA", HeaderFont, PaintBrush, 13, 8.3F);
            this.oPrinter.DrawString("American Dental Association", Title1, PaintBrush, 24, 8.3F);
            this.oPrinter.DrawString("®", TheFont, this.PaintBrush, 72, 8.3F);
            this.oPrinter.DrawString("Dental Claim Form", this.HeaderFont, this.PaintBrush, 78, 8.3F);

            this.MainBox(13, 13, 110.8F, 36.5F, "HEADER INFORMATION", "", "");

            
            stopMaster.Stop();

            // Box 1 holds three check boxes. WriteHeader marks them with CheckedBoxSmall at (16.5,
            // 20.3), (50, 20.3) and (16.5, 24), slightly offset from the CheckBox origins used
            // here.
            this.InfoBox(13, 16.5F, 110.8F, 28.5F, "1. Type of Transaction (Check all applicable boxes)");
            this.CheckBox(16,21,"Statement of Actual Services");
            this.CheckBox(49.5F,21,"Request for Predetermination/Preauthorization");
            this.CheckBox(16,24.8F,"EPSDT/Title XIX");
            this.InfoBox(13, 28.5F, 110.8F, 36.5F, "2. Predetermination/Preauthorization Number");

            // Box 3 spans y 40 to 60.5. WriteHeader writes the first payer's name and address into
            // it at y 43, 47, 51 and, with a second address line, 55.
            this.MainBox(13, 36.5F, 110.8F, 60.5F, "INSURANCE COMPANY/DENTAL BENEFIT PLAN INFORMATION", "", "");
            this.InfoBox(13,40,110.8F,60.5F,"3. Company/Plan Name, Address, City, State, Zip Code");

            //Other coverage
            this.MainBox(13, 60.5F, 110.8F, 109, "OTHER COVERAGE", "", "");
            this.oPrinter.DrawString("(Mark applicable box and complete items 5-11. If none, leave blank.)", this.LabelFont, this.PaintBrush, 38, 61);
            // Box 4 is a strip from y 64 to 68 with two unlabeled check boxes at x 25 and 45, and
            // "Medical?" is drawn between them. WriteHeader marks x 25 when the second payer code
            // is "17" and x 45 for any other code.
            this.InfoBox(13,64,110.8F,68,"4. Dental?");
            this.CheckBox(25,64.5F,"");
            this.oPrinter.DrawString("Medical?",this.LabelFont,this.PaintBrush,35,64.5F);
            this.CheckBox(45,64.5F,"");
            this.oPrinter.DrawString("(If both, complete 5-11 for dental only.)",this.LabelFont,this.PaintBrush,60,64.5F);
            // Boxes 5 to 9 are filled from the second entries (index 2) of the payer and
            // subscriber fields, and only when Value(50, 2) is not empty. Box 10 is evaluated
            // regardless, and box 11 depends on Value(80, 2) instead.
            this.InfoBox(13,68,110.8F,76,"5. Name of Policyholder/Subscriber in #4 (Last, First, Middle Initial, Suffix)");
            this.InfoBox(13,76,48,84,"6. Date of Birth (MM/DD/CCYY)");
            this.InfoBox(48,76,66,84,"7. Gender");
            // Check boxes for M, F and U at x 48.5, 54.5 and 60.5. WriteHeader marks x 49, 55 or
            // 61 at y 79.7, and U takes every value other than M or F, empty included.
            this.CheckBox(48.5F,80.5F,"M");
            this.CheckBox(54.5F,80.5F,"F");
            this.CheckBox(60.5F,80.5F,"U");
            this.InfoBox(66,76,110.8F,84,"8. Policyholder/Subscriber ID");
            this.oPrinter.DrawString(" (Assigned by Plan)", this.LabelFont5,this.PaintBrush,93,77);
            this.InfoBox(13,84,48,92,"9. Plan/Group Number");
            this.InfoBox(48,84,110.8F,92,"10. Patient's Relationship to Person named in #5");
            // Relationship boxes at x 50, 62, 76 and 93. WriteHeader marks 50.5 for "18", 62.5 for
            // "01", 76.5 for "19" and 93.8 for any other non-empty code.
            this.CheckBox(50F,88.5F,"Self");
            this.CheckBox(62F,88.5F,"Spouse");
            this.CheckBox(76F, 88.5F, "Dependent");
            this.CheckBox(93F, 88.5F, "Other");
            // Box 11 covers y 92 to 109. WriteHeader prints the second name at y 95 and address
            // lines from y 99, reaching y 107 when a second address line exists.
            this.InfoBox(13, 92, 110.8F, 109, "11. Other Insurance Company/Dental Benefit Plan Name, Address, City, State, Zip Code");

            // Policyholders

            this.MainBox(110.8F, 28.5F, 207, 69, "POLICYHOLDER/SUBSCRIBER INFORMATION", "", "");
            // The right column runs from x 110.8, the edge it shares with the left sections, to x
            // 207, which is also the right edge of every full-width row further down.
            this.oPrinter.DrawString("(For Insurance Company Named in #3)", this.LabelFont, this.PaintBrush, 170, 29);
            this.InfoBox(110.8F, 32, 207, 52.2F, "12.Policyholder/Subscriber Name (Last, First, Middle Initial, Suffix), Address, City, State, Zip Code");
            // WriteHeader prints the subscriber's date of birth in box 13 at (112.5, 55).
            this.InfoBox(110.8F, 52.2F, 145.5F, 60, "13. Date of Birth (MM/DD/CCYY)");
            this.InfoBox(145.5F, 52.2F, 163.3F, 60, "14. Gender");
            // WriteHeader marks these at the same x values, 146.5, 152.5 and 157.5, with y 55.5,
            // using M, F and any other value for U.
            this.CheckBox(146.5F, 56.2F, "M");
            this.CheckBox(152.5F, 56.2F, "F");
            this.CheckBox(157.5F, 56.2F, "U");
            this.InfoBox(163.3F, 52.2F, 207, 60, "15. Policyholder/Subscriber ID");
            this.oPrinter.DrawString(" (Assigned by Plan)", this.LabelFont5, this.PaintBrush, 190.4F, 53.2F);
            // Box 16 (x 110.8 to 142.8) and box 17 (x 142.8 to 207) receive Value(51, 1) and
            // Value(52, 1), both at y 63.
            this.InfoBox(110.8F, 60, 142.8F, 69, "16. Plan/Group Number");
            this.InfoBox(142.8F, 60, 207, 69, "17. Employer Name");

            //Patient Information

            this.MainBox(110.8F, 69, 207, 109, "PATIENT INFORMATION", "", "");
            // Box 18 check boxes sit at x 115, 127, 141 and 163. WriteHeader marks 115.5, 127.5,
            // 141.5 or 163.6 at y 76.3 from Value(54, 1), with the same code-to-box order as box
            // 10.
            this.InfoBox(110.8F, 72.5F, 177.3F, 80.5F, "18. Relationship to Policyholder/Subscriber in #12 Above");
            this.CheckBox(115F, 77.3F, "Self");
            this.CheckBox(127F, 77.3F, "Spouse");
            this.CheckBox(141F, 77.3F, "Dependent Child");
            this.CheckBox(163F, 77.3F, "Other");
            this.InfoBox(177.3F, 72.5F, 207, 80.5F, "19. Reserved For Future");
            // Second line of the box 19 caption, because InfoBox draws its caption on a single
            // line.
            this.oPrinter.DrawString("Use", this.LabelFont, this.PaintBrush,181.8F, 75.7F);
            // Box 20 takes the patient name at y 83 and address lines from y 87. The city line
            // lands at 91, or at 95 when a second address line is present.
            this.InfoBox(110.8F, 80.5F, 207, 101, "20. Name (Last, First, Middle Initial, Suffix), Address, City, State, Zip Code");
            this.InfoBox(110.8F, 101, 145.5F, 109, "21. Date of Birth (MM/DD/CCYY)");
            this.InfoBox(145.5F, 101, 163, 109, "22. Gender");
            this.CheckBox(146.5F, 105.5F, "M");
            this.CheckBox(152.5F, 105.5F, "F");
            this.CheckBox(157.5F, 105.5F, "U");
            // WriteHeader prints Field(110) in box 23 at (164.5, 104.2).
            this.InfoBox(163, 101, 207, 109, "23.Patient ID/Account # (Assigned by Dentist)");
            
            // procedures
            this.MainBox(13, 109, 207, 160.5F, "RECORD OF SERVICES PROVIDED", "", "");
            // Heading band at y 112.5, 8 high. The column widths 3, 26, 7, 7, 29, 14.5, 14.5, 12,
            // 6, 58 and 17 add up to 194, exactly the span from x 13 to 207, so widening one
            // column means narrowing another and moving ExtractDetail's x positions to match.
            this.oPrinter.DrawRectangle(DrawPen, 13, 112.5F, 3, 8);
            this.oPrinter.DrawRectangle(DrawPen, 16, 112.5F, 26, 8);
            this.oPrinter.DrawString("24. Procedure Date", LabelFont5, PaintBrush, 19, 114.5F);
            this.oPrinter.DrawString("(MM/DD/CCYY)", LabelFont5, PaintBrush, 21, 116.8F);
            this.oPrinter.DrawRectangle(DrawPen, 42, 112.5F, 7, 8);
            this.oPrinter.DrawString("25.Area", LabelFont5, PaintBrush, 42.2F, 113.5F);
            this.oPrinter.DrawString("of Oral", LabelFont5, PaintBrush, 43, 115.5F);
            this.oPrinter.DrawString("Cavity", LabelFont5, PaintBrush, 43, 117.5F);
            this.oPrinter.DrawRectangle(DrawPen, 49, 112.5F, 7, 8);
            this.oPrinter.DrawString("26.", LabelFont5, PaintBrush, 51, 113.5F);
            this.oPrinter.DrawString("Tooth", LabelFont5, PaintBrush, 49.5F, 115.5F);
            this.oPrinter.DrawString("System", LabelFont5, PaintBrush, 49.5F, 117.5F);
            // Column 27 runs from x 56 to 85. ExtractDetail writes tooth numbers at x 57.5 here
            // and surfaces at x 86.5 in the next column.
            this.oPrinter.DrawRectangle(DrawPen, 56, 112.5F, 29, 8);
            this.oPrinter.DrawString("27. Tooth Number(s)", LabelFont5, PaintBrush, 61, 114.5F);
            this.oPrinter.DrawString("or Letter(s)", LabelFont5, PaintBrush, 65, 116.8F);
            this.oPrinter.DrawRectangle(DrawPen, 85, 112.5F, 14.5F, 8);
            this.oPrinter.DrawString("28. Tooth", LabelFont5, PaintBrush, 88, 114.5F);
            this.oPrinter.DrawString("Surface", LabelFont5, PaintBrush, 89, 116.8F);
            this.oPrinter.DrawRectangle(DrawPen, 99.5F, 112.5F, 14.5F, 8);
            this.oPrinter.DrawString("29. Procedure", LabelFont5, PaintBrush, 100.5F, 114.5F);
            this.oPrinter.DrawString("Code", LabelFont5, PaintBrush, 105, 116.8F);
            this.oPrinter.DrawRectangle(DrawPen, 114, 112.5F, 12, 8);
            this.oPrinter.DrawString("29a. Diag.", LabelFont5, PaintBrush, 115, 114.5F);
            this.oPrinter.DrawString("Pointer", LabelFont5, PaintBrush, 116.5F, 116.8F);
            this.oPrinter.DrawRectangle(DrawPen, 126, 112.5F, 6, 8);
            this.oPrinter.DrawString("29b.", LabelFont5, PaintBrush, 127, 114.5F);
            this.oPrinter.DrawString("Qty.", LabelFont5, PaintBrush, 127, 116.8F);
            // The description column is the widest, 58 units from x 132 to 190, which is why
            // ExtractDetail cuts descriptions to 26 characters.
            this.oPrinter.DrawRectangle(DrawPen, 132, 112.5F, 58, 8);
            this.oPrinter.DrawString("30. Description", LabelFont5, PaintBrush, 155, 115.5F);
            this.oPrinter.DrawRectangle(DrawPen, 190, 112.5F, 17, 8);
            this.oPrinter.DrawString("31. Fee", LabelFont5, PaintBrush, 195, 115.5F);

            // Ten service rows, each 4 units high, starting at y = 120.5. ExtractDetail's yPos
            // relies on this spacing.
            for (short i = 1; i <= 10; i++)
            {
                // With row i starting at 116.5 + 4i, row 10 starts at 156.5 and ends at 160.5,
                // exactly where the next section begins. The row number is drawn 1.5 lower, at 118
                // + 4i.
                this.oPrinter.DrawRectangle(DrawPen, 13, 116.5F + (i * 4), 3, 4);
                this.oPrinter.DrawString(i.ToString(), LabelFont, PaintBrush, 13.2F, 118 + (i * 4));
                this.oPrinter.DrawRectangle(DrawPen, 16, 116.5F + (i * 4), 26, 4);
                this.oPrinter.DrawRectangle(DrawPen, 42, 116.5F + (i * 4), 7, 4);
                this.oPrinter.DrawRectangle(DrawPen, 49, 116.5F + (i * 4), 7, 4);
                this.oPrinter.DrawRectangle(DrawPen, 56, 116.5F + (i * 4), 29, 4);
                this.oPrinter.DrawRectangle(DrawPen, 85, 116.5F + (i * 4), 14.5F, 4);
                this.oPrinter.DrawRectangle(DrawPen, 99.5F, 116.5F + (i * 4), 14.5F, 4);
                this.oPrinter.DrawRectangle(DrawPen, 114, 116.5F + (i * 4), 12, 4);
                this.oPrinter.DrawRectangle(DrawPen, 126, 116.5F + (i * 4), 6, 4);
                this.oPrinter.DrawRectangle(DrawPen, 132, 116.5F + (i * 4), 58, 4);
                this.oPrinter.DrawRectangle(DrawPen, 190, 116.5F + (i * 4), 17, 4);
            }

            // Frames the untitled band from y 160.5 to 180 that holds boxes 31a to 35.
            this.MainBox(13, 160.5F, 207, 180, "", "", "");

            // The two strips below, y 164 to 168 and 168 to 172, hold the upper and lower tooth
            // numbers. WriteHeader marks missing teeth at y 164 or 168, using the same x as the
            // labels.
            this.InfoBox(13, 160.5F, 95, 164, "33. Missing Teeth Information (Place an 'X' on each missing tooth)");

            this.InfoBox(13,164,95,168,"");
            this.InfoBox(13,168,95,172,"");
            // Upper row 1-16 left to right; lower row 17-32 right to left (33 - i), at x = 10 +
            // 5i.
            for (int i = 1; i <= 16; i++)
            {
                // For i = 1 this gives x 15, and for i = 16 it gives x 90, so all sixteen columns
                // fall inside the box's 13-to-95 span.
                int j = 10 + 5 * i;
                this.oPrinter.DrawString(i.ToString(), this.LabelFont, this.PaintBrush, j, 165);
                // Column i shows i above and 33 - i below: column 1 holds 1 over 32, and column 16
                // holds 16 over 17.
                this.oPrinter.DrawString((33 - i).ToString(), this.LabelFont, this.PaintBrush, j, 169);
            }

            // 34
            this.InfoBox(95,160.5F,177,164,"34. Diagnosis Code List Qualifier            (ICD-10 = AB)");
            // The two unlabeled check boxes at x 126.4 and 129 hold the qualifier letters.
            // WriteHeader writes "A" at 126.2 and "B" at 128.8 in them when diagnosis codes are
            // printed.
            this.CheckBox(126.4f,160.8f,"");
            this.CheckBox(129f,160.8f,"");
            this.InfoBox(95,164,177,172,"34a. Diagnosis Code(s)");
            this.oPrinter.DrawString("(Primary Diagnosis in \" \")",this.LabelFont,this.PaintBrush,96,169.4F);
            // The bold copy of LabelFont exists only for this one call and is disposed when the
            // using statement ends.
            using (Font boldLabelFont = new Font(this.LabelFont,FontStyle.Bold))
                this.oPrinter.DrawString("A",boldLabelFont,this.PaintBrush,116,169.4F);
            // Slot letters are A and C on the upper line and B and D on the lower line, at x 126.4
            // and 151. WriteHeader fills A at (129, 164.8), C at (154, 164.8), B at (129, 168.6)
            // and D at (154, 168.6).
            this.oPrinter.DrawString("A",this.LabelFont,this.PaintBrush,126.4F,165.5F);
            this.oPrinter.DrawString("C",this.LabelFont,this.PaintBrush,151F,165.5F);
            this.oPrinter.DrawString("B",this.LabelFont,this.PaintBrush,126.4F,169.4F);
            this.oPrinter.DrawString("D",this.LabelFont,this.PaintBrush,151F,169.4F);
            // Each slot gets a 20-unit underline, from 128.5 to 148.5 and from 153 to 173, at y
            // 167.8 for the upper pair and y 171.5 for the lower.
            float xx = 128.5F;
            float xx2 = 153F;
            int fieldWidth = 20;
            float yy = 167.8F;
            this.oPrinter.DrawLine(DrawPen,xx,yy,xx+fieldWidth,yy);
            this.oPrinter.DrawLine(DrawPen,xx2,yy,xx2+fieldWidth,yy);
            yy = 171.5F;
            this.oPrinter.DrawLine(DrawPen,xx,yy,xx+fieldWidth,yy);
            this.oPrinter.DrawLine(DrawPen,xx2,yy,xx2+fieldWidth,yy);
            //31a
            this.InfoBox(177, 160.5F, 190,168,"31a. Other");
            // Splits the fee column beside box 31a into two halves, y 160.5 to 164 and 164 to 168.
            // The rectangle drawn just below frames both halves.
            this.oPrinter.DrawLine(DrawPen,190,164,207,164);
            this.oPrinter.DrawString("Fee(s)",LabelFont,PaintBrush,182,163);
                
            this.oPrinter.DrawRectangle(DrawPen, 190, 160.5F,17, 7.5F);
            // Box 32's value column is x 190 to 207, y 168 to 172. WriteHeader right-aligns the
            // total at y 168.5 against x 205.
            this.InfoBox(177, 168, 190, 172, "32.Total Fee");
            this.oPrinter.DrawRectangle(DrawPen, 190, 168, 17, 4);

            // 35
            this.oPrinter.DrawRectangle(DrawPen, 13, 172, 194, 8);
            // Box 35 spans the full width from y 172 to 180. WriteHeader writes up to two notes at
            // x 28, to the right of this label.
            this.oPrinter.DrawString("35. Remarks", LabelFont, PaintBrush, 14, 173.4F);

            // Authorizations on the left and ancillary information on the right share the band
            // from y 180 to 219, split at x 110.8 like the sections above.
            this.MainBox(13, 180, 110.8F, 219, "AUTHORIZATIONS", "", "");

            // The continuation lines of the box 36 text are indented to x 13.8 and spaced 2 units
            // apart, from y 186 to 192, below the caption that InfoBox draws.
            float x = 13.8F;
            this.InfoBox(13,183.5F,110.8F,204,"36. I have been informed of the treatment plan and associated fees. I agree to be responsible for all");
            this.oPrinter.DrawString("charges for dental services and materials not paid by my dental benefit plan, unless prohibited by",LabelFont,PaintBrush,x,186);
            this.oPrinter.DrawString("law, or the treating dentist or dental practice has a contractual agreement with my plan prohibiting all", LabelFont, PaintBrush, x, 188);
            this.oPrinter.DrawString("or a portion of such charges. To the extent permitted by law, I consent to your use and disclosure", LabelFont, PaintBrush, x, 190);
            this.oPrinter.DrawString("of my protected health information to carry out payment activities in connection with this claim.", LabelFont, PaintBrush, x, 192);
            // The "X" marks where to sign. WriteHeader writes the release-of-information text at
            // (17.5, 196), in the space just above the signature line at 199.5.
            this.oPrinter.DrawString("X",SubHeaderFont,this.PaintBrush,14.2F,197.5F);
            this.oPrinter.DrawLine(DrawPen, 16,199.5F, 107, 199.5F);
            this.oPrinter.DrawString("Patient/Guardian signature                                                                                    Date", LabelFont, PaintBrush, 14.2F, 200);
            // Box 37 follows the same pattern: text, then the "X" at 213.5 and the signature line
            // at 215.5, with WriteHeader's assignment text at (17.5, 212).
            this.InfoBox(13, 204, 110.8F, 219, "37. I hereby authorize and direct payment of the dental benefits otherwise payable to me, directly");
            this.oPrinter.DrawString("to the below named dentist or dental entity.", LabelFont, PaintBrush, 15, 206.5F);
            this.oPrinter.DrawString("X", SubHeaderFont, this.PaintBrush, 14.2F, 213.5F);
            this.oPrinter.DrawLine(DrawPen, 16, 215.5F, 107, 215.5F);
            this.oPrinter.DrawString("Subscriber signature                                                                                              Date", LabelFont, PaintBrush, 14.2F, 216);

            // The trailing title texts start an instruction that the next DrawString finishes on
            // the line at y 223.
            this.MainBox(13, 219, 110.8F, 258F, "BILLING DENTIST OR DENTAL ENTITY",
                "(Leave blank if dentist or dental entity is not", " ");
            this.oPrinter.DrawString("submitting claim on behalf of the patient or insured/subscriber.)", LabelFont, PaintBrush, 14.2F, 223);
            // Box 48 receives the billing name at y 229 and the address at y 233. The city line
            // goes to 237, or to 241 when a second address line exists.
            this.InfoBox(13, 226, 110.8F, 246, "48. Name, Address, City, State, Zip Code");
            // Boxes 49, 50 and 51 split y 246 to 254 at x 44 and 75. WriteHeader prints the NPI at
            // x 14.5, the license at x 45 and the tax identifier at x 77, all at y 249.
            this.InfoBox(13, 246, 44, 254,"49. NPI");
            this.InfoBox(44,246,75,254,"50. License Number");
            this.InfoBox(75, 246, 110.8F, 254, "51. SSN or TIN");
            // The box 52 row covers y 254 to 258. Its two-line caption is drawn by hand, and the
            // phone number is printed at x 32, to the right of the caption.
            this.InfoBox(13, 254, 110.8F, 258, "");
            this.oPrinter.DrawString("52. Phone ", LabelFont, PaintBrush, 14.2F, 254);
            this.oPrinter.DrawString("Number", LabelFont,PaintBrush, 17, 256);
            // Box 52A starts at x 65. WriteHeader prints the first reference whose qualifier is
            // not found in " EI 1E 0B" at (82, 254).
            this.InfoBox(65, 254, 110.8F, 258, "");
            this.oPrinter.DrawString("52A. Additional", LabelFont, PaintBrush, 65+.8F, 254);
            this.oPrinter.DrawString("Provider ID", LabelFont, PaintBrush, 70, 256);
                
            //////Right side

            this.MainBox(110.8F, 180, 207, 219, "ANCILLARY CLAIM/TREATMENT INFORMATION", "", "");
            // The small rectangle at (133, 183.8), 6 wide, holds the place-of-treatment value that
            // WriteHeader prints at (134, 184) in DataFont2.
            this.InfoBox(110.8F, 183.5f, 167.8F, 191.5f, "38. Place of Treatment");
            this.oPrinter.DrawRectangle(DrawPen, 133, 183.8F, 6, 2.6F);
            this.oPrinter.DrawString("(e.g. 11=office; 22=O/P Hospital)", LabelFont5, PaintBrush,
                140, 184.3F);
            this.oPrinter.DrawString("(Use \"Place of Service Codes for Professional Claims\")", LabelFont5,
                PaintBrush, 117.0F, 187.8F);
            // WriteHeader marks this check box at (185.5, 187) whenever Field(128) has any
            // entries.
            this.InfoBox(167.8F, 183.5F, 207, 191.5F, "39. Enclosures (Y or N)");
            this.CheckBox(185.5F,188,"");
            // WriteHeader always marks exactly one of these two boxes: x 137.4 (Yes) when
            // Field(161) has entries, otherwise x 115.4 (No), both at y 194.45.
            this.InfoBox(110.8F, 191.5F, 166, 199.5F, "40. Is Treatment for Orthodontics?");
            this.CheckBox(114.8F,195.3F,"No (Skip 41-42)");
            this.CheckBox(136.8F,195.3F,"Yes (Complete 41-42)");
            // Box 41 gets the date found under qualifier "452" in Field(122), at (176, 195).
            this.InfoBox(166, 191.5F, 207, 199.5F, "41.Date Appliance Placed (MM/DD/CCYY)");
            // Box 42 gets Value(161, 2) at (116, 203.5).
            this.InfoBox(110.8F, 199.5F, 135, 207.5F, "42. Months of Treatment");
            this.oPrinter.DrawString("Remaining",LabelFont,PaintBrush,115,202);
            this.InfoBox(135, 199.5F, 166, 207.5F, "43. Replacement of Prosthesis");
            this.CheckBox(136.3F,203.5F,"No");
            this.CheckBox(144,203.5F,"Yes (Complete 44)");
            this.InfoBox(166, 199.5F, 207, 207.5F, "44.Date of Prior Placement (MM/DD/CCYY)");
            // WriteHeader marks these from qualifiers in Field(118): "EM" at x 115.4, "AA" at
            // 151.7 and "OA" at 175.3, all at y 211.3.
            this.InfoBox(110.8F, 207.5F, 207, 215.5F, "45. Treatment Resulting from");
            this.CheckBox(114.8F,212,"Occupational illness/injury");
            this.CheckBox(150.8F,212,"Auto accident");
            this.CheckBox(174.8F,212,"Other accident");
            // Box 46 gets the date under qualifier "439" in Field(122) at (145, 215.3). Box 47
            // gets Value(118, 4) at (198, 215.3).
            this.InfoBox(110.8F, 215.5F, 174, 219, "46. Date of Accident (MM/DD/CCYY)");
            this.InfoBox(174, 215.5F, 207, 219, "47. Auto Accident State");

            // Treating dentist
            this.MainBox(110.8F, 219, 207, 258, 
                "TREATING DENTIST AND TREATMENT LOCATION INFORMATION", "", "");
            // WriteHeader prints the chosen provider's name text at (115, 231) and the claim's
            // creation date at (175, 231), both above the signature line at y 235.
            this.InfoBox(110.8F, 222.5F, 207, 239, "53. I hereby certify that the procedures as indicated by date are in progress (for procedures that");
            this.oPrinter.DrawString("require multiple visits) or have been completed.", LabelFont, PaintBrush, 115, 225);
            this.oPrinter.DrawString("X",SubHeaderFont,PaintBrush,112F,233);
            this.oPrinter.DrawLine(DrawPen,114,235,204,235);
            this.oPrinter.DrawString("Signed (Treating Dentist)                                                                                    Date", LabelFont, PaintBrush, 112, 236);
            // Box 54 gets the NPI at (125, 239.7) and box 55 gets the license number at (176,
            // 239.7). Both are chosen by strRendering.
            this.InfoBox(110.8F, 239, 155.8F, 243.5F, "54. NPI");
            this.InfoBox(155.8F, 239, 207, 243.5F, "55. License Number");
            this.InfoBox(110.8F, 243.5F, 207, 254, "56. Address, City, State, Zip Code");
            // Box 56A is drawn over the right part of box 56, covering y 243.5 to 248. WriteHeader
            // prints the specialty code at (180, 244).
            this.InfoBox(155.8F, 243.5F, 207, 248,"56A. Provider");
            this.oPrinter.DrawString("Specialty Code",LabelFont,PaintBrush,157,246);
            this.InfoBox(110.8F, 254, 158.8F, 258, "57. Phone Number");
            // Box 58 spans x 158.8 to 207. WriteHeader writes into it at (175, 254) only when
            // strRendering is "Rendering".
            this.InfoBox(158.8F, 254, 207, 258, "");
            this.oPrinter.DrawString("58. Additional",LabelFont,PaintBrush,159.6F,254);
            this.oPrinter.DrawString("Provider ID",LabelFont,PaintBrush,163.5F,256);
            TheFont.Dispose();
            Title1.Dispose();
        }


        /// <summary>
        /// Draws a box from (x1, y1) to (x2, y2), with its caption inset 0.8 right and 0.5 down. x2
        /// and y2 are corners, not a width and height.
        /// </summary>
        protected void InfoBox(float x1, float y1, float x2, float y2, string headLine)
        {
            // Example: InfoBox(13, 76, 48, 84, ...) draws a rectangle 35 wide and 8 high, with its
            // caption at (13.8, 76.5).
            this.oPrinter.DrawString(headLine, this.LabelFont, this.PaintBrush, x1 + 0.8F, y1 + 0.5F);
            this.oPrinter.DrawRectangle(this.DrawPen, x1, y1, x2 - x1, y2 - y1);
        }

        /// <summary>
        /// Reads the claim record by field, value and sub-value index. Where a qualifier list is
        /// searched with Locate, the returned pos indexes the parallel value field, as with 134 and
        /// 135, 28 and 29, or 122 with 123 and 124. The method also sets strRendering, which
        /// decides where boxes 53 to 58 take their data.
        /// </summary>
        public override void WriteHeader(DynamicArray ClaimItem)
        {
            // The banner goes above the form title at the top of the page.
            if (Handlers837.PostAdjudicatedClaim(ClaimItem.Value(2, 4).StringValue))
            {
                // The font exists only for the banner and is disposed right after the call.
                using (Font adjudicatedFont = new Font("Arial", 13, FontStyle.Bold))
                    this.oPrinter.DrawString("Post Adjudicated Claim", adjudicatedFont, Brushes.Black, 80F, 4F);
            }

            // The top-right header values are drawn first and do not depend on anything read
            // below.
            this.WriteExtraInfo(ClaimItem);
            // "PB" marks a predetermination, so that box is checked. Every other value checks
            // actual services, so exactly one box is checked.
            if (ClaimItem.Field(109).StringValue == "PB")
            {
                // Marked at (50, 20.3), over the predetermination box drawn at (49.5, 21).
                this.CheckedBoxSmall(50, 20.3f);
            }
            else
            {
                this.CheckedBoxSmall(16.5F, 20.3f);
            }
            // The EPSDT box is marked only for the exact value "01". Any other value, empty
            // included, leaves it unmarked.
            if (ClaimItem.Field(119).StringValue == "01")
            {
                this.CheckedBoxSmall(16.5F, 24);
            }
            int pos;
            // When "G3" is found in Field(134), the value at the same position in field 135 is
            // printed in box 2 at (14.5, 32). With no match, box 2 stays empty.
            if (ClaimItem.Field(134).Locate("G3", out pos, "AL"))
            {
                this.oPrinter.DrawString(ClaimItem.Value(135, pos).StringValue, this.DataFont, Brushes.Black, 14.5F, 32);
            }

            // loop 2000A
            Int16 i = 1;
            // Starting at 0 keeps the city line at y 51 when there is a single address line.
            int incIfE = 0;
            // Index 1 of fields 80 and 83 to 86 fills box 3, and index 2 of the same fields fills
            // box 11 further down.
            this.oPrinter.DrawString(ClaimItem.Value(80, i).StringValue, this.DataFont, Brushes.Black, 14.5F, 43);
            this.oPrinter.DrawString(ClaimItem.SubValue(83, i, 1).StringValue, this.DataFont, Brushes.Black, 14.5F, 47);
            // A second address line pushes the city/state line down by 4 units. incIfE holds that
            // offset, and it is reset before each address block.
            if (!string.IsNullOrEmpty(ClaimItem.SubValue(83, i, 2).StringValue))
            {
                incIfE = 4;
                this.oPrinter.DrawString(ClaimItem.SubValue(83, i, 2).StringValue, this.DataFont, Brushes.Black, 14.5F, 51);
            }
            // The parts are joined with ", " and " " and then the commas and spaces at the ends
            // are trimmed, so missing city or state leaves no stray separators.
            string tempGrab = (ClaimItem.Value(84, i).StringValue + ", " + ClaimItem.Value(85, i).StringValue + " " + ClaimItem.Value(86, i).StringValue);
            // Example: with an empty city, a state of "DE" and a zip of "19901", the joined ", DE
            // 19901" trims to "DE 19901". Only the ends are trimmed, so a city with an empty state
            // still keeps the inner double space before the zip.
            this.oPrinter.DrawString(tempGrab.Trim(new char[] {' ', ','}), this.DataFont, Brushes.Black, 14.5F, 51 + incIfE);

            // snuffy starts as DataFont and switches to the smaller DataFont2 for long
            // identifiers.
            Font snuffy = this.DataFont;
            // Subscriber - different if patient
            float zoom;
            // Box 4-11 (other coverage) is filled only when a second payer entry exists at
            // Value(50, 2). "17" checks Dental; anything else checks Medical.
            if (!string.IsNullOrEmpty(ClaimItem.Value(50, 2).StringValue))
            {
                // The ternary picks x 25 for "17" and x 45 for anything else, empty included, so
                // one of the two box 4 boxes is always marked inside this block.
                this.CheckedBoxSmall((ClaimItem.Value(53, 2).StringValue == "17") ?
                    25 : 45, 64);
                // Value(65, 2) goes into box 8 at (68.5, 80).
                tempGrab = ClaimItem.Value(65, 2).StringValue;
                // Identifiers longer than 10 characters switch to DataFont2 so they fit the box.
                if (tempGrab.Length > 10)
                {
                    snuffy = this.DataFont2;
                }
                this.oPrinter.DrawString(tempGrab, snuffy, Brushes.Black, 68.5F, 80);
                // Fields 60, 61 and 62 of the second entry are joined as "last, first middle".
                // This name is not trimmed, so empty parts leave their separators in place.
                tempGrab = ClaimItem.Value(60, 2).StringValue + ", " + ClaimItem.Value(61, 2).StringValue + " " + ClaimItem.Value(62, 2).StringValue;
                // The name is cut to 29 characters to stay inside box 5.
                if (tempGrab.Length > 29)
                {
                    tempGrab = tempGrab.Substring(0, 29);
                }
                this.oPrinter.DrawString(tempGrab, this.DataFont, Brushes.Black, 14F, 72.5F);
                // The second entry's date in field 70, converted with Oconv using "D4/", goes into
                // box 6 at (14, 80).
                this.oPrinter.DrawString(ClaimItem.Oconv("D4/", new int[] { 70, 2 }), this.DataFont, Brushes.Black, 14F, 80);
                // A shared y for box 7: "F" marks x 55, "M" marks x 49, and any other value, empty
                // included, marks x 61 (U).
                zoom = 79.7F;
                switch (ClaimItem.Value(71, 2).StringValue)
                {
                    case "F":
                        CheckedBoxSmall(55, zoom);
                        break;
                    case "M":
                        CheckedBoxSmall(49, zoom);
                        break;
                    default:
                        CheckedBoxSmall(61, zoom);
                        break;
                }
                // Value(52, 2) goes into box 9 at (14, 88), with the same switch to DataFont2
                // above 10 characters as box 8.
                tempGrab = ClaimItem.Value(52, 2).StringValue;
                snuffy = tempGrab.Length > 10 ? this.DataFont2 : this.DataFont;
                this.oPrinter.DrawString(tempGrab, snuffy, Brushes.Black, 14, 88);

            }
            // Box 10 is evaluated even without other coverage. An empty relationship code leaves
            // every box unchecked, and any unlisted code checks Other.
            zoom = 88F;
            // Reads the second entry even when Value(50, 2) is empty, so a relationship code on
            // its own still marks box 10.
            switch (ClaimItem.Value(54, 2).StringValue)
            {
                case "18":
                    this.CheckedBoxSmall(50.5F, zoom);
                    break;
                case "01":
                    this.CheckedBoxSmall(62.5F, zoom);
                    break;
                case "19":
                    this.CheckedBoxSmall(76.5F, zoom);
                    break;
                case "":
                    break;
                default:
                    this.CheckedBoxSmall(93.8F, zoom);
                    break;
            }
            // both subscriber and patient
            i = 2;
            // Box 11 depends only on Value(80, 2), so it can print even when boxes 4 to 9 stay
            // empty.
            if (!string.IsNullOrEmpty(ClaimItem.Value(80, i).StringValue))
            {
                this.oPrinter.DrawString(ClaimItem.Value(80, i).StringValue, this.DataFont, Brushes.Black, 14.5F, 95);
                this.oPrinter.DrawString(ClaimItem.SubValue(83, i, 1).StringValue, this.DataFont, Brushes.Black, 14.5F, 99);
                // Reset here because the box 3 block may have left it at 4.
                incIfE = 0;
                if (!string.IsNullOrEmpty(ClaimItem.SubValue(83, i, 2).StringValue))
                {
                    incIfE = 4;
                    this.oPrinter.DrawString(ClaimItem.SubValue(83, i, 2).StringValue, this.DataFont, Brushes.Black, 14.5F, 103);
                }
                tempGrab = ClaimItem.Value(84, i).StringValue + ", " + ClaimItem.Value(85, i).StringValue + " " + ClaimItem.Value(86, i).StringValue;
                this.oPrinter.DrawString(tempGrab.Trim(new char[] {' ', ','}), this.DataFont, Brushes.Black, 14.5F, 103 + incIfE);
                // Value(82, i) comes from the second entry, the same payer this block prints.
                this.oPrinter.DrawString(ClaimItem.Value(82, i).StringValue, this.DataFont, Brushes.Black, 40F, 105.5F);

                // detailed subscriber or primary subscriber information (or patient)
            }
            // Back to the first entry, for the subscriber in box 12 of the right column.
            i = 1;
            // Four parts, fields 60 to 63, are joined without trimming, so empty parts still show
            // their ", " and spaces.
            tempGrab = ClaimItem.Value(60, i).StringValue + ", " + ClaimItem.Value(61, i).StringValue + " " + ClaimItem.Value(62, i).StringValue + " " + ClaimItem.Value(63, i).StringValue;
            this.oPrinter.DrawString(tempGrab, this.DataFont, Brushes.Black, 112.5F, 35);
            this.oPrinter.DrawString(ClaimItem.SubValue(66, i, 1).StringValue, this.DataFont, Brushes.Black, 112.5F, 39);
            // Reset so a second address line in box 11 does not shift the box 12 city line.
            incIfE = 0;
            if (!string.IsNullOrEmpty(ClaimItem.SubValue(66, i, 2).StringValue))
            {
                incIfE = 4;
                this.oPrinter.DrawString(ClaimItem.SubValue(66, i, 2).StringValue, this.DataFont, Brushes.Black, 112.5F, 43);
            }
            // Sub-value marks in the zip are shown as spaces.
            tempGrab = ClaimItem.Value(67, i).StringValue + ", " + ClaimItem.Value(68, i).StringValue + " " + ClaimItem.Value(69, i).StringValue.Replace(HIPAAUtilities.Unidata.SVM, " ");
            // The city line goes to y 43, or to y 47 after a second address line, with the ends
            // trimmed as in box 3.
            this.oPrinter.DrawString(tempGrab.Trim(new char[] {' ', ','}), this.DataFont, Brushes.Black, 112.5F, 43 + incIfE);
            // subscriber's date of birth
            this.oPrinter.DrawString(ClaimItem.Oconv("D4/", new int[] { 70, 1 }), this.DataFont, Brushes.Black, 112.5F, 55);
            zoom = 55.5F;
            // Box 14 uses the same mapping as box 7 in if/else form: "M" marks 146.5, "F" marks
            // 152.5, and anything else marks 157.5 (U).
            if (ClaimItem.Value(71, 1).StringValue == "M")
            {
                this.CheckedBoxSmall(146.5F, zoom);
            }
            else if (ClaimItem.Value(71, 1).StringValue == "F")
            {
                this.CheckedBoxSmall(152.5F, zoom);
            }
            else
            {
                this.CheckedBoxSmall(157.5F, zoom);
            }
            // zap the group # in
            this.oPrinter.DrawString(ClaimItem.Value(65, 1).StringValue, this.DataFont, Brushes.Black, 164.5F, 55);
            // Id # - ins group #
            this.oPrinter.DrawString(ClaimItem.Value(51, i).StringValue, this.DataFont, Brushes.Black, 112.5F, 63);
            // Value(51, 1) lands in box 16 at x 112.5 and Value(52, 1) in box 17 at x 144.5, both
            // at y 63.
            this.oPrinter.DrawString(ClaimItem.Value(52, i).StringValue, this.DataFont, Brushes.Black, 144.5F, 63);
            // Box 18 marks sit at y 76.3, and an empty code marks nothing, as in box 10.
            zoom = 76.3F;
            //  Patient’s Relationship to other person 
            switch (ClaimItem.Value(54, i).StringValue)
            {
                case "18":
                    this.CheckedBoxSmall(115.5F, zoom);
                    break;
                case "01":
                    this.CheckedBoxSmall(127.5F, zoom);
                    break;
                case "19":
                    this.CheckedBoxSmall(141.5F, zoom);
                    break;
                case "":
                    break;
                default:
                    this.CheckedBoxSmall(163.6F, zoom);
                    break;
            }
            // The patient name joins fields 90 to 93 and, unlike box 12's name, trims separators
            // left at the ends.
            tempGrab = (ClaimItem.Value(90, i).StringValue + ", " + ClaimItem.Value(91, i).StringValue + " " + ClaimItem.Value(92, i).StringValue + " " + ClaimItem.Value(93, i).StringValue).Trim(new char[] {' ', ','});
            this.oPrinter.DrawString(tempGrab, this.DataFont, Brushes.Black, 112.5F, 83);
            this.oPrinter.DrawString(ClaimItem.SubValue(96, i, 1).StringValue, this.DataFont, Brushes.Black, 112.5F, 87);
            // Reset so the box 12 address block does not shift the patient city line.
            incIfE = 0;
            if (!string.IsNullOrEmpty(ClaimItem.SubValue(96, i, 2).StringValue))
            {
                incIfE = 4;
                this.oPrinter.DrawString(ClaimItem.SubValue(96, i, 2).StringValue, this.DataFont, Brushes.Black, 112.5F, 91);
            }
            tempGrab = (ClaimItem.Value(97, i).StringValue + ", " + ClaimItem.Value(98, i).StringValue + " " + ClaimItem.Value(99, i).StringValue.Replace(HIPAAUtilities.Unidata.SVM, " ")).Trim(new char[] {' ', ','});
            this.oPrinter.DrawString(tempGrab, this.DataFont, Brushes.Black, 112.5F, 91 + incIfE);
            // patient's date of birth
            this.oPrinter.DrawString(ClaimItem.Oconv("D4/", new int[] { 102, 1 }), this.DataFont, Brushes.Black, 112.5F, 104.2F);
            zoom = 104.7F;
            // Patient gender, field 103, uses the same three positions as box 14, at y 104.7.
            if (ClaimItem.Value(103, 1).StringValue == "M")
            {
                this.CheckedBoxSmall(146.5F, zoom);
            }
            else if (ClaimItem.Value(103, 1).StringValue == "F")
            {
                this.CheckedBoxSmall(152.5F, zoom);
            }
            else
            {
                this.CheckedBoxSmall(157.5F, zoom);
            }
            // Patient Acct #
            this.oPrinter.DrawString(ClaimItem.Field(110).StringValue, this.DataFont, Brushes.Black, 164.5F, 104.2F);
            /////////////////

            int PrimaryDxCount = ClaimItem.Field(162).count;
            // Walks every entry of field 162. When the field has no entries, count is zero and no
            // tooth is marked.
            for (i = 1; i <= PrimaryDxCount; i++)
            {
                // Only entries whose second sub-value is "M" mark a missing tooth. Every other
                // entry in field 162 is ignored here.
                if ((ClaimItem.SubValue(162, i, 2).StringValue == "M"))
                {
                    tempGrab = ClaimItem.SubValue(162, i, 1).StringValue;
                    // The numeric check has to come before Convert.ToInt64, which would throw on
                    // non-numeric text.
                    if (!string.IsNullOrEmpty(tempGrab) && StringFunc.IsNumeric(tempGrab))
                    {
                        // Leading zeros are harmless: "07" converts to 7, which marks tooth 7.
                        long toothMarking = Convert.ToInt64(tempGrab);
                        // expect #'s 1 thru 32
                        if (toothMarking <= 32 && toothMarking >= 1)
                        {
                            // Teeth 1-16 give colIndex 0 (top row) and teeth 17-32 give 1 (bottom
                            // row), since 32 / 17 = 1 in integer division.
                            long colIndex = toothMarking / 17;
                            // The bottom row runs backwards, matching the labels drawn as 33 - i.
                            // Example: tooth 20 is in column 13, because 33 - 20 = 13.
                            long sourceRow = (colIndex == 0 ? toothMarking : 33 - toothMarking);
                            // Same x formula as the label loop on the blank form (10 + 5 * i), so
                            // the mark sits over its tooth number. Example: tooth 20 gives x = 75,
                            // y = 168.
                            long xPos = 10 + 5 * sourceRow;
                            // Row 0 draws at y 164 (upper strip) and row 1 at y 168 (lower strip).
                            // Example: tooth 5 gives x 35, y 164.
                            long yPos = 164 + 4 * colIndex;
                            this.CheckedBoxSmall(xPos, yPos);
                        }
                    }
                }
            }
            /////////////////////
            if (!string.IsNullOrEmpty(ClaimItem.Value(180, 3).StringValue)) // other
            {
                //Codelist qualifer in box 34
                oPrinter.DrawString("A", DataFont, Brushes.Black, 126.2f, 160.4f);
                // The whole diagnosis block, qualifier letters included, depends on Value(180, 3)
                // not being empty. When it is empty, none of slots A to D print, even if other
                // entries exist.
                oPrinter.DrawString("B", DataFont, Brushes.Black, 128.8f, 160.4f);
                // Slot A comes from Value(180, 1), while slots B, C and D take the first sub-value
                // of entries 1, 2 and 3 of field 184.
                oPrinter.DrawString(ClaimItem.Value(180, 1).StringValue, DataFont, Brushes.Black, 129f, 164.8F);
                oPrinter.DrawString(ClaimItem.SubValue(184, 2, 1).StringValue, DataFont, Brushes.Black, 154f, 164.8F);
                oPrinter.DrawString(ClaimItem.SubValue(184, 1, 1).StringValue, DataFont, Brushes.Black, 129f, 168.6F);
                oPrinter.DrawString(ClaimItem.SubValue(184, 3, 1).StringValue, DataFont, Brushes.Black, 154f, 168.6F);
            }
            //Box 33a Notes
            i = 1;
            // Only the first two notes print, because box 35 has room for two lines at 3.5-unit
            // spacing.
            while (i <= ClaimItem.Field(136).count)
            {
                // With the break at 3, the loop prints at most notes 1 and 2: note 1 at y 172.5
                // (169 + 3.5) and note 2 at y 176, both inside box 35's y 172 to 180.
                if (i == 3)
                {
                    // due to the size of the claim we can only put so many notes..will have to dig
                    // for proper variables to hold them.
                    break;
                }
                // Only the second sub-value of each note entry is printed.
                oPrinter.DrawString(ClaimItem.SubValue(136, i, 2).StringValue, DataFont, Brushes.Black, 28F, 169.0F + (i * 3.5F));
                i++;
            }

            /////////

            tempGrab = ClaimItem.Value(116, 1).StringValue;
            // Unknown codes pass through and are printed as-is. An empty code prints an empty
            // string.
            switch (tempGrab)
            {
                // The release code from Value(116, 1) is expanded only for "Y", "I" and "N".
                case "Y":
                    tempGrab = "Yes, Signature on file";
                    break;
                case "I":
                    tempGrab = "Informed Consent to Release Information";
                    break;
                case "N":
                    tempGrab = "No, Provider is Not Allowed to Release Data";
                    break;
            }
            this.oPrinter.DrawString(tempGrab, this.DataFont, Brushes.Black, 17.5F, 196);

            // 37 Benefits assigned
            tempGrab = ClaimItem.Value(115, 1).StringValue;
            // The box 37 code from Value(115, 1) is expanded for "Y", "N" and "W", and like box
            // 36, any other code prints unchanged.
            switch (tempGrab)
            {
                case "Y":
                    tempGrab = "Yes, Signature on file";
                    break;
                case "N":
                    tempGrab = "No";
                    break;
                case "W":
                    tempGrab = "Not Applicable";
                    break;
            }
            this.oPrinter.DrawString(tempGrab, this.DataFont, Brushes.Black, 17.5F, 212);

            // The place of treatment is printed in DataFont2 so it fits the 6-unit rectangle.
            oPrinter.DrawString(ClaimItem.Value(112, 1).StringValue, DataFont2, Brushes.Black, 134, 184);

            // Any entry at all in field 128 marks the enclosures box. An empty field leaves it
            // unmarked.
            if (ClaimItem.Field(128).count > 0)
            {
                CheckedBoxSmall(185.5f, 187);
            }
            // Treatment - differs if ortho or no
            float cbnox = ((ClaimItem.Field(161).count > 0) ? 137.4F : 115.4F);
            // 40 for ortho claim
            this.CheckedBoxSmall(cbnox, 194.45F);
            // The pos from this Locate indexes fields 123 and 124, which are both passed to
            // StringFunc.DateFormat, and the result goes into box 41.
            if (ClaimItem.Field(122).Locate("452", out pos, "AL"))
            {
                // writing the first one date
                this.oPrinter.DrawString(StringFunc.DateFormat(ClaimItem.Value(124, pos).StringValue,
                    ClaimItem.Value(123, pos).StringValue), DataFont, Brushes.Black, 176, 195);
            }
            // 42 Months of treatment remaining
            oPrinter.DrawString(ClaimItem.Value(161, 2).StringValue, this.DataFont, Brushes.Black, 116, 203.5F);
            // One y, 211.3, is shared by all three accident check boxes.
            zoom = 211.3F;
            // Each accident type is tested separately, so more than one box can be checked.
            if (ClaimItem.Field(118).Locate("AA", out pos, "AL"))
            {
                this.CheckedBoxSmall(151.7F, zoom);
            }
            if (ClaimItem.Field(118).Locate("OA", out pos, "AL"))
            {
                this.CheckedBoxSmall(175.3F, zoom);
            }
            if (ClaimItem.Field(118).Locate("EM", out pos, "AL"))
            {
                this.CheckedBoxSmall(115.4F, zoom);
            }

            // Same date pattern as box 41, using qualifier "439".
            if (ClaimItem.Field(122).Locate("439", out pos, "AL")) // accident date
            {
                this.oPrinter.DrawString(StringFunc.DateFormat(ClaimItem.Value(124, pos).StringValue, ClaimItem.Value(123, pos).StringValue), this.DataFont, Brushes.Black, 145F, 215.3F);
            }
            // 47 Auto accident state
            oPrinter.DrawString(ClaimItem.Value(118, 4).StringValue, this.DataFont, Brushes.Black, 198F, 215.3F);
            // 48 Billing dentist name
            tempGrab = (ClaimItem.Field(18).StringValue + ", " + ClaimItem.Field(19).StringValue + " " + ClaimItem.Field(20).StringValue).Trim(new char[] {' ', ','});
            // Fields 18, 19 and 20 are joined and trimmed at the ends for the box 48 name.
            this.oPrinter.DrawString(tempGrab, this.DataFont, Brushes.Black, 14.5F, 229);
            // 48 S
            oPrinter.DrawString(ClaimItem.Value(24, 1).StringValue, this.DataFont, Brushes.Black, 14.5F, 233F);
            // Reset so that earlier address blocks do not shift the box 48 city line.
            incIfE = 0;
            if (!string.IsNullOrEmpty(ClaimItem.Value(24, 2).StringValue))
            {
                incIfE = 4;
                oPrinter.DrawString(ClaimItem.Value(24, 2).StringValue, this.DataFont, Brushes.Black, 14.5F, 237);
            }
            // The city line takes fields 25 and 26 whole and only the first value of field 27.
            tempGrab = (ClaimItem.Field(25).StringValue + ", " + ClaimItem.Field(26).StringValue + " " + ClaimItem.Value(27, 1).StringValue).Trim(new char[] {' ', ','});
            this.oPrinter.DrawString(tempGrab, this.DataFont, Brushes.Black, 14.5F, 237 + incIfE);
            // 49 NPI, 50 License #, 51 SSN, TIN or EIN
            tempGrab = string.Empty;
            // When Value(40, 1) is present, the pay-to qualifier in field 39 decides box 51.
            // Otherwise the billing qualifier in field 22 does. For "XX", an "SY" identifier is
            // preferred to "EI". An unknown qualifier leaves the box empty.
            if (!string.IsNullOrEmpty(ClaimItem.Value(40, 1).StringValue))
            {
                // Pay-to branch: both "24" and "34" print Value(40, 1) itself.
                switch (ClaimItem.Value(39, 1).StringValue)
                {
                    case "24":
                        tempGrab = ClaimItem.Value(40, 1).StringValue;
                        break;
                    case "34":
                        tempGrab = ClaimItem.Value(40, 1).StringValue;
                        break;
                    // The search runs inside the first value of field 45, and the identifier comes
                    // from the sub-value at the same position in field 46.
                    case "XX":
                        if (ClaimItem.Value(45, 1).Locate("SY", out pos, "AL"))
                        {
                            tempGrab = ClaimItem.SubValue(46, 1, pos).StringValue;
                        }
                        else if (ClaimItem.Value(45, 1).Locate("EI", out pos, "AL"))
                        {
                            tempGrab = ClaimItem.SubValue(46, 1, pos).StringValue;
                        }
                        else
                        {
                            tempGrab = "No Tax ID given";
                        }
                        break;
                }
            }
            else
            {
                // Billing branch: the same three qualifiers, but read from fields 22 and 23.
                switch (ClaimItem.Field(22).StringValue)
                {
                    case "24":
                        tempGrab = ClaimItem.Field(23).StringValue;
                        break;
                    case "34":
                        tempGrab = ClaimItem.Field(23).StringValue;
                        break;
                    case "XX":
                        // Here the search runs over Field(28), and the identifier comes from
                        // Value(29, pos), one level shallower than in the pay-to branch.
                        if (ClaimItem.Field(28).Locate("SY", out pos, "AL"))
                        {
                            tempGrab = ClaimItem.Value(29, pos).StringValue;
                        }
                        else if (ClaimItem.Field(28).Locate("EI", out pos, "AL"))
                        {
                            tempGrab = ClaimItem.Value(29, pos).StringValue;
                        }
                        else
                        {
                            tempGrab = "No Tax ID given";
                        }
                        break;

                }
            }
            // Box 51 at (77, 249). "No Tax ID given" appears here when an "XX" qualifier has
            // neither an SY nor an EI reference.
            this.oPrinter.DrawString(tempGrab, this.DataFont, Brushes.Black, 77F, 249);
            // Box 50 position, shared by both reference lookups below.
            float xpos = 45;
            zoom = 249F;
            // Box 50 uses the first "1E" reference, or else "0B".
            if (ClaimItem.Field(28).Locate("1E", out pos, "AL"))
            {
                // The first "1E" wins, and "0B" is used only when there is no "1E".
                oPrinter.DrawString(ClaimItem.Value(29, pos).StringValue, DataFont, Brushes.Black, xpos, zoom);
            }
            else if (ClaimItem.Field(28).Locate("0B", out pos, "AL"))
            {
                oPrinter.DrawString(ClaimItem.Value(29, pos).StringValue, DataFont, Brushes.Black, xpos, zoom);
            }

            // Select a rendering provider if loop 2310B is used.
            int renderPos;
            // Rendering wins whenever entity "82" exists. Otherwise "PT" means pay-to, and
            // everything else, "BI" included, means billing. renderPos is valid only in the
            // Rendering case.
            if (ClaimItem.Value(220, 1).Locate("82", out renderPos, "AL"))
            {
                // if rendering is around
                strRendering = "Rendering";
            }
            else if (ClaimItem.Value(17, 1).StringValue == "BI") // Billing
            {
                // An explicit "BI" gives Billing, the same result the fallback below gives for any
                // value other than "PT".
                strRendering = "Billing";
            }
            else
            {
                // strRendering is not declared in this method, so the choice stays set on the
                // object after WriteHeader returns.
                strRendering = ClaimItem.Value(17, 1).StringValue == "PT" ? "PayTo" : "Billing";
            }

            // 51 Phone #
            if (ClaimItem.Field(31).Locate("TE", out pos, "AL"))
            {
                // The phone reference found under "TE" in Field(31) is formatted through
                // StringFunc.Format with the mask shown and printed at (32, 254).
                oPrinter.DrawString(StringFunc.Format((string)ClaimItem.Value(32, pos), "(@@@) @@@-@@@@"), DataFont, Brushes.Black, 32F, 254F);   // telephone number
            }

            switch (strRendering)
            {
                case "Rendering":
                    // Rendering takes parts 2, 3, 4 and 6 of the field 221 entry at renderPos.
                    tempGrab = ClaimItem.TextValue(221, 1, renderPos, 2).StringValue + ", " + ClaimItem.TextValue(221, 1, renderPos, 3).StringValue + " " + ClaimItem.TextValue(221, 1, renderPos, 4).StringValue
                        + " " + ClaimItem.TextValue(221, 1, renderPos, 6).StringValue;
                    break;
                case "Billing":
                    // address
                    tempGrab = ClaimItem.Field(18).StringValue + ", " + ClaimItem.Field(19).StringValue + " " + ClaimItem.Field(20).StringValue + " " + ClaimItem.Field(21).StringValue;
                    break;
                case "PayTo":
                    // pay to Address
                    tempGrab = ClaimItem.Value(35, 1).StringValue + ", " + ClaimItem.Value(36, 1).StringValue + " " + ClaimItem.Value(37, 1).StringValue
                        + " " + ClaimItem.Value(38, 1).StringValue;
                    break;
            }
            // Whichever source was used, separators left at the ends are trimmed before printing.
            this.oPrinter.DrawString(tempGrab.Trim(new char[] {' ', ','}), this.DataFont, Brushes.Black, 115F, 231);   // address


            // 53 - date signed
            DateTime tryDate;

            // The same creation date, field 3, is reused as the dentist's signature date and
            // printed in US format whatever the culture.
            if (DateTime.TryParse(ClaimItem.Oconv("D4/", new int[] {3, 1}), StringFunc.EngCulture, System.Globalization.DateTimeStyles.None, out tryDate))
            {
                // If the converted text does not parse, no date is printed. WriteExtraInfo prints
                // the same date again in yyyyMMdd form.
                this.oPrinter.DrawString(tryDate.ToString("MM/dd/yyyy",StringFunc.EngCulture), this.DataFont, Brushes.Black, 175F, 231);
            }

            //////////////////////////////////

            xpos = 176;
            // Box 55 position, used by each branch below.
            zoom = 239.7F;
            switch (strRendering)
            {
                case "Rendering":
                    // The rendering references sit at the entry renderPos: qualifiers in field 227
                    // and values in field 228. "1E" is preferred over "0B", as in box 50.
                    if (ClaimItem.SubValue(227, 1, renderPos).Locate("1E", out pos, "AL"))
                    {
                        oPrinter.DrawString(ClaimItem.TextValue(228, 1, renderPos, pos).StringValue, DataFont, Brushes.Black, xpos, zoom);
                    }
                    else if (ClaimItem.SubValue(227, 1, renderPos).Locate("0B", out pos, "AL"))
                    {
                        oPrinter.DrawString(ClaimItem.TextValue(228, 1, renderPos, pos).StringValue, DataFont, Brushes.Black, xpos, zoom);
                    }

                    break;

                case "Billing":
                    // For Billing, box 55 repeats the same lookup as box 50, so both boxes show
                    // the same number.
                    if (ClaimItem.Field(28).Locate("1E", out pos, "AL"))
                    {
                        oPrinter.DrawString(ClaimItem.Value(29, pos).StringValue
                            , DataFont, Brushes.Black, xpos, zoom);
                    }
                    else if (ClaimItem.Field(28).Locate("0B", out pos, "AL"))
                    {
                        oPrinter.DrawString(ClaimItem.Value(29, pos).StringValue
                            , DataFont, Brushes.Black, xpos, zoom);
                    }
                    break;

                case "PayTo":
                    // PayTo searches the first value of field 45 and prints the matching sub-value
                    // of field 46.
                    if (ClaimItem.Value(45, 1).Locate("1E", out pos, "AL"))
                    {
                        oPrinter.DrawString(ClaimItem.SubValue(46, 1, pos).StringValue
                            , DataFont, Brushes.Black, xpos, zoom);
                    }
                    else if (ClaimItem.Value(45, 1).Locate("0B", out pos, "AL"))
                    {
                        oPrinter.DrawString(ClaimItem.SubValue(46, 1, pos).StringValue
                            , DataFont, Brushes.Black, xpos, zoom);
                    }
                    break;

            }
            // 32 Total fee
            string grabInfo = ClaimItem.Oconv("MR2", new int[] {111});
            // The total fee uses DataFont, which is wider, so 1.5 units per character are allowed.
            // Example: "1250.00" starts at 205 - 10.5 = 194.5.
            this.oPrinter.DrawString(grabInfo, this.DataFont, Brushes.Black, 205F - (grabInfo.Length * 1.5F), 168.5F);

            // print the page number
            this.PrintPageNumber(80, 2);

            // 49 NPI
            if (ClaimItem.Field(22).StringValue == "XX")
            {
                // Box 49 gets Field(23) only for an "XX" qualifier. This is printed separately
                // from the box 51 logic, which may also use Field(23).
                oPrinter.DrawString(ClaimItem.Field(23).StringValue, DataFont, Brushes.Black, 14.5f, 249);
            }
            // other taxIDstuff
            tempGrab = " EI 1E 0B";
            i = 1;
            // Stops at the first printable reference, so box 52A shows at most one value.
            while (i <= ClaimItem.Field(28).count)
            {
                // Contains is a substring test, so "SY" is printed but an empty qualifier, or a
                // fragment such as "E" or "1E 0", counts as listed and is skipped.
                if ((tempGrab.Contains(ClaimItem.Value(28, i).StringValue) == false))
                {
                    oPrinter.DrawString(ClaimItem.Value(29, i).StringValue, DataFont, Brushes.Black, 82F, 254);
                    break;
                }
                i++;
            }
            //
            tempGrab = "";
            // pos is reset, and for Rendering it is set again to the "82" position, because the
            // NPI, specialty and ID lookups below use pos, not renderPos.
            pos = 0;
            // Sets pos to the same position as renderPos, because the NPI, specialty and box 58
            // lookups below index with pos.
            if (strRendering == "Rendering")
            {
                ClaimItem.Value(220, 1).Locate("82", out pos, "AL");
            }

            switch (strRendering)
            {
                case "Rendering":
                    // The rendering NPI is part 8 of the entry, printed only when part 7 is "XX".
                    if (ClaimItem.TextValue(221, 1, pos, 7).StringValue == "XX")
                    {
                        tempGrab = ClaimItem.TextValue(221, 1, pos, 8).StringValue;
                    }
                    break;
                case "Billing":
                    // The Billing NPI is the same Field(23) value printed in box 49.
                    if (ClaimItem.Field(22).StringValue == "XX")
                    {
                        tempGrab = ClaimItem.Field(23).StringValue;
                    }
                    break;
                case "PayTo":
                    // The PayTo NPI is Value(40, 1), printed only when its qualifier is "XX".
                    if (ClaimItem.Value(39, 1).StringValue == "XX")
                    {
                        tempGrab = ClaimItem.Value(40, 1).StringValue;
                    }
                    break;
            }
            // 54 NPI
            this.oPrinter.DrawString(tempGrab, this.DataFont, Brushes.Black, 125F, 239.7F);

            // Specialty
            switch (strRendering)
            {
                case "Rendering":
                    // Rendering specialty is part 3 of the field 224 entry at pos.
                    this.oPrinter.DrawString(ClaimItem.TextValue(224, 1, pos, 3).StringValue, this.DataFont, Brushes.Black, 180F, 244);
                    break;
                case "Billing":
                    // Billing and PayTo both print Value(17, 3).
                    this.oPrinter.DrawString(ClaimItem.Value(17, 3).StringValue, this.DataFont, Brushes.Black, 180F, 244);
                    break;
                case "PayTo":
                    this.oPrinter.DrawString(ClaimItem.Value(17, 3).StringValue, this.DataFont, Brushes.Black, 180F, 244);
                    break;
            }

            if (strRendering == "Rendering")
            {
                i = 1;
                // Box 58 shows the first rendering reference that is neither "1E" nor "0B".
                while (i <= ClaimItem.SubValue(227, 1, pos).count)
                {
                    // Exact comparisons here, unlike the Contains test for box 52A, so an empty
                    // qualifier is treated as printable.
                    if (((string)ClaimItem.TextValue(227, 1, pos, i) != "1E")
                        && ((string)ClaimItem.TextValue(227, 1, pos, i) != "0B"))
                    {
                        this.oPrinter.DrawString(ClaimItem.TextValue(228, 1, pos, i).StringValue, this.DataFont, Brushes.Black, 175F, 254F);
                        break;
                    }
                    i++;
                }
            }
            // Any failure while reading the referring ("77") entity is swallowed, so a malformed
            // entry only leaves that text out.
            try
            {
                // Referring information
                int refLocation;
                // With parts P, Q, R and S read from fields 222 and 223, the two formats produce
                // "P, Q, R, S", printed in DataFont2 at (114, 249).
                if (ClaimItem.Value(220, 1).Locate("77", out refLocation, "AL"))
                {
                    {
                        oPrinter.DrawString(String.Format("{0}, {1},", ClaimItem.TextValue(222, 1, refLocation, 1).StringValue, ClaimItem.TextValue(223, 1, refLocation, 1))
                            + String.Format(" {0}, {1}", ClaimItem.TextValue(223, 1, refLocation, 2), ClaimItem.TextValue(223, 1, refLocation, 3))
                                , DataFont2, Brushes.Black, 114F, 249F);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fills the sender, create-date, reference, submitter and frequency lines at the top
        /// right, which sit beside the form title.
        /// </summary>
        private void WriteExtraInfo(DynamicArray ClaimItem)
        {
            //////////Sender numbers
            oPrinter.DrawString(ClaimItem.Value(1, 1).StringValue
                , DataFont2, Brushes.Black, 135F, 9.5f);
            // The date in field 3, converted with "D4/", is parsed in English culture. If it does
            // not parse, the create-date line is left blank.
            string tempDate = ClaimItem.Oconv("D4/", new int[] { 3, 1});
            DateTime tryDate;
            if (DateTime.TryParse(tempDate, StringFunc.EngCulture, System.Globalization.DateTimeStyles.None, out tryDate))
            {
                // Printed as digits only, for example 03/15/2024 becomes 20240315.
                oPrinter.DrawString(tryDate.ToString("yyyyMMdd"), DataFont2, Brushes.Black, 135F, 13.5F);
            }
            int pos;
            // Same lookup pattern as box 2, using qualifier "F8" in Field(134) and the parallel
            // value in field 135.
            if (ClaimItem.Field(134).Locate("F8", out pos, "AL"))
            {
                oPrinter.DrawString(ClaimItem.Value(135, pos).StringValue
                    , DataFont2, Brushes.Black, 135F, 17.5F);
            }
            // The third sub-value of the first value of field 2 goes beside "Submitter's Name:".
            oPrinter.DrawString(ClaimItem.SubValue(2, 1, 3).StringValue
                , DataFont2, Brushes.Black, 135F, 21.5F);
            // Example: a code of "1" prints as "1- " followed by its dictionary text. An empty
            // code prints "- " followed by the lookup result for an empty key.
            tempDate = ClaimItem.Value(112, 3).StringValue;
            // The filing code is shown followed by its dictionary description.
            tempDate = tempDate + "- " + DictionariesMethods.RefLookUpInDict(Dictionaries.FilingCode,
                tempDate);
            oPrinter.DrawString(tempDate
                , DataFont2, Brushes.Black, 135F, 25F);
        }

        /// <summary>
        /// Prints one service line per call into the row derived from detailNumber. Nothing is
        /// carried between calls, and the formula expects detailNumber to start at 1.
        /// </summary>
        public override void ExtractDetail(DynamicArray ClaimItem, int detailNumber)
        {
            string tempGrab;
            int subDetail;
            string toothGrab = "";
            string surfaceGrab = "";
            /////
            const float servFromDateX = 16.5F;
            // Maps any detail number onto one of the ten printed rows, restarting every ten lines.
            // Example: detail 13 gives (12 - 10) * 4 = 8, so yPos = 128.5, the third row.
            float yPos = 120.5F + ((detailNumber - 1 - ((detailNumber - 1) / 10) * 10) * 4);
            // With the chained ||, evaluation stops at the first Locate that succeeds, so pos
            // holds that qualifier's position: "472" first, then "452", then "446".
            int pos;
            // which one do we use? Dental service from to
            if (ClaimItem.Value(306, detailNumber).Locate("472", out pos, "AL")
                || ClaimItem.Value(306, detailNumber).Locate("452", out pos, "AL")
                || ClaimItem.Value(306, detailNumber).Locate("446", out pos, "AL"))
            {
                // Range(..., 1, "-") keeps only the part before the first "-", so a date span
                // prints just its start date.
                tempGrab = HIPAAUtilities.StringFunc.Range(StringFunc.DateFormat(ClaimItem.SubValue(308, detailNumber, pos).StringValue, ClaimItem.SubValue(307, detailNumber, pos).StringValue), 1, "-");
                // An empty date result leaves the date cell blank.
                if (!string.IsNullOrEmpty(tempGrab))
                {
                    this.oPrinter.DrawString(tempGrab, this.DataFont2, Brushes.Black, servFromDateX, yPos);
                }
            }
            else if (ClaimItem.Field(122).Locate("472", out pos, "AL") || ClaimItem.Field(122).Locate("452", out pos, "AL")
                || ClaimItem.Field(122).Locate("435", out pos, "AL"))
            {
                // The claim-level fallback uses "435" instead of "446" and prints the DateFormat
                // result without the Range cut, so a span prints in full.
                tempGrab = StringFunc.DateFormat(ClaimItem.Value(124, pos).StringValue, ClaimItem.Value(123, pos).StringValue);
                if (!string.IsNullOrEmpty(tempGrab))
                {
                    this.oPrinter.DrawString(tempGrab, this.DataFont2, Brushes.Black, servFromDateX, yPos);
                }
            }
            // 25. Area of oral cavity
            this.oPrinter.DrawString(ClaimItem.Value(292, detailNumber).StringValue.Replace(HIPAAUtilities.Unidata.SVM, " ")
                , this.DataFont2
                , Brushes.Black
                , 43F, yPos);
            // 26. Tooth system
            this.oPrinter.DrawString(ClaimItem.TextValue(293, detailNumber, 1, 1).StringValue, this.DataFont2, Brushes.Black, 51F, yPos);
            // toothNumber & Surface
            for (subDetail = 1; subDetail <= ClaimItem.Value(293, detailNumber).count; subDetail++)
            {
                // The tooth system is taken from the first sub-entry only, while tooth numbers and
                // surfaces gather every sub-entry. Example: teeth "3" and "4" build "3 4 ", which
                // trims to "3 4".
                toothGrab = toothGrab + ClaimItem.TextValue(293, detailNumber, subDetail, 2).StringValue + " ";
                // Character 250 is turned into ':' so that several surfaces for one tooth stay
                // readable on one line.
                surfaceGrab = surfaceGrab + ClaimItem.TextValue(293, detailNumber, subDetail, 3).StringValue.Replace(Convert.ToChar(250), ':') + " ";
            }
            // Trimming removes the final separator, and an all-empty result prints nothing.
            toothGrab = toothGrab.Trim();
            if (!string.IsNullOrEmpty(toothGrab))
            {
                this.oPrinter.DrawString(toothGrab, this.DataFont2, Brushes.Black, 57.5F, yPos);
            }
            // Same trimming rule for surfaces.
            surfaceGrab = surfaceGrab.Trim();
            if (!string.IsNullOrEmpty(surfaceGrab))
            {
                this.oPrinter.DrawString(surfaceGrab, this.DataFont2, Brushes.Black, 86.5F, yPos);
            }

            // 29. Procedure code
            this.oPrinter.DrawString(ClaimItem.SubValue(298, detailNumber, 2).StringValue, this.DataFont2, Brushes.Black, 101F, yPos);

            // 29a. Diagnosis pointer
            tempGrab = "";
            // Four pointer sub-values (3 to 6) are joined with spaces. Empty ones still add a
            // space, so the gaps stay in the string.
            for (int subCntr = 3; subCntr <= 6; subCntr++)
            {
                // Example: pointers "", "2", "", "" build " 2  ". The leading space shifts the
                // visible "2" one character right.
                tempGrab = tempGrab + ClaimItem.SubValue(298, detailNumber, subCntr).StringValue + " ";
            }
            this.oPrinter.DrawString(tempGrab, this.DataFont2, Brushes.Black, 114.5F, yPos);


            // 29b. Quantity
            tempGrab = ClaimItem.Value(301, detailNumber).StringValue;
            // Right-aligned against the quantity column edge at 131, using the same
            // 1.3-per-character estimate.
            this.oPrinter.DrawString(tempGrab, this.DataFont2, Brushes.Black, 131F - (tempGrab.Length * 1.3F), yPos);

            // 30. Description
            tempGrab = ClaimItem.SubValue(298, detailNumber, 7).StringValue;
            // A stored description wins. The code lookup runs only when sub-value 7 is empty.
            if (String.IsNullOrEmpty(tempGrab))
            {
                // The fallback starts from the procedure code, the same sub-value 2 printed in
                // column 29.
                tempGrab = ClaimItem.SubValue(298, detailNumber, 2).StringValue;
                // A procedure code that does not start with "D" gets its first character replaced
                // by "D" before the lookup, not prefixed, so the length stays the same.
                if (!String.IsNullOrEmpty(tempGrab) && (tempGrab.Substring(0, 1) != "D"))
                {
                    // Example: "01110" becomes "D1110", while "D2140" is left unchanged.
                    tempGrab = "D" + tempGrab.Substring(1);
                }

                // The lookup result replaces the code, and it is what gets cut and printed below.
                tempGrab = DatabaseWrapper.CodeLookup(tempGrab);
            }
            // Cut to 26 characters so the text stays inside the 58-unit description column and
            // does not run into the fee column.
            if (tempGrab.Length > 26)
            {
                // A 40-character description keeps its first 26 characters. Shorter text passes
                // unchanged.
                tempGrab = tempGrab.Substring(0, 26);
            }
            // Drawn at x 132.5, half a unit inside the description column.
            this.oPrinter.DrawString(tempGrab, this.DataFont2, Brushes.Black, 132.5F, yPos);

            // 31. Fee, right aligned
            tempGrab = ClaimItem.Oconv("MR2", new int[] {299, detailNumber});
            // Rough right alignment: 1.3 units are allowed per character to the left of x = 205.
            // Example: "125.00" starts at 205 - 7.8 = 197.2.
            this.oPrinter.DrawString(tempGrab, this.DataFont2, Brushes.Black, 205F - (tempGrab.Length * 1.3F), yPos);
        }
    }
}

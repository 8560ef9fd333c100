/*
 * Prints a professional health claim on a CMS-1500 style page through a Graphics surface.
 * PaintForm draws the blank grid and labels, WriteHeader fills every claim-level box from one
 * DynamicArray claim record, and ExtractDetail fills one service-line row of column 24. All three
 * draw on the shared oPrinter in millimetres, a unit WriteHeader sets, and they use matching x and
 * y positions so that data lands inside the boxes PaintForm draws. Totals print only on the last
 * page, and six service lines fit on each page.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using DynamicArrayNamespace; 
using HIPAAUtilities; 
using HIPAABase; 

namespace HIPAAClaimMaster.Classes 
{
   /// <summary>
   /// Draws on oPrinter and uses reg, the fonts, PaintBrush, DrawPen, formatNum, PageNumber,
   /// MaxPage, LinesPerPage and the InfoBox, CheckBox and CheckedBox helpers, none of which are
   /// declared in this class. Each instance holds one lab flag, and that flag decides box 20 for
   /// every claim it prints.
   /// </summary>
   class HCFA1500form:HIPPAForms
   {
      // CAS-19403   
      private bool IndependantLabFlag;
      /// <summary>
      /// Bold 10.5 pt Arial, used for most printed data. Long values switch to the smaller 8 pt or
      /// 9 pt fonts created inside WriteHeader. ExtractDetail's hand right-alignment of charges
      /// assumes this size.
      /// </summary>
      private Font DataFont;
      /// <summary>
      /// Both constructors call this, so both give the same fonts, lab flag and page size whether
      /// or not a Graphics is passed.
      /// </summary>
      private void Initialize(bool indLabFl)
      {
         // Read only in WriteHeader to pick the YES or NO mark in box 20. It never comes from the
         // claim data.
         IndependantLabFlag = indLabFl;
         DataFont = new Font("Arial", 10.5f, FontStyle.Bold);
         // Must match the six rows drawn in PaintForm.
         nLinesPerPage = 6; 
      }

      /// <summary>
      /// Passes the target Graphics to the base so drawing goes to that surface, then applies the
      /// shared setup.
      /// </summary>
      public HCFA1500form(Graphics gr, bool indLabFl) : base(gr)
      {
         Initialize(indLabFl); 
      }

      /// <summary>
      /// Builds the form without a Graphics argument, so the drawing surface is whatever the base
      /// provides. Only the shared setup runs here.
      /// </summary>
      public HCFA1500form(bool indLabFl)
      {
         Initialize(indLabFl); 
      }
      /// <summary>
      /// Draws only the static form: box outlines, labels and empty check boxes. It reads no claim
      /// data. Data positions in WriteHeader and ExtractDetail are chosen to fall inside the boxes
      /// drawn here, so moving a box here means moving the matching DrawString or CheckedBox call
      /// too.
      /// </summary>
      public override void PaintForm()
      {
         // When this registry setting is true, no grid or labels are drawn, so only the data is
         // printed.
         if (Convert.ToBoolean(reg["ProfessionalNoForm"])) return; 
         // Four filled black bars stacked at x 36, 49 mm wide. Their heights alternate 5, 2, 2 and
         // 5 mm, from y 8 down to y 28.
         oPrinter.FillRectangle(Brushes.Black, 36, 8, 49, 5);
         oPrinter.FillRectangle(Brushes.Black, 36, 15, 49, 2);
         oPrinter.FillRectangle(Brushes.Black, 36, 19, 49, 2);
         oPrinter.FillRectangle(Brushes.Black, 36, 23, 49, 5);
         oPrinter.DrawString("HEALTH INSURANCE CLAIM FORM", HeaderFont, PaintBrush, 103, 28);      //HEADER - INSURANCE CLAIM FORMS
         oPrinter.DrawString("Sender's EDI No: ", LabelFont, PaintBrush, 106, 10);    //SENDER EDI
         // Six small empty squares along y 30, three at the left edge and three at the right edge,
         // each 2.2 mm wide.
         oPrinter.DrawRectangle(DrawPen, 9, 30, 2.2f, 3);                //RECTAGLE DRAWINGS FOR COLUM HEADERS - HEADER
         oPrinter.DrawRectangle(DrawPen, 11.2f, 30, 2.2f, 3);
         oPrinter.DrawRectangle(DrawPen, 13.4f, 30, 2.2f, 3);
         oPrinter.DrawRectangle(DrawPen, 190.4f, 30, 2.2f, 3);
         oPrinter.DrawRectangle(DrawPen, 192.6f, 30, 2.2f, 3);
         oPrinter.DrawRectangle(DrawPen, 194.8f, 30, 2.2f, 3);
         // The four numbers read as left, top, right and bottom, because neighbouring boxes share
         // edges. For example, box 1 ends at x 125 where box 1a begins, and box 2 ends at y 49
         // where box 5 begins.
         InfoBox(8, 33, 125, 41, "1.  MEDICARE");                         //BLOCK 1
         // The x positions of these seven check boxes (8.3, 25, 42, 62.5, 79, 98, 113.5) line up
         // with the CheckedBox x values WriteHeader uses for box 1 (8, 25, 42, 62, 79, 98, 113).
         CheckBox(8.3f, 37, "(Medicare #)", "");                           
         CheckBox(25, 37, "(Medicaid #)", "");                            
         CheckBox(42, 37, "(Sponsor's SSN)", "");                         
         CheckBox(62.5f, 37, "(VA File #)", "");                           
         CheckBox(79, 37, "(SSN or ID)", "");                            
         CheckBox(98, 37, "(SSN)", "");                                   
         CheckBox(113.5f, 37, "(ID)", "");                               
         oPrinter.DrawString("MEDICAID", LabelFont, PaintBrush, 29.5f, 33.5f);
         oPrinter.DrawString("TRICARE", LabelFont, PaintBrush, 48, 33.5f);        
         oPrinter.DrawString("CHAMPUS", LabelFont, PaintBrush, 48, 35.5f);
         oPrinter.DrawString("CHAMPVA", LabelFont, PaintBrush, 67, 33.5f);
         oPrinter.DrawString("GROUP", LabelFont, PaintBrush, 84, 33.5f);
         oPrinter.DrawString("HEALTH PLAN", LabelFont, PaintBrush, 84, 35.5f);
         oPrinter.DrawString("FECA", LabelFont, PaintBrush, 102, 33.5f);
         oPrinter.DrawString("BLK LUNG", LabelFont, PaintBrush, 102, 35.5f);
         oPrinter.DrawString("OTHER", LabelFont, PaintBrush, 115, 33.5f);
         InfoBox(125, 33, 197, 41, "1a. INSURED'S I.D. NUMBER                           (For Program in Item 1)");
         InfoBox(8, 41, 76, 49, "2. PATIENT'S NAME (Last Name,First Name, Middle Initial)");    //BOX OUTLINES
         InfoBox(76, 41, 125, 49, "3. PATIENT'S BIRTH DATE          SEX");
         // The M and F boxes at x 106 and 118 match WriteHeader's sex marks at 105.5 and 117.5.
         // The relationship and status boxes below follow the same pattern.
         CheckBox(106, 45, "M", "Left");
         CheckBox(118, 45, "F", "Left");
         InfoBox(125, 41, 197, 49, "4. INSURED'S NAME(Last Name,First Name ,Middle Initial)");
         InfoBox(8, 49, 76, 57, "5. PATIENT'S ADDRESS (No.,Street)");
         InfoBox(8, 57, 68, 65, "CITY");
         InfoBox(68, 57, 76, 65, "STATE");
         InfoBox(8, 65, 39, 73, "ZIP CODE");
         InfoBox(39, 65, 76, 73, "TELEPHONE");
         InfoBox(76, 49, 125, 57, "6. PATIENT'S RELATIONSHIP TO INSURED");
         // Self, Spouse, Child and Other sit at x 84, 96, 106 and 118. WriteHeader's relationship
         // switch marks 83.5, 95.5, 105.5 or 117.5.
         CheckBox(84, 53, "Self", "Left");
         CheckBox(96, 53, "Spouse", "Left");
         CheckBox(106, 53, "Child", "Left");
         CheckBox(118, 53, "Other", "Left");
         InfoBox(125, 49, 197, 57, "7. INSURED'S ADDRESS (No.,Street)");
         InfoBox(125, 57, 181, 65, "CITY");
         InfoBox(181, 57, 197, 65, "STATE");
         InfoBox(125, 65, 156, 73, "ZIP CODE");
         InfoBox(156, 65, 197, 73, "TELEPHONE");
         InfoBox(76, 57, 125, 73, "8. PATIENT'S STATUS");
         CheckBox(89, 61, "Single", "Left");
         CheckBox(103.5f, 61, "Married", "Left");
         CheckBox(118, 61, "Other", "Left");
         CheckBox(89, 69, "Employed", "Left");
         oPrinter.DrawString("Full Time", LabelFont, PaintBrush, 92.9f, 68);
         oPrinter.DrawString("Student", LabelFont, PaintBrush, 92.9f, 70);
         CheckBox(103.5f, 69, "", "");
         oPrinter.DrawString("Part Time", LabelFont, PaintBrush, 107.3f, 68);
         oPrinter.DrawString("Student", LabelFont, PaintBrush, 107.3f, 70);
         CheckBox(118, 69, "", "");
         // Boxes 9 to 9d on the left are filled from the second value of the insured fields. Boxes
         // 4, 7 and 11 on the right come from the first value.
         InfoBox(8, 73, 76, 81, "9. OTHER INSURED'S NAME (Last,First, Middle Initial)");
         InfoBox(8, 81, 76, 89, "a. OTHER INSURED'S POLICY OR GROUP NUMBER");
         InfoBox(8, 89, 76, 97, "b. OTHER INSURED'S DATE OF BIRTH               SEX");
         CheckBox(48, 92.8f, "M", "Left");
         CheckBox(62, 92.8f, "F", "Left");
         InfoBox(8, 97, 76, 105, "c. EMPLOYER'S NAME OR SCHOOL NAME");
         // A single 32 mm tall box holds the three condition questions. Each YES box at x 89 and
         // NO box at x 103.5 is marked in WriteHeader at y 84, 92 and 100.
         InfoBox(76, 73, 125, 105, "10. IS PATIENT'S CONDITION RELATED TO:");
         oPrinter.DrawString("a. EMPLOYMENT? (Current or Previous)", LabelFont, PaintBrush, 80, 81);
         CheckBox(89, 84.3f, "YES", "");
         CheckBox(103.5f, 84.3f, "NO", "");
         oPrinter.DrawString("b. AUTO ACCIDENT              PLACE (State)", LabelFont, PaintBrush, 80, 89);
         CheckBox(89, 92.3f, "YES", "");
         CheckBox(103.5f, 92.3f, "NO", "");
         // A bracket for the auto-accident state. WriteHeader prints the fourth value of field 118
         // into it at x 114, y 92.
         oPrinter.DrawString("|_____|", LabelFont, PaintBrush, 114, 93.5f); 
         oPrinter.DrawString("c. OTHER ACCIDENT", LabelFont, PaintBrush, 80, 97);
         CheckBox(89, 100.3f, "YES", "");
         CheckBox(103.5f, 100.3f, "NO", "");
         InfoBox(76, 105, 125, 113, "10d. RESERVED FOR LOCAL USE");
         InfoBox(125, 73, 197, 81, "11. INSURED'S POLICY GROUP OR FECA NUMBER");
         InfoBox(125, 81, 197, 89, "a. INSURED'S DATE OF BIRTH                      SEX");
         CheckBox(168, 84.3f, "M", "Left");
         CheckBox(185, 84.3f, "F", "Left");
         InfoBox(125, 89, 197, 97, "b. EMPLOYER'S NAME OR SCHOOL NAME");
         InfoBox(125, 97, 197, 105, "c. INSURANCE PLAN NAME OR PROGRAM NAME");
         InfoBox(8, 105, 76, 113, "d. INSURANCE PLAN NAME OR PROGRAM NAME");
         InfoBox(125, 105, 197, 113, "d. IS THERE ANOTHER HEALTH BENEFIT PLAN?");
         CheckBox(130, 109.3f, "YES", "");
         CheckBox(142, 109.3f, "NO       if (yes,return to and complete item 9 a-d", "");
         // Boxes 12 and 13 are 15 mm tall. WriteHeader writes the signature source text at y 120
         // and the release or assignment text at y 124.
         InfoBox(8, 113, 125, 128, "12. PATIENT'S OR AUTHORIZED PERSON'S SIGNATURE");
         oPrinter.DrawString("Source                             Release Cert.                                              Date", LabelFont, PaintBrush, 14, 117);
         InfoBox(125, 113, 197, 128, "13. INSURED'S OR AUTHORIZED PERSON'S SIGNATURE");
         oPrinter.DrawString("Payment Assignment Cert. Indicator", LabelFont, PaintBrush, 127, 119);
         // A half-millimetre solid rule across the full 189 mm width at y 128. It separates the
         // patient and insured part from the provider part below.
         oPrinter.FillRectangle(PaintBrush, 8, 128, 189, .5f);
         InfoBox(8, 128.5f, 72, 136.5f, "14. DATE OF CURRENT ");
         oPrinter.DrawString("ILLNESS (First Symtom) OR", LabelFont, PaintBrush, 45, 129);
         oPrinter.DrawString("INJURY (Accident) OR", LabelFont, PaintBrush, 45, 131);
         oPrinter.DrawString("PREGNANCY (LMP)", LabelFont, PaintBrush, 45, 133);
         InfoBox(72, 128.5f, 125, 136.5f, "15. IF PATIENT HAS HADS SAME OR SIMILAR ILLNESS");
         oPrinter.DrawString("GIVE FIRST DATE", LabelFont, PaintBrush, 79, 132);
         InfoBox(125, 128.5f, 197, 136.5f, "16. DATES PATIENT UNABLE TO WORK IN CURRENT OCCUPATION");
         oPrinter.DrawString("FROM                                                     TO", LabelFont, PaintBrush, 129, 134);
         // Box 17 receives the referring or ordering provider name at x 11, y 140. Box 17a
         // receives its ID at x 79 on the same line.
         InfoBox(8, 136.5f, 72, 144.5f, "17. NAME OF REFERRING PROVIDER OR OTHER SOURCE");
         InfoBox(72, 136.5f, 125, 144.5f, "17a. I.D. NUMBER OF REFERRING PHYSICIAN");          //Segment block for LOOP 2310A (37346)
         InfoBox(125, 136.5f, 197, 144.5f, "18. HOSPITALIZATION DATES RELATED TO CURRENT SERVICES");
         oPrinter.DrawString("FROM                                                     TO", LabelFont, PaintBrush, 129, 142);
         InfoBox(8, 144.5f, 125, 152.5f, "19. RESERVED FOR LOCAL USE");
         // The YES and NO boxes at 129.5 and 141.5 match the lab-flag mark in WriteHeader (129 or
         // 141). The charge sum prints at x 172.
         InfoBox(125, 144.5f, 197, 152.5f, "20. OUTSIDE LAB?                          $ CHARGES");
         CheckBox(129.5f, 148.2f, "YES", "");
         CheckBox(141.5f, 148.2f, "NO", "");
         // Only labels 1 to 4 are drawn here. WriteHeader adds labels 5 to 8 at x 44 and 106 when
         // those codes exist, so the blank form never shows them.
         InfoBox(8, 152.5f, 125, 168.5f, "21. DIAGNOSIS OR NATURE OF ILLNESS OR INJURY (Relate Items 1,2,3 or 4 to Item 24e by Line)");
         oPrinter.DrawString("1...", LabelFont, PaintBrush, 11, 159);
         oPrinter.DrawString("2...", LabelFont, PaintBrush, 11, 166);
         oPrinter.DrawString("4...", LabelFont, PaintBrush, 77, 166);
         oPrinter.DrawString("3...", LabelFont, PaintBrush, 77, 159);
         InfoBox(125, 152.5f, 197, 160.5f, "22. MEDICAID RESUBMISSION");
         oPrinter.DrawString("CODE                  ", LabelFont, PaintBrush, 132, 155);
         oPrinter.DrawString("|  ORIGINAL REF. NO.", LabelFont, PaintBrush, 164, 154);
         InfoBox(125, 160.5f, 197, 168.5f, "23. PRIOR AUTHORIZATION NUMBER");
         // A 2.8 mm header band for item 24. Column letters A to K are placed over the column
         // boundaries drawn just below.
         oPrinter.DrawRectangle(DrawPen, 8, 168.5f, 189, 2.8f);
         oPrinter.DrawString("24.       A", LabelFont, PaintBrush, 10, 168.5f);
         oPrinter.DrawString("B", LabelFont, PaintBrush, 53, 168.5f);
         oPrinter.DrawString("C", LabelFont, PaintBrush, 61, 168.5f);
         oPrinter.DrawString("D", LabelFont, PaintBrush, 86, 168.5f);
         oPrinter.DrawString("E", LabelFont, PaintBrush, 117, 168.5f);
         oPrinter.DrawString("F", LabelFont, PaintBrush, 137, 168.5f);
         oPrinter.DrawString("G", LabelFont, PaintBrush, 153, 168.5f);
         oPrinter.DrawString("H", LabelFont, PaintBrush, 160, 168.5f);
         oPrinter.DrawString("I", LabelFont, PaintBrush, 167, 168.5f);
         oPrinter.DrawString("J", LabelFont, PaintBrush, 173, 168.5f);
         oPrinter.DrawString("K", LabelFont, PaintBrush, 187, 168.5f);
         // Column edges for every service row are at x 8, 51, 58.5, 66, 108, 125, 149, 156, 163,
         // 170, 177 and 197. ExtractDetail writes each value about 1 mm right of an edge (9, 52,
         // 67, 109, 150, 157, 164, 171, 178).
         oPrinter.DrawRectangle(DrawPen, 8, 171, 43, 7);
         oPrinter.DrawRectangle(DrawPen, 51, 171, 7.5f, 7);
         oPrinter.DrawRectangle(DrawPen, 58.5f, 171, 7.5f, 7);
         oPrinter.DrawRectangle(DrawPen, 66, 171, 42, 7);
         oPrinter.DrawRectangle(DrawPen, 108, 171, 17, 7);
         oPrinter.DrawRectangle(DrawPen, 125, 171, 24, 7);
         oPrinter.DrawRectangle(DrawPen, 149, 171, 7, 7);
         oPrinter.DrawRectangle(DrawPen, 156, 171, 7, 7);
         oPrinter.DrawRectangle(DrawPen, 163, 171, 7, 7);
         oPrinter.DrawRectangle(DrawPen, 170, 171, 7, 7);
         oPrinter.DrawRectangle(DrawPen, 177, 171, 20, 7);
         oPrinter.DrawString("Date(s) of Service", LabelFont, PaintBrush, 19, 172);
         oPrinter.DrawString("Place", LabelFont, PaintBrush, 51, 172);
         oPrinter.DrawString("Type", LabelFont, PaintBrush, 59.5f, 172);
         oPrinter.DrawString("Procedures, Services or Supplies", LabelFont, PaintBrush, 67, 172);
         oPrinter.DrawString("Diagnosis", LabelFont, PaintBrush, 112, 172);
         oPrinter.DrawString("Days", LabelFont, PaintBrush, 149.3f, 172);
         oPrinter.DrawString("EPS", LabelFont, PaintBrush, 157, 172);
         oPrinter.DrawString("Repriced Amt", LabelFont, PaintBrush, 178, 172);
         oPrinter.DrawString("From                 To", LabelFont, PaintBrush, 16, 174);
         oPrinter.DrawString("CPT/HCPCS         Modifier", LabelFont, PaintBrush, 68, 174);
         oPrinter.DrawString("Code", LabelFont, PaintBrush, 114, 174);
         oPrinter.DrawString("$ Charges", LabelFont, PaintBrush, 131, 174);
         oPrinter.DrawString("Units", LabelFont, PaintBrush, 149.3f, 174);
         oPrinter.DrawString("DT", LabelFont, PaintBrush, 158, 174);
         oPrinter.DrawString("EMG", LabelFont, PaintBrush, 163.5f, 174);
         oPrinter.DrawString("COB", LabelFont, PaintBrush, 171, 174);
         oPrinter.DrawString("Repriced", LabelFont, PaintBrush, 182, 174);
         // The first service row starts at y 178 and is 6 mm tall, with date From and To split at
         // x 30. ExtractDetail's first row writes at y 179.
         oPrinter.DrawRectangle(DrawPen, 8, 178, 22, 6);
         oPrinter.DrawRectangle(DrawPen, 30, 178, 21, 6);
         oPrinter.DrawRectangle(DrawPen, 51, 178, 7.5f, 6);
         oPrinter.DrawRectangle(DrawPen, 58.5f, 178, 7.5f, 6);
         oPrinter.DrawRectangle(DrawPen, 66, 178, 42, 6);
         oPrinter.DrawRectangle(DrawPen, 108, 178, 17, 6);
         oPrinter.DrawRectangle(DrawPen, 125, 178, 24, 6);
         oPrinter.DrawRectangle(DrawPen, 149, 178, 7, 6);
         oPrinter.DrawRectangle(DrawPen, 156, 178, 7, 6);
         oPrinter.DrawRectangle(DrawPen, 163, 178, 7, 6);
         oPrinter.DrawRectangle(DrawPen, 170, 178, 7, 6);
         oPrinter.DrawRectangle(DrawPen, 177, 178, 20, 6);
         // Five 8 mm rows from y 184 end at y 224, where box 25 starts. Together with the 6 mm row
         // at y 178 they give the six service-line rows matching nLinesPerPage.
         for (int i = 0; i <= 4; i++)
         {
            // With i from 0 to 4 the rows start at y 184, 192, 200, 208 and 216. The last one ends
            // at 224.
            oPrinter.DrawRectangle(DrawPen, 8, 184 + 8f * i, 22, 8);
            oPrinter.DrawRectangle(DrawPen, 30, 184 + 8f * i, 21, 8);
            oPrinter.DrawRectangle(DrawPen, 51, 184 + 8f * i, 7.5f, 8);
            oPrinter.DrawRectangle(DrawPen, 58.5f, 184 + 8f * i, 7.5f, 8);
            oPrinter.DrawRectangle(DrawPen, 66, 184 + 8f * i, 42, 8);
            oPrinter.DrawRectangle(DrawPen, 108, 184 + 8f * i, 17, 8);
            oPrinter.DrawRectangle(DrawPen, 125, 184 + 8f * i, 24, 8);
            oPrinter.DrawRectangle(DrawPen, 149, 184 + 8f * i, 7, 8);
            oPrinter.DrawRectangle(DrawPen, 156, 184 + 8f * i, 7, 8);
            oPrinter.DrawRectangle(DrawPen, 163, 184 + 8f * i, 7, 8);
            oPrinter.DrawRectangle(DrawPen, 170, 184 + 8f * i, 7, 8);
            oPrinter.DrawRectangle(DrawPen, 177, 184 + 8f * i, 20, 8);

         }
         // The SSN and EIN boxes at x 46.5 and 51.5 receive WriteHeader's tax-ID marks at 46 and
         // 51. The ID text itself prints at x 11, y 228.
         InfoBox(8, 224, 61, 232, "25. FEDERAL TAX I.D. NUMBER");
         CheckBox(46.5f, 228.3f, "SSN", "Above");             
         CheckBox(51.5f, 228.3f, "EIN", "Above");             
         InfoBox(61, 224, 96, 232, "26. PATIENT'S ACCOUNT NO.");
         InfoBox(96, 224, 125, 232, "27. ACCEPT ASSIGNMENT?");
         CheckBox(97, 228.3f, "YES", "");
         CheckBox(108.5f, 228.3f, "NO", "");
         InfoBox(125, 224, 154, 232, "28. TOTAL CHARGE");
         InfoBox(154, 224, 177, 232, "29. AMOUNT PAID");
         InfoBox(177, 224, 197, 232, "30. BALANCE DUE");
         // Box 31 is 20 mm tall. The provider name prints at y 234.5, the specialty at 238, and
         // the "On File" value and the date at y 246 under their labels.
         InfoBox(8, 232, 61, 252, "31. RENDERING PROVIDER");
         oPrinter.DrawString("On File                                Date", LabelFont, PaintBrush, 16, 241);
         InfoBox(61, 232, 125, 252, "32. Name and Address of Facility of Service");
         // Box 33 holds the pay-to name, address, city line and phone from y 234.5 to 245. The
         // PIN# value prints at x 135 and the UPIN value at x 170 on the y 248.5 line.
         InfoBox(125, 232, 197, 252, "33. Physician's, Supplier's Billing Name and Address");
         oPrinter.DrawString("PIN#", LabelFont, PaintBrush, 125.5f, 249);
         oPrinter.DrawString("UPIN", LabelFont, PaintBrush, 161, 249);
         // A closing rule at y 252. The frequency code prints just below it at y 253 and "TEST
         // CLAIM" at y 260, outside the drawn form.
         oPrinter.FillRectangle(PaintBrush, 8, 252, 189, .5f);
      }

      /// <summary>
      /// Fills every claim-level box from the claim record. Field numbers are positions in
      /// ClaimItem: Value(f, v) picks a value, SubValue(f, v, s) a subvalue, and TextValue adds one
      /// more level. Many boxes find a qualifier with Locate and then read the value at the same
      /// position in a parallel field. Boxes 28 to 30 print only on the last page, and the two
      /// local fonts are disposed at the end of the method.
      /// </summary>
      public override void WriteHeader(DynamicArray ClaimItem)
      {
         // f (8 pt) is the overflow font for long addresses, plan names and IDs. f2 (9 pt) is used
         // for boxes 31 to 33 and the frequency line.
         Font f = new Font("Arial", 8f, FontStyle.Bold); 
         Font f2 = new Font("Arial", 9f, FontStyle.Bold);
         // Calculate runs before the totals below read PaymentsByOthers, PatientPaid and Benefit.
         Claim c = new Claim(ClaimItem);
         c.Calculate();
         // Sets millimetres here. Every coordinate in this file is in mm only after this call has
         // run.
         oPrinter.PageUnit = GraphicsUnit.Millimeter;                                 //STARTING THE PRINT
         // Value 1.1 prints after the "Sender's EDI No:" label drawn in PaintForm at x 106, y 10.
         oPrinter.DrawString(ClaimItem.Value(1, 1).StringValue, HeaderFont, Brushes.Black, 137, 9);
         int intPos;
         // Field 134 holds reference qualifiers and field 135 the matching references at the same
         // position. Only the first match in the order D9, 9C, 9A prints. D9 goes on the y 14
         // line, and 9C or 9A goes on the y 23 line.
         if (ClaimItem.Field(134).Locate("D9", out intPos, "AL"))
         {
            oPrinter.DrawString("Clearing House ID: ", LabelFont, PaintBrush, 106, 15);
            oPrinter.DrawString(ClaimItem.Value(135, intPos).StringValue, HeaderFont, Brushes.Black, 137, 14);
         }
         else if (ClaimItem.Field(134).Locate("9C", out intPos, "AL"))
         {
            oPrinter.DrawString("Adj. Repriced Claim No: ", LabelFont, PaintBrush, 106, 24);
            oPrinter.DrawString(ClaimItem.Value(135, intPos).StringValue, HeaderFont, Brushes.Black, 137, 23);
         }
         else if (ClaimItem.Field(134).Locate("9A", out intPos, "AL"))
         {
            oPrinter.DrawString("Repricer's Claim No: ", LabelFont, PaintBrush, 106, 24);
            oPrinter.DrawString(ClaimItem.Value(135, intPos).StringValue, HeaderFont, Brushes.Black, 137, 23);
         }
         // Any plan code not listed checks the OTHER box.
         switch (ClaimItem.Value(53, 1).StringValue)
         {
            // By check-box position, MB marks MEDICARE (x 8), MC marks MEDICAID (25), CH marks
            // TRICARE (42), VA marks CHAMPVA (62), and 09, BL, CI or HM mark GROUP HEALTH PLAN
            // (79). Empty or any other value falls to OTHER, so one box in item 1 is always
            // marked.
            case "MB":
               CheckedBox(8, 36.6f);
               break;
            case "MC":
               CheckedBox(25, 36.6f);
               break;
            case "CH":
               CheckedBox(42, 36.6f);
               break;
            case "VA":
               CheckedBox(62, 36.6f);
               break;
            case "09":
            case "BL":
            case "CI":
            case "HM":
               CheckedBox(79, 36.6f);
               break;
            default:
               CheckedBox(113, 36.6f);
               break;
         }
         // This can add a second mark beside the one checked by the switch above.
         if (ClaimItem.Value(137, 1).StringValue == "41")
            CheckedBox(98, 36.6f);
         else if (ClaimItem.Value(137, 1).StringValue == "12")
            CheckedBox(79, 36.6f);

         // The first value of field 65 fills box 1a at x 129, next to the program boxes.
         oPrinter.DrawString(ClaimItem.Value(65, 1).StringValue, HeaderFont, Brushes.Black, 129, 36);

         string s;
         // The name is built as "Last, First Middle Suffix" from fields 90 to 93. Trim removes
         // only trailing and leading spaces. For example, "DOE", "JANE", "", "" gives "DOE, JANE".
         // A missing last name with first name "JANE" leaves ", JANE".
         s = (ClaimItem.Value(90, 1).StringValue + ", " + ClaimItem.Value(91, 1).StringValue + " " + ClaimItem.Value(92, 1).StringValue + " " + ClaimItem.Value(93, 1).StringValue).Trim();
         // When every name part is empty the concatenation trims to ",". That case is blanked so a
         // lone comma never prints.
         if (s == ",")
            s = "";
         // The patient name uses HeaderFont, while the insured name in box 4 uses DataFont.
         oPrinter.DrawString(s, HeaderFont, Brushes.Black, 11, 44);
         // The birth date in field 102 goes through the "D4/" conversion before printing in box 3.
         oPrinter.DrawString(ClaimItem.Oconv("D4/", 102), DataFont, Brushes.Black, 80, 44);
         // Only "M" and "F" mark a box. Any other sex value, including empty, leaves both
         // unmarked.
         switch (ClaimItem.Field(103).StringValue)
         {
            case "M":
               CheckedBox(105.5f, 44.5f);
               break;
            case "F":
               CheckedBox(117.5f, 44.5f);
               break;
         }
         // The insured name uses value 1 of fields 60 to 63 for box 4. Value 2 of the same fields
         // fills box 9 further down.
         s = (ClaimItem.Value(60, 1).StringValue + ", " + ClaimItem.Value(61, 1).StringValue + " " + ClaimItem.Value(62, 1).StringValue + " " + ClaimItem.Value(63, 1).StringValue).Trim();
         if (s == ",")
            s = "";
         oPrinter.DrawString(s, DataFont, Brushes.Black, 129, 44);
         // Addresses shorter than 36 characters print on one line in DataFont, with value marks
         // turned into spaces. Longer ones print on two lines in the smaller font f. Lines 1 and 2
         // are used as stored when line 2 exists; otherwise the joined text is split at character
         // 36.
         if (ClaimItem.Field(96).StringValue.Length < 36)
            oPrinter.DrawString(ClaimItem.Field(96).StringValue.Replace(Unidata.VM, " "), DataFont, Brushes.Black, 11, 52);
         else
         {
            // Reached only when the raw field text is 36 characters or more. If a second value
            // line exists, both stored lines print as they are in the smaller font at y 51 and
            // 53.6.
            if (!string.IsNullOrEmpty(ClaimItem.Value(96, 2).StringValue))
            {
               oPrinter.DrawString(ClaimItem.Value(96, 1).StringValue, f, Brushes.Black, 11, 51);
               oPrinter.DrawString(ClaimItem.Value(96, 2).StringValue, f, Brushes.Black, 11, 53.6f);
            }
            else
            {
               // Single-line case. For example, a 40-character address prints its first 36
               // characters at y 51 and the remaining 4 at y 53.6.
               oPrinter.DrawString(ClaimItem.Field(96).StringValue.Replace(Unidata.VM, " ").Substring(0, 36), f, Brushes.Black, 11, 51);
               oPrinter.DrawString(ClaimItem.Field(96).StringValue.Replace(Unidata.VM, " ").Substring(36), f, Brushes.Black, 11, 53.6f);
            }

         }
         // Same rule as the patient address, but the parts are subvalues of 66.1.
         if (ClaimItem.Value(66, 1).StringValue.Length < 36)
            oPrinter.DrawString(ClaimItem.Value(66, 1).StringValue.Replace(Unidata.SVM, " "), DataFont, Brushes.Black, 129, 52);
         else
         {
            // A stored second subvalue prints both parts unchanged. Without it, the joined text is
            // split at 36 as for the patient address.
            if (!string.IsNullOrEmpty(ClaimItem.SubValue(66, 1, 2).StringValue))
            {
               oPrinter.DrawString(ClaimItem.SubValue(66, 1, 1).StringValue, f, Brushes.Black, 129, 51);
               oPrinter.DrawString(ClaimItem.SubValue(66, 1, 2).StringValue, f, Brushes.Black, 129, 53.6f);
            }
            else
            {
               oPrinter.DrawString(ClaimItem.Value(66, 1).StringValue.Replace(Unidata.SVM, " ").Substring(0, 36), f, Brushes.Black, 129, 51);
               oPrinter.DrawString(ClaimItem.Value(66, 1).StringValue.Replace(Unidata.SVM, " ").Substring(36), f, Brushes.Black, 129, 53.6f);
            }
         }
         float xPos;
         // Maps the relationship code to a check-box x: "18" is Self, "01" is Spouse, "19" is
         // Child, and anything else, including empty, is Other. Exactly one relationship box is
         // always marked.
         switch (ClaimItem.Value(54, 1).StringValue)
         {
            case "18":
               xPos = 83.5f;
               break;
            case "01":
               xPos = 95.5f;
               break;
            case "19":
               xPos = 105.5f;
               break;
            default:
               xPos = 117.5f;
               break;
         }
         CheckedBox(xPos, 52.5f);
         // City and state come from fields 97 and 98 for the patient, and from the first value of
         // 67 and 68 for the insured. Each goes into its own CITY or STATE box on row y 60.
         oPrinter.DrawString(ClaimItem.Field(97).StringValue, DataFont, Brushes.Black, 11, 60);
         oPrinter.DrawString(ClaimItem.Value(67, 1).StringValue, DataFont, Brushes.Black, 129, 60);
         oPrinter.DrawString(ClaimItem.Field(98).StringValue, DataFont, Brushes.Black, 69, 60);
         oPrinter.DrawString(ClaimItem.Value(68, 1).StringValue, DataFont, Brushes.Black, 182, 60);
         // Only the first subvalue of the first value of fields 99 and 69 is passed to
         // StringFunc.Zip. Anything after it in those values is not printed.
         oPrinter.DrawString(StringFunc.Zip (ClaimItem.SubValue(99,1,1).StringValue), DataFont, Brushes.Black, 11, 68);
         oPrinter.DrawString(StringFunc.Zip(ClaimItem.SubValue(69,1,1).StringValue), DataFont, Brushes.Black, 129, 68);
         // Box 9 uses the second value of the insured name fields, with the same "Last, First
         // Middle Suffix" layout and lone-comma blanking.
         s = (ClaimItem.Value(60, 2).StringValue + ", " + ClaimItem.Value(61, 2).StringValue + " " + ClaimItem.Value(62, 2).StringValue + " " + ClaimItem.Value(63, 2).StringValue).Trim();
         if (s == ",")
            s = "";
         oPrinter.DrawString(s, DataFont, Brushes.Black, 11, 76);
         // Box 9a joins the second values of fields 51 and 65 with one space. When both are empty
         // a single space prints.
         oPrinter.DrawString(ClaimItem.Value(51, 2).StringValue+" "+ClaimItem.Value(65,2).StringValue, DataFont, Brushes.Black, 11, 84);
         // The other insured's birth date in 70.2 uses the same "D4/" conversion as the patient's.
         oPrinter.DrawString(ClaimItem.Oconv("D4/",70,2), DataFont, Brushes.Black,11, 92);
         // As for the patient, only "M" or "F" in 71.2 marks a box.
         switch (ClaimItem.Value(71, 2).StringValue)
         {
            case "M":
               CheckedBox(48, 92.4f);
               break;
            case "F":
               CheckedBox(62, 92.4f);
               break;
         }
         // Box 9d starts from the second plan-name value.
         s = ClaimItem.Value(52, 2).StringValue;
         // Uses the plan name from field 52 when present, else field 80. Text over 26 characters
         // switches to the smaller font.
         if (string.IsNullOrEmpty(s))
            s = ClaimItem.Value(80, 2).StringValue;
         if (s.Length > 26)
            oPrinter.DrawString(s, f, Brushes.Black, 11, 108);
         else
            oPrinter.DrawString(s, DataFont, Brushes.Black, 11, 108);
         // Box 11 joins the first values of fields 51 and 52. For example, a 45-character result
         // prints 40 characters at y 75.2 and the last 5 at y 77.8 in font f.
         s = ClaimItem.Value(51, 1).StringValue + " " + ClaimItem.Value(52, 1).StringValue;

         // Over 40 characters, the text is split at 40 across two lines in font f.
         if (s.Length > 40)
         {
            oPrinter.DrawString(s.Substring(0, 40), f, Brushes.Black, 129, 75.2f);
            oPrinter.DrawString(s.Substring(40), f, Brushes.Black, 129, 77.8f);
         }
         else
            oPrinter.DrawString(s, DataFont, Brushes.Black, 129, 76);
         // Box 11a takes the insured birth date from the first value of 70 and the sex from the
         // first value of 71.
         oPrinter.DrawString(ClaimItem.Oconv("D4/", 70, 1), DataFont, Brushes.Black, 129, 84);
         switch (ClaimItem.Value(71, 1).StringValue)
         {
            case "M":
               CheckedBox(167.5f, 83.8f);
               break;
            case "F":
               CheckedBox(184.5f, 83.8f);
               break;
         }
         // Box 11c applies the same 52-then-80 fallback as box 9d, but splits at 40 characters
         // instead of only shrinking the font.
         s = ClaimItem.Value(52, 1).StringValue;
         if (string.IsNullOrEmpty(s))
            s = ClaimItem.Value(80, 1).StringValue;
         if (s.Length > 40)
         {
            oPrinter.DrawString(s.Substring(0, 40), f, Brushes.Black, 129, 99.2f);
            oPrinter.DrawString(s.Substring(40), f, Brushes.Black, 129, 101.8f);
         }
         else
            oPrinter.DrawString(s, DataFont, Brushes.Black, 129, 100);
         // An empty second insured's last name (60.2) means no other plan, so NO is checked.
         // Otherwise YES is checked.
         if (string.IsNullOrEmpty(ClaimItem.Value(60, 2).StringValue))
            CheckedBox(141.5f, 109);
         else
            CheckedBox(129.5f, 109);
         // Each of the three condition-related rows gets its YES box checked when its code appears
         // in field 118. The NO box is checked only when that code is absent, so every row always
         // ends up marked.
         bool MediGap, QRM = false, AutoAcc = false;
         // All three flags start false on every call, so marks from an earlier claim never carry
         // over.
         MediGap = QRM = AutoAcc = false;
         // Every value of field 118 is checked. A code stored twice only redraws the same YES
         // mark, and codes other than AA, EM and OA are ignored.
         for (int i = 1; i <= ClaimItem.Field(118).count; i++)
         {
            switch (ClaimItem.Value(118, i).StringValue)
            {
               case "AA":
                  CheckedBox(88.5f, 92);
                  MediGap = true;
                  break;
               case "EM":
                  CheckedBox(88.5f, 84);
                  QRM = true;
                  break;
               case "OA":
                  CheckedBox(88.5f, 100);
                  AutoAcc = true;
                  break;
            }
         }
         
         // Flags are used as they stand. The flag set by "AA" controls the row at y 92, "EM"
         // controls y 84 and "OA" controls y 100.
         if (!MediGap) CheckedBox(103, 92);
         if (!QRM) CheckedBox(103, 84);
         if (!AutoAcc) CheckedBox(103, 100);
         // The fourth value of field 118 prints in the place-state bracket, whatever that value
         // holds.
         oPrinter.DrawString(ClaimItem.Value(118, 4).StringValue, DataFont, Brushes.Black, 114, 92);
         // The first value of field 117 picks the signature text. "B" writes into both boxes 12
         // and 13, the other listed codes write only box 12, and any unlisted code writes nothing.
         s = ClaimItem.Value(117, 1).StringValue;
         switch (s)
         {
            case "B":
               oPrinter.DrawString("Signed Forms on File", DataFont, Brushes.Black, 12, 120);
               oPrinter.DrawString("Signed Forms on File", DataFont, Brushes.Black, 129, 120);
               break;
            case "C":
               oPrinter.DrawString("Signed Form on file", DataFont, Brushes.Black, 12, 120);
               break;
            case "M":
               oPrinter.DrawString("Signed Form on file", DataFont, Brushes.Black, 12, 120);
               break;
            case "P":
               oPrinter.DrawString("Signature generated By Provider", DataFont, Brushes.Black, 12, 120);
               break;
            case "S":
               oPrinter.DrawString("Signed Form on file", DataFont, Brushes.Black, 12, 120);
               break;
         }
         s = "";
         // The first value of field 116 maps to a release text on the y 124 line of box 12.
         // Unlisted codes print an empty string.
         switch (ClaimItem.Value(116, 1).StringValue)
         {
            case "A":
               s = "Release of Information on File";
               break;
            case "I":
               s = "Informed Consent to Release Information";
               break;
            case "M":
               s = "Limited or Restricted Ability";
               break;
            case "N":
               s = "No, Provider is Not Allowed to Release Data";
               break;
            case "O":
               s = "On file at Payor or at Plan Sponsor";
               break;
            case "Y":
               s = "Signature on File";
               break;
         }
         oPrinter.DrawString(s, DataFont, Brushes.Black, 12, 124);
         s = "";
         // Box 13 text comes from the first value of field 115. Only Y, N and W produce text;
         // anything else prints empty.
         if (ClaimItem.Value(115, 1).StringValue == "Y")
            s = "Signature on File";
         else if (ClaimItem.Value(115, 1).StringValue == "N")
            s = "No , Benefits are not assigned";
         else if (ClaimItem.Value(115, 1).StringValue == "W")
            s = "Not Applicable";
         oPrinter.DrawString(s, DataFont, Brushes.Black, 129, 124);
         s = "";
         int intPos2;
         // Dates are found by qualifier in field 122. The date in 124 is formatted using the
         // format code at the same position in 123.
         if (ClaimItem.Field(122).Locate("431", out intPos2, "AL"))
            s = HIPAAUtilities.StringFunc.DateFormat(ClaimItem.Value(124, intPos2).StringValue, ClaimItem.Value(123, intPos2).StringValue);
         // Box 14 gets the "431" date, or an empty string when that qualifier is missing.
         oPrinter.DrawString(s, DataFont, Brushes.Black, 11, 132);
         s = "";
         // The "438" date prints at x 100 on the box 15 line.
         if (ClaimItem.Field(122).Locate("438", out intPos2, "AL"))
            s = HIPAAUtilities.StringFunc.DateFormat(ClaimItem.Value(124, intPos2).StringValue, ClaimItem.Value(123, intPos2).StringValue);
         oPrinter.DrawString(s, DataFont, Brushes.Black, 100, 132);
         s = "";
         // A "314" range fills both From and To. Only without it are the separate "297"/"360" and
         // "296"/"361" dates used.
         if (ClaimItem.Field(122).Locate("314", out intPos2, "AL"))
         {
            // For example, if DateFormat returns "A-B", range piece 1 ("A") prints under FROM at x
            // 144 and piece 2 ("B") under TO at x 176.
            s = HIPAAUtilities.StringFunc.DateFormat(ClaimItem.Value(124, intPos2).StringValue, ClaimItem.Value(123, intPos2).StringValue);
            oPrinter.DrawString(HIPAAUtilities.StringFunc.Range(s, 1, "-"), DataFont, Brushes.Black, 144, 132);
            oPrinter.DrawString(HIPAAUtilities.StringFunc.Range(s, 2, "-"), DataFont, Brushes.Black, 176, 132);
         }
         else
         {
            s = "";
            // The "||" tries "297" first and looks for "360" only when it is missing, so intPos2
            // holds the position of whichever one matched.
            if (ClaimItem.Field(122).Locate("297", out intPos2, "AL") || ClaimItem.Field(122).Locate("360", out intPos2, "AL"))
            {
               s = HIPAAUtilities.StringFunc.DateFormat(ClaimItem.Value(124, intPos2).StringValue, ClaimItem.Value(123, intPos2).StringValue);
               oPrinter.DrawString(s, DataFont, Brushes.Black, 144, 132);
            }
            s = "";
            if (ClaimItem.Field(122).Locate("296", out intPos2, "AL") || ClaimItem.Field(122).Locate("361", out intPos2, "AL"))
            {
               s = HIPAAUtilities.StringFunc.DateFormat(ClaimItem.Value(124, intPos2).StringValue, ClaimItem.Value(123, intPos2).StringValue);
               oPrinter.DrawString(s, DataFont, Brushes.Black, 176, 132);
            }
         }
         // The first value of field 220 lists entity codes, and their details sit at the same
         // position in fields 221 to 228. "DN" is tried before "P3", so a DN entry wins when both
         // exist.
         if (ClaimItem.Value(220, 1).Locate("DN", out intPos2, "AL") || ClaimItem.Value(220, 1).Locate("P3", out intPos2, "AL"))
         {
            // Trimming both spaces and commas removes separators left by missing name parts.
            s = (ClaimItem.TextValue(221, 1, intPos2, 2).StringValue + ", " + ClaimItem.TextValue(221, 1, intPos2, 3).StringValue + " " + ClaimItem.TextValue(221, 1, intPos2, 4).StringValue + " " + ClaimItem.TextValue(221, 1, intPos2, 6).StringValue).Trim(' ', ',');
            oPrinter.DrawString(s, DataFont, Brushes.Black, 11, 140);
            // The referring ID prefers text value 8 of field 221, falling back to the first 228
            // reference.
            if (!string.IsNullOrEmpty(ClaimItem.TextValue(221, 1, intPos2, 8).StringValue))
               oPrinter.DrawString(ClaimItem.TextValue(221, 1, intPos2, 8).StringValue, DataFont, Brushes.Black, 79, 140);
            else
            {
               // Used only when text value 8 is empty. When the first 228 entry is empty too, box
               // 17a stays blank.
               if (!string.IsNullOrEmpty(ClaimItem.TextValue(228, 1, intPos2, 1).StringValue))
                  oPrinter.DrawString(ClaimItem.TextValue(228, 1, intPos2, 1).StringValue, DataFont, Brushes.Black, 79, 140);
            }
         }

         s = "";
         // Box 18 uses "435" for FROM at x 144 and "096" for TO at x 176. Each is formatted with
         // its own format code from field 123.
         if (ClaimItem.Field(122).Locate("435", out intPos2, "AL"))
            s = HIPAAUtilities.StringFunc.DateFormat(ClaimItem.Value(124, intPos2).StringValue, ClaimItem.Value(123, intPos2).StringValue);
         oPrinter.DrawString(s, DataFont, Brushes.Black, 144, 140);
         s = "";
         if (ClaimItem.Field(122).Locate("096", out intPos2, "AL"))
            s = HIPAAUtilities.StringFunc.DateFormat(ClaimItem.Value(124, intPos2).StringValue, ClaimItem.Value(123, intPos2).StringValue);
         oPrinter.DrawString(s, DataFont, Brushes.Black, 176, 140);
         // Box 19 is skipped entirely when field 136 is empty. Inside, subvalue marks become ": ",
         // and row i prints at 142.3 + 2i, so rows 1 to 4 fall at y 144.3 to 150.3.
         if (!string.IsNullOrEmpty(ClaimItem.Field(136).StringValue))
         {
            // At most four entries fit beside box 19, stacked 2 mm apart from y 144.3.
            for (int i = 1; i <= ClaimItem.Field(136).count; i++)
            {
               if (i > 4)
                  break;
               oPrinter.DrawString(ClaimItem.Value(136, i).StringValue.Replace(Unidata.SVM, ": "), LabelFont, Brushes.Black, 42, 142.3f + 2f * i);
            }
         }
         // The lab flag comes from the constructor, not the claim, so one of the YES/NO boxes is
         // always checked.
         CheckedBox(IndependantLabFlag ? 129 : 141, 148);  // CAS-19403
         // Field 327 holds amounts in integer cents. They are summed, then MR2 inserts the decimal
         // point. For example, 12345 + 500 = 12845 gives "128.45", printed as $128.45.
         // Convert.ToInt64 throws on any non-integer entry, and empty entries are skipped.
         long lResCharges = 0;
         if (!string.IsNullOrEmpty(ClaimItem.Field(327).StringValue))
         {
            for (int i = 1; i <= ClaimItem.Field(327).count; i++)
               if (!string.IsNullOrEmpty(ClaimItem.Value(327, i).StringValue)) lResCharges += Convert.ToInt64(ClaimItem.Value(327, i).StringValue);
            // The currency text comes from "C2", which uses the current culture's currency symbol
            // and separators. When the MR2 text does not parse, no charge prints.
            if (double.TryParse(DynamicArray.OconvStr(lResCharges.ToString(), "MR2"), out double m))
            {
               oPrinter.DrawString(m.ToString("C2"), DataFont, Brushes.Black, 172, 148);
            }
         }
         // Diagnosis 1 comes from the first value of field 180. Diagnoses 2 to 4 come from the
         // first subvalue of values 1 to 3 of field 184, so value n of 184 is diagnosis n + 1.
         oPrinter.DrawString(ClaimItem.Value(180, 1).StringValue, DataFont, Brushes.Black, 18, 158);
         oPrinter.DrawString(ClaimItem.SubValue(184, 1, 1).StringValue, DataFont, Brushes.Black, 18, 164);
         oPrinter.DrawString(ClaimItem.SubValue(184, 2, 1).StringValue, DataFont, Brushes.Black, 86, 158);
         oPrinter.DrawString(ClaimItem.SubValue(184, 3, 1).StringValue, DataFont, Brushes.Black, 86, 164);
         // Codes 5–8 print only when stored, each with its own "5..."–"8..." label drawn here,
         // because the blank form shows only 1–4.
         if (!string.IsNullOrEmpty(ClaimItem.Value(184, 4).StringValue))
         {
            // Codes 5 and 6 sit at x 51, between the 1/2 and 3/4 columns, with their labels at x
            // 44.
            oPrinter.DrawString("5...", LabelFont, PaintBrush, 44, 159);
            oPrinter.DrawString(ClaimItem.SubValue(184, 4, 1).StringValue, DataFont, Brushes.Black, 51, 158);
         }

         if (!string.IsNullOrEmpty(ClaimItem.Value(184, 5).StringValue))
         {
            oPrinter.DrawString("6...", LabelFont, PaintBrush, 44, 166);
            oPrinter.DrawString(ClaimItem.SubValue(184, 5, 1).StringValue, DataFont, Brushes.Black, 51, 164);
         }

         if (!string.IsNullOrEmpty(ClaimItem.Value(184, 6).StringValue))
         {
            // Codes 7 and 8 sit at x 113, right of the 3/4 column, with their labels at x 106.
            oPrinter.DrawString("7...", LabelFont, PaintBrush, 106, 159);
            oPrinter.DrawString(ClaimItem.SubValue(184, 6, 1).StringValue, DataFont, Brushes.Black, 113, 158);
         }
         if (!string.IsNullOrEmpty(ClaimItem.Value(184, 7).StringValue))
         {
            oPrinter.DrawString("8...", LabelFont, PaintBrush, 106, 166);
            oPrinter.DrawString(ClaimItem.SubValue(184, 7, 1).StringValue, DataFont, Brushes.Black, 113, 164);
         }
         // The "F8" reference fills the ORIGINAL REF. NO. part of box 22 at x 166.
         if (ClaimItem.Field(134).Locate("F8", out intPos2, "AL"))
         {
            s = ClaimItem.Value(135, intPos2).StringValue;
            // IDs over 15 characters use the smaller font.
            if (s.Length > 15)
               oPrinter.DrawString(s, f, Brushes.Black, 166, 156.5f);
            else
               oPrinter.DrawString(s, DataFont, Brushes.Black, 166, 156.5f);
         }

         // The "G1" reference fills box 23 at x 129, y 164.
         if (ClaimItem.Field(134).Locate("G1", out intPos2, "AL"))
         {
            oPrinter.DrawString(ClaimItem.Value(135, intPos2).StringValue, DataFont, Brushes.Black, 129, 164);
         }
         // Box 25 first tries the rendering-provider fields 39/40/45/46. noXX marks that no usable
         // ID was found there and sends control to the billing-provider fields 22/23/28/29. "No ID
         // given" prints only when both sources fail.
         bool noXX = false;
         // The rendering-provider route is tried only when its primary ID (40.1) or a secondary ID
         // (46.1) is present. For example, 39.1 = "XX" with "EI" as the second subvalue of 45.1
         // prints the second subvalue of 46.1 and marks EIN at x 51.
         if (!string.IsNullOrEmpty(ClaimItem.Value(40, 1).StringValue) || !string.IsNullOrEmpty(ClaimItem.Value(46, 1).StringValue))
         {
            // An "XX" or empty qualifier means the primary ID is not a tax ID. In that case the SY
            // or EI secondary ID is searched; SY checks the SSN box and EI checks the EIN box.
            if (ClaimItem.Value(39, 1).StringValue == "XX" || string.IsNullOrEmpty(ClaimItem.Value(39, 1).StringValue))
            {
               if (ClaimItem.Value(45, 1).Locate("SY", out intPos2, "AL"))
               {
                  oPrinter.DrawString(ClaimItem.SubValue(46, 1, intPos2).StringValue, DataFont, Brushes.Black, 11, 228);
                  CheckedBox(46, 228);
               }
               else if (ClaimItem.Value(45, 1).Locate("EI", out intPos2, "AL"))
               {
                  oPrinter.DrawString(ClaimItem.SubValue(46, 1, intPos2).StringValue, DataFont, Brushes.Black, 11, 228);
                  CheckedBox(51, 228);
               }
               else noXX = true;
            }
            else if (ClaimItem.Value(39, 1).StringValue == "24")
            {
               // Qualifier "24" treats 40.1 as an EIN and marks the box at x 51. "34" below treats
               // it as an SSN and marks x 46.
               oPrinter.DrawString(ClaimItem.Value(40, 1).StringValue, DataFont, Brushes.Black, 11, 228);
               CheckedBox(51, 228);
            }
            else if (ClaimItem.Value(39, 1).StringValue == "34")
            {
               oPrinter.DrawString(ClaimItem.Value(40, 1).StringValue, DataFont, Brushes.Black, 11, 228);
               CheckedBox(46, 228);
            }
            else noXX = true;
         }
         else noXX = true;
         if (noXX)
         {
            // The billing-provider fallback repeats the rendering logic on fields 22, 23, 28 and
            // 29. These are whole fields, not subvalues of value 1.
            if (ClaimItem.Field(22).StringValue == "XX" || string.IsNullOrEmpty(ClaimItem.Field(22).StringValue))
            {
               if (ClaimItem.Field(28).Locate("SY", out intPos2, "AL"))
               {
                  oPrinter.DrawString(ClaimItem.Value(29, intPos2).StringValue, DataFont, Brushes.Black, 11, 228);
                  CheckedBox(46, 228);
               }
               else if (ClaimItem.Field(28).Locate("EI", out intPos2, "AL"))
               {
                  oPrinter.DrawString(ClaimItem.Value(29, intPos2).StringValue, DataFont, Brushes.Black, 11, 228);
                  CheckedBox(51, 228);
               }
               else
               {
                  // Printed only when neither SY nor EI is among the billing secondary qualifiers.
                  oPrinter.DrawString("No ID given", DataFont, Brushes.Black, 11, 228);
               }
            }
            else if (ClaimItem.Field(22).StringValue == "24")
            {
               oPrinter.DrawString(ClaimItem.Field(23).StringValue, DataFont, Brushes.Black, 11, 228);
               CheckedBox(51, 228);
            }
            else if (ClaimItem.Field(22).StringValue == "34")
            {
               oPrinter.DrawString(ClaimItem.Field(23).StringValue, DataFont, Brushes.Black, 11, 228);
               CheckedBox(46, 228);
            }
            else
            {
               // Reached when the billing qualifier is not XX, empty, 24 or 34. No SSN or EIN box
               // is marked.
               oPrinter.DrawString("No ID given", DataFont, Brushes.Black, 11, 228);
            }
         }

         // Field 110 fills box 26 at x 62.5.
         s = ClaimItem.Field(110).StringValue;
         // Account numbers of 16 or more characters use the smaller font.
         oPrinter.DrawString(s, s.Length < 16 ? DataFont : f, Brushes.Black, 62.5f, 228);

         // Both "A" and "B" check YES, and "C" checks NO. Other values leave both boxes empty.
         switch (ClaimItem.Field(114).StringValue)
         {
            case "A":
            case "B":
               CheckedBox(96.5f, 228);
               break;
            case "C":
               CheckedBox(108, 228);
               break;
         }
         // 28. TOTAL CHARGE
         if (PageNumber == MaxPage)
         {
            // Box 28 comes from field 111 through MR2 and is right-aligned in the 29 mm cell by
            // formatNum. Text that does not parse prints nothing, and pages before the last leave
            // the box empty.
            s = ClaimItem.Oconv("MR2", 111);
            if (double.TryParse(s, out double m))
            {
               oPrinter.DrawString(m.ToString("C2"), DataFont, Brushes.Black, new Rectangle(125, 224, 29, 8), formatNum);
            }
         }
         if (PageNumber == MaxPage)   // 29, AMOUNT PAID
         {
            // Amount paid prints only when a positive amount exists. It is the sum of both payment
            // figures, scaled by MR2 the same way as the outside-lab charges.
            if (c.PaymentsByOthers > 0 || c.PatientPaid > 0)
            {
               // The sum is taken before conversion. For example, 1000 and 250 give 1250, which
               // MR2 turns into "12.50", shown as currency in box 29.
               s = DynamicArray.OconvStr((c.PaymentsByOthers + c.PatientPaid).ToString(), "MR2");
               if (double.TryParse(s, out double m))
               {
                  oPrinter.DrawString(m.ToString("C2"), DataFont, Brushes.Black, new Rectangle(154, 224, 23, 8), formatNum);
               }
            }
         }
         int intBillPos;
         if (PageNumber == MaxPage)
         {
            // Balance due prefers stored value 142.2. If that value is non-numeric but not empty,
            // it prints as raw text. Only an empty value falls back to c.Benefit.
            s = ClaimItem.Value(142, 2).StringValue;
            // For example, "abc" in 142.2 fails the parse, stays non-empty and prints as "abc". A
            // numeric value becomes currency text.
            if (double.TryParse(s, out double m))
            {
               s = m.ToString("C2");
            }
            if (string.IsNullOrEmpty(s))
            {
               // c.Benefit is set by the Calculate call near the top of this method. It is used
               // only when 142.2 is empty.
               s = DynamicArray.OconvStr(c.Benefit.ToString(), "MR2");
               if (double.TryParse(s, out m))
               {
                  s = m.ToString("C2");
               }
            }

            // Up to 9 characters stay right-aligned in the 21 mm cell. Longer text switches to
            // near alignment so it starts inside the cell rather than being cut on the left.
            if (s.Length <= 9)
               oPrinter.DrawString(s, DataFont, Brushes.Black, new RectangleF(177, 224, 21, 8), formatNum);
            else
            {
               // Copies formatNum so the shared format's alignment is left unchanged for later
               // calls.
               using (StringFormat sF = new StringFormat(formatNum))
               {
                  sF.Alignment = StringAlignment.Near;
                  oPrinter.DrawString(s, DataFont, Brushes.Black, new RectangleF(177, 224, 21, 8), sF);
               }
            }
         }
         // intBillPos stays > 0 only when entity "82" was found. Setting it to 0 in the else
         // branch makes the PIN and 1G lookups below fall back to field 17's BI or PT sources.
         if (ClaimItem.Value(220, 1).Locate("82", out intBillPos, "AL"))
         {
            // Name is cut to 23 characters to fit box 31.
            s = ClaimItem.TextValue(221, 1, intBillPos, 2).StringValue + ", " + ClaimItem.TextValue(221, 1, intBillPos, 3).StringValue + " " + ClaimItem.TextValue(221, 1, intBillPos, 4).StringValue;
            // When every name part is empty, the joined text is ", " plus a space, which trims to
            // "," and is blanked. For example, "SMITH", "JOHN", "" gives "SMITH, JOHN " and prints
            // up to its first 23 characters.
            if (s.Trim() == ",")
               s = "";
            // The "82" name uses the 9 pt f2 font. The BI or PT fallback below uses the 8 pt f.
            if (!string.IsNullOrEmpty(s))
               oPrinter.DrawString(s.Substring(0, Math.Min(23, s.Length)), f2, Brushes.Black, 8.5f, 234.5f);
            // The Specialty label and value print only when text value 3 of field 224 is present
            // for this entity.
            if (!string.IsNullOrEmpty(ClaimItem.TextValue(224, 1, intBillPos, 3).StringValue))
            {
               oPrinter.DrawString("Specialty", LabelFont, PaintBrush, 10, 238);
               oPrinter.DrawString(ClaimItem.TextValue(224, 1, intBillPos, 3).StringValue, f, Brushes.Black, 25, 237.5f);
            }
         }
         else
         {
            intBillPos = 0;
            // Without an "82" entity, the name comes from the billing fields 18–20 for "BI" or the
            // 35–37 fields for "PT". Any other value leaves box 31 empty.
            if (ClaimItem.Value(17, 1).StringValue == "BI")
            {
               // "BI" uses billing fields 18 to 20. The PT branch below uses the first values of
               // 35 to 37.
               s = ClaimItem.Field(18).StringValue + ", " + ClaimItem.Field(19).StringValue + " " + ClaimItem.Field(20).StringValue;
            }
            else if (ClaimItem.Value(17, 1).StringValue == "PT")
               s = ClaimItem.Value(35, 1).StringValue + ", " + ClaimItem.Value(36, 1).StringValue + " " + ClaimItem.Value(37, 1).StringValue;
            else
               s = "";
            if (s.Trim() == ",")
               s = "";
            if (!string.IsNullOrEmpty(s))
            {
               oPrinter.DrawString(s.Substring(0, Math.Min(23, s.Length)), f, Brushes.Black, 8.5f, 234.5f);
               oPrinter.DrawString("Specialty", LabelFont, PaintBrush, 10, 238);
               // In both the BI and PT cases the specialty comes from 17.3, and it prints whenever
               // a name was found, even if 17.3 is empty.
               oPrinter.DrawString(ClaimItem.Value(17, 3).StringValue, f, Brushes.Black, 25, 237.5f);
            }
         }
         //32 Address
         oPrinter.DrawString(ClaimItem.Oconv("D4/", 3, 1), f, Brushes.Black, 41, 246);
         // Field 113 fills the "On File" slot of box 31 at x 11, y 246. The date from 3.1 prints
         // beside it at x 41.
         s = ClaimItem.Field(113).StringValue;
         // Only "Y" is expanded. Any other value prints as stored.
         if (s == "Y") s = "Yes";
         oPrinter.DrawString(s, f2, Brushes.Black, 11, 246);
         // Facility address uses the first entity code found, in the order FA, 77, LI, TL. Each
         // line is cut to 31 characters.
         if (ClaimItem.Value(220, 1).Locate("FA", out intPos2, "AL") || ClaimItem.Value(220, 1).Locate("77", out intPos2, "AL")
            || ClaimItem.Value(220, 1).Locate("LI", out intPos2, "AL") || ClaimItem.Value(220, 1).Locate("TL", out intPos2, "AL"))
         {
            //Address Line 1
            s = ClaimItem.TextValue(221, 1, intPos2, 2).StringValue;
            if (!string.IsNullOrEmpty(s))
               oPrinter.DrawString(s.Substring(0, Math.Min(31, s.Length)), f2, Brushes.Black, 62, 234.5f);
            //Address Line 2
            s = ClaimItem.SubValue(222, 1, intPos2).StringValue.Replace(Unidata.TM, " ");
            // Text marks inside the 222 subvalue become spaces, so a stored two-part street prints
            // on one line.
            if (!string.IsNullOrEmpty(s))
               oPrinter.DrawString(s.Substring(0, Math.Min(31, s.Length)), f2, Brushes.Black, 62, 240);
            //Address Line 3
            s = ClaimItem.TextValue(223, 1, intPos2, 1).StringValue + ", " + ClaimItem.TextValue(223, 1, intPos2, 2).StringValue + " " + ClaimItem.TextValue(223, 1, intPos2, 3).StringValue;
            // City, state and zip come from text values 1 to 3 of field 223. Empty parts leave ","
            // and spaces, which blank the line the same way as the names.
            if (s.Trim() == ",")
               s = "";
            if (!string.IsNullOrEmpty(s))
               oPrinter.DrawString(s.Substring(0, Math.Min(31, s.Length)), f2, Brushes.Black, 62, 245.5f);
         }
         // Print Pay to Provider
         int intSubIndex = 0;

         // intSubIndex is 0, so the pay-to block reads fields 18–27 directly. Trimming "," removes
         // the separator left when the last name is empty.
         s = (ClaimItem.Field(18 + intSubIndex).StringValue + ", " + ClaimItem.Field(19 + intSubIndex).StringValue + " " + ClaimItem.Field(20 + intSubIndex).StringValue + " " + ClaimItem.Field(21 + intSubIndex).StringValue).Trim();
         s = s.Trim(',');
         if (!string.IsNullOrEmpty(s))
            oPrinter.DrawString(s.Substring(0, Math.Min(31, s.Length)), f2, Brushes.Black, 128, 234.5f);
         // The two street values of field 24 print joined by a space. When both are empty a single
         // space prints.
         oPrinter.DrawString(ClaimItem.Value(24 + intSubIndex, 1).StringValue + " " + ClaimItem.Value(24 + intSubIndex, 2).StringValue, f2, Brushes.Black, 128, 238);
         // City from field 25, state from 26 and the first value of 27, in "City, ST zip" form,
         // blanked when all three are empty.
         s = ClaimItem.Field(25 + intSubIndex).StringValue + ", " + ClaimItem.Field(26 + intSubIndex).StringValue + " " + ClaimItem.Value(27 + intSubIndex, 1).StringValue;
         if (s.Trim() == ",")
            s = "";
         oPrinter.DrawString(s, f2, Brushes.Black, 128, 241.5f);
         // s is cleared so a claim with neither TE nor FX prints an empty phone line.
         s = "";
         // Fax is appended to the phone text, so a fax-only provider prints as "  Fax: ...".
         if (ClaimItem.Field(31).Locate("TE", out intPos2, "AL"))
            s = "Tel: " + StringFunc.Format(ClaimItem.Value(32, intPos2).StringValue, "(@@@) @@@-@@@@");
         // "FX" is searched separately, so both Tel and Fax can appear on one line. Each number
         // goes through the "(@@@) @@@-@@@@" mask.
         if (ClaimItem.Field(31).Locate("FX", out intPos2, "AL"))
            s = s + "  Fax: " + StringFunc.Format(ClaimItem.Value(32, intPos2).StringValue, "(@@@) @@@-@@@@");
         oPrinter.DrawString(s, f2, Brushes.Black, 128, 245);
         // PIN# tries G2, then N5, then the entity's own ID. The UPIN slot below uses only "1G".
         if (intBillPos > 0)
         {
            // For the "82" entity, field 227 holds the reference qualifiers and field 228 the
            // references at the same text position. When neither G2 nor N5 exists, text value 8 of
            // field 221 is used.
            if (ClaimItem.SubValue(227, 1, intBillPos).Locate("G2", out intPos2, "AL"))
               oPrinter.DrawString(ClaimItem.TextValue(228, 1, intBillPos, intPos2).StringValue, f2, Brushes.Black, 135, 248.5f);
            else if (ClaimItem.SubValue(227, 1, intBillPos).Locate("N5", out intPos2, "AL"))
               oPrinter.DrawString(ClaimItem.TextValue(228, 1, intBillPos, intPos2).StringValue, f2, Brushes.Black, 135, 248.5f);
            else
               oPrinter.DrawString(ClaimItem.TextValue(221, 1, intBillPos, 8).StringValue, f2, Brushes.Black, 135, 248.5f);
         }
         else if (ClaimItem.Value(17, 1).StringValue == "BI")
         {
            // For "BI", qualifiers are in field 28 and references in 29, with field 23 as the last
            // fallback. The PT branch uses 45/46 with field 40. Any other 17.1 leaves PIN# blank.
            if (ClaimItem.Field(28).Locate("G2", out intPos2, "AL"))
               oPrinter.DrawString(ClaimItem.Value(29, intPos2).StringValue, f2, Brushes.Black, 135, 248.5f);
            else if (ClaimItem.Field(28).Locate("N5", out intPos2, "AL"))
               oPrinter.DrawString(ClaimItem.Value(29, intPos2).StringValue, f2, Brushes.Black, 135, 248.5f);
            else
               oPrinter.DrawString(ClaimItem.Field(23).StringValue, f2, Brushes.Black, 135, 248.5f);
         }
         else if (ClaimItem.Value(17, 1).StringValue == "PT")
         {
            if (ClaimItem.Field(45).Locate("G2", out intPos2, "AL"))
               oPrinter.DrawString(ClaimItem.Value(46, intPos2).StringValue, f2, Brushes.Black, 135, 248.5f);
            else if (ClaimItem.Field(45).Locate("N5", out intPos2, "AL"))
               oPrinter.DrawString(ClaimItem.Value(46, intPos2).StringValue, f2, Brushes.Black, 135, 248.5f);
            else
               oPrinter.DrawString(ClaimItem.Field(40).StringValue, f2, Brushes.Black, 135, 248.5f);
         }
         s = "";
         if (intBillPos > 0)
         {
            // UPIN uses only the "1G" qualifier, from the same qualifier and reference pairs as
            // PIN#. Without a match it prints empty.
            if (ClaimItem.SubValue(227, 1, intBillPos).Locate("1G", out intPos2, "AL"))
               s = ClaimItem.TextValue(228, 1, intBillPos, intPos2).StringValue;
         }
         else if (ClaimItem.Value(17, 1).StringValue == "BI")
         {
            if (ClaimItem.Field(28).Locate("1G", out intPos2, "AL"))
               s = ClaimItem.Value(29, intPos2).StringValue;
         }
         else if (ClaimItem.Value(17, 1).StringValue == "PT")
         {
            if (ClaimItem.Field(45).Locate("1G", out intPos2, "AL"))
               s = ClaimItem.Value(46, intPos2).StringValue;
         }
         else s = "";
         // Drawn even when empty, at x 170 on the PIN# line.
         oPrinter.DrawString(s, f2, Brushes.Black, 170, 248.5f);

         // Test Claim
         if (ClaimItem.Field(12).StringValue == "T")
         {
            // The "T" test marker in field 12 prints TEST CLAIM below the form. The 14 pt font is
            // disposed when the using block ends.
            using (Font testFont = new Font("Arial", 14, FontStyle.Bold))
               oPrinter.DrawString("TEST CLAIM", testFont, Brushes.Black, 90, 260);
         }

         // Claim Frequency Code with its name
         if (! reg.BooleanValue("DoNotShowClaimFrequencyType"))
         {
            // The frequency code is the third value of field 112. When it is empty, "- " plus
            // whatever the lookup returns for an empty code still prints, unless the registry
            // setting hides the line.
            s = ClaimItem.Value(112, 3).StringValue;
            // Prints the frequency code followed by its name from the filing-code dictionary.
            s = s + "- " + DictionariesMethods.RefLookUpInDict(Dictionaries.FilingCode, s);
            oPrinter.DrawString(s, f2, Brushes.Black, 150, 253);
         }
         // The page number is drawn near the top of the page on every page, not only the last.
         PrintPageNumber(65, 3.5f);
         // f and f2 are created new on every call, so each call disposes its own pair here.
         f.Dispose();
         f2.Dispose();
      }

      /// <summary>
      /// Fills one row of item 24 for service line detailNumber, which is used as the 1-based value
      /// position in every line-level field. Only the row position wraps per page; field reads
      /// always use the full line number.
      /// </summary>
      public override void ExtractDetail(DynamicArray ClaimItem, int detailNumber)
      {
         string s;
         float xPos;
         // Row offset is (detailNumber - 1) mod LinesPerPage, so numbering restarts on every page.
         // For example, with 6 lines per page, detail 8 gives 7 - 7/6*6 = 1, so yPos = 179 + 8 =
         // 187. Detail 1 and detail 7 both land at 179.
         float yPos = 179 + (detailNumber - 1 - (detailNumber - 1) / LinesPerPage * LinesPerPage) * 8;
         // Field 306 holds the date qualifiers of this line. The position of "472" picks the
         // matching subvalue of 308 (date) and 307 (format), the same date-and-format pairing
         // WriteHeader uses with 124 and 123.
         int intDatePos;
         // From and To dates print only when qualifier "472" is found for this line. Otherwise
         // both date cells stay blank.
         if (ClaimItem.Value(306, detailNumber).Locate("472", out intDatePos, "AL"))
         {
            xPos = 9;
            // DateFormat output may be a "from-to" range. Range piece 1 is the From date and piece
            // 2 is the To date.
            s = StringFunc.Range(StringFunc.DateFormat((string)ClaimItem.SubValue(308, detailNumber, intDatePos), (string)ClaimItem.SubValue(307, detailNumber, intDatePos)), 1, "-");
            oPrinter.DrawString(s, DataFont, Brushes.Black, xPos, yPos);
            xPos = 31;
            s = StringFunc.Range(StringFunc.DateFormat((string)ClaimItem.SubValue(308, detailNumber, intDatePos), (string)ClaimItem.SubValue(307, detailNumber, intDatePos)), 2, "-");
            oPrinter.DrawString(s, DataFont, Brushes.Black, xPos, yPos);
         }
         // Column B. The line's place value prints at x 52.
         xPos = 52;
         // Uses the line's own value from field 296 when present, otherwise the claim-level value
         // 112.1.
         s = (string)ClaimItem.Value(296, detailNumber);
         if (string.IsNullOrEmpty(s))
            s = (string)ClaimItem.Value(112, 1);
         oPrinter.DrawString(s, DataFont, Brushes.Black, xPos, yPos);
         xPos = 67;
         // Subvalue 2 of field 298 prints under CPT/HCPCS at x 67. Subvalues 3 and 4 go to the
         // modifier area at x 88 and 95.5.
         s = (string)ClaimItem.SubValue(298, detailNumber, 2);
         oPrinter.DrawString(s, DataFont, Brushes.Black, xPos, yPos);
         xPos = 88;
         oPrinter.DrawString((string)ClaimItem.SubValue(298, detailNumber, 3), DataFont, Brushes.Black, xPos, yPos);
         xPos = 95.5f;
         oPrinter.DrawString((string)ClaimItem.SubValue(298, detailNumber, 4), DataFont, Brushes.Black, xPos, yPos);
         // Column E, diagnosis pointers, at x 109.
         xPos = 109;
         // Subvalue marks become commas, so several diagnosis pointers print as "1,2,3".
         oPrinter.DrawString(ClaimItem.Value(295, detailNumber).StringValue.Replace(Unidata.SVM, ","), DataFont, Brushes.Black, xPos, yPos);
         // The charge in field 299 goes through MR2. If that text does not parse, the raw text
         // stays and is still hand-aligned below.
         s = ClaimItem.Oconv("MR2", 299, detailNumber);
         if (double.TryParse(s, out double m))
         {
            s = m.ToString("C2");
         }
         // Right-aligns the charge by hand against x = 144, allowing about 1.4 mm per character.
         // For example, "$1,234.56" (9 chars) starts at 144 - 12.6 = 131.4. Changing DataFont's
         // size breaks this alignment.
         xPos = 144 - s.Length * 1.4f;
         oPrinter.DrawString(s, DataFont, Brushes.Black, xPos, yPos);
         // Value n of field 301 prints in the Days/Units column at x 150.
         xPos = 150;
         oPrinter.DrawString((string)ClaimItem.Value(301, detailNumber), DataFont, Brushes.Black, xPos, yPos);
         // Column H at x 157 prints value n of field 293.
         xPos = 157;
         s = (string)ClaimItem.Value(293, detailNumber);
         // An empty per-line value falls back to "Y" only when field 119 is "01". Otherwise the
         // empty string is printed.
         if (string.IsNullOrEmpty(s) && (string)ClaimItem.Field(119) == "01") s = "Y";
         oPrinter.DrawString(s, DataFont, Brushes.Black, xPos, yPos);
         // Value n of field 294 prints in the EMG column at x 164, and value n of field 291 in the
         // COB column at x 171, both without conversion.
         xPos = 164;
         oPrinter.DrawString((string)ClaimItem.Value(294, detailNumber), DataFont, Brushes.Black, xPos, yPos);
         xPos = 171;
         oPrinter.DrawString((string)ClaimItem.Value(291, detailNumber), DataFont, Brushes.Black, xPos, yPos);
         // Column K, Repriced Amt, starts at x 178, so long currency text can run past the 197 mm
         // form edge.
         xPos = 178;
         // Prints only when subvalue 342.n.2 parses as a number. Text or empty values leave the
         // cell blank.
         if (double.TryParse((string)ClaimItem.SubValue(342, detailNumber, 2), out m))
            oPrinter.DrawString(m.ToString("C2"), DataFont, Brushes.Black, xPos, yPos);
      }
   }
}

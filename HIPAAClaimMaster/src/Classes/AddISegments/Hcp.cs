/*
 * Prints the pricing/repricing block of a claim onto the shared print surface: first a claim-level
 * box from field 142, then one box per service line from field 342. Both methods reserve space
 * through CheckForNewPage before drawing. When it reports true, they return false without drawing
 * the part that did not fit. PaintLines resumes from _startPosition, which advances only after a
 * line's boxes are drawn. PaintClaim sets HeaderPrinted, which makes PaintLines reserve less space
 * and skip its leading gap. Savings figures come from one copy of the claim whose saving amounts
 * are computed once and shared by both methods.
 */
using System;
using System.Drawing;
using HIPAAUtilities;
using DynamicArrayNamespace;

namespace HIPAAClaimMaster.Classes.AddISegments
{
   internal class HCP:AddISegmentWithLines
   {
      /// <summary>
      /// Copy of the claim with saving amounts calculated. Whichever method needs it first builds
      /// it, and both then read the claim total and the per-line savings from it.
      /// </summary>
      private Claim _savings;

      public HCP(AddIform frm): base(frm) { }

      /// <summary>
      /// Draws the claim-level box. Returns true when field 142 is empty or the box is drawn, and
      /// false when CheckForNewPage reports true before anything is drawn. Subvalues 1, 2 and 4 to
      /// 7 fill three fixed rows, while 13, 15 and 14 each add an optional row.
      /// </summary>
      protected override Boolean PaintClaim()
      {
         // An empty field 142 returns true with nothing drawn and _savings left unset.
         if (String.IsNullOrEmpty(Claim.Field(142).StringValue))
         {
            return true;
         }
         // Subvalue 13 fills the Reject Reason row, 15 the Exception row and 14 the Compliance
         // row. Each row is printed only when its code is non-empty.
         string howSended = Claim.Value(142,13).StringValue;
         string whyRejectedCode = Claim.Value(142,15).StringValue;
         string Exception = Claim.Value(142,14).StringValue;
         // The base box needs 21 units. Each optional reject, exception or compliance row adds 5,
         // so with all three present the box needs 36.
         int heightRect = 21;//контроль размеровviewer
         if (!String.IsNullOrEmpty(howSended))
         {
            heightRect += 5;
         }
         if (!String.IsNullOrEmpty(whyRejectedCode))
         {
            heightRect += 5;
         }
         if (!String.IsNullOrEmpty(Exception))
         {
            heightRect += 5;
         }
         // When something is already on the page (mImageHeight above 10), a 10-unit gap is added
         // before the header, so the reservation grows by 10. For example, one optional row gives
         // 21 + 5 + 10 = 36.
         if (mImageHeight > 10)
         {
            heightRect += 10;
         }
         if (CheckForNewPage(heightRect))
         {
            return false;
         }
         // Built only after the space check, so a call that returns false leaves _savings
         // untouched. PaintLines reuses this instance when it is set.
         _savings = new Claim(Claim);
         _savings.CalculateSavingAmt();
         if (mImageHeight > 10)
            mImageHeight += 10;
         oPrinter.DrawString("Pricing/Repricing Information:", HeaderFont, Brushes.Black, 8, mImageHeight);
         mImageHeight += 5;
         HeaderPrinted = true;
         // startY marks the box top just below the header text. The rectangle drawn at the end
         // spans from here down to the last row.
         Int32 startY = mImageHeight;
         mImageHeight++;
         oPrinter.DrawString("Methodology: ", LabelFont, PaintBrush, 8, mImageHeight);
         oPrinter.DrawString("Allowed Amount: ", LabelFont, PaintBrush, 85, mImageHeight);
         oPrinter.DrawString("Savings Amount: ", LabelFont, PaintBrush, 145, mImageHeight);
         // The methodology code is looked up in the PricingCode dictionary and the allowed amount
         // passes through FormatC. The rate and APG amount further down are printed as stored.
         oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(Dictionaries.PricingCode,Claim.Value(142,1).StringValue),
            DataFont,Brushes.Black,29,mImageHeight);
         oPrinter.DrawString(StringFunc.FormatC(Claim.Value(142, 2).StringValue)
                             , DataFont, Brushes.Black, 113, mImageHeight);
         oPrinter.DrawString(_savings.StrSavingAmtTotal, DataFont, Brushes.Black, 173, mImageHeight);
         mImageHeight += 5;
         oPrinter.DrawString("Organization ID: ", LabelFont, PaintBrush, 8, mImageHeight);
         oPrinter.DrawString("Rate: ", LabelFont, PaintBrush, 85, mImageHeight);
         oPrinter.DrawString(Claim.Value(142, 4).StringValue, DataFont, Brushes.Black, 33, mImageHeight);
         oPrinter.DrawString(Claim.Value(142, 5).StringValue, DataFont, Brushes.Black,  97, mImageHeight);
         mImageHeight += 5;
         oPrinter.DrawString("Approved APG: ", LabelFont, PaintBrush, 8, mImageHeight);
         oPrinter.DrawString(Claim.Value(142, 6).StringValue, DataFont, Brushes.Black, 31, mImageHeight);
         oPrinter.DrawString("APG Amount: ", LabelFont, PaintBrush, 145, mImageHeight);
         oPrinter.DrawString(Claim.Value(142, 7).StringValue, DataFont, Brushes.Black, 173, mImageHeight);
         mImageHeight += 5;
         // Rej is shared by the three optional rows. The claim-level switches have no default, so
         // an unlisted code prints the label with an empty value.
         string Rej = "";
         if (!String.IsNullOrEmpty(howSended))
         {
            oPrinter.DrawString("Reject Reason: ", LabelFont, PaintBrush, 8, mImageHeight);
            switch (howSended)
            {
               case "T1":
                  Rej = "Cannot Identify Provider as TPO Participant"; break;
               case "T2":
                  Rej = "Cannot Identify Payer as TPO Participant"; break;
               case "T3":
                  Rej = "Cannot Identify Insured as TPO Participant"; break;
               case "T4":
                  Rej = "Payer Name or Identifier Missing"; break;
               case "T5":
                  Rej = "Certification Information Missing"; break;
               case "T6":
                  Rej = "Claim has not enough information for repricing"; break;
            }

            oPrinter.DrawString(Rej, DataFont, Brushes.Black, 31, mImageHeight);
            mImageHeight += 5;
         }

         if (!String.IsNullOrEmpty(whyRejectedCode))
         {
            oPrinter.DrawString("Exception: ", LabelFont, PaintBrush, 8, mImageHeight);
            Rej = "";
            switch (whyRejectedCode)
            {
               case "1": Rej = "Non-Network Professional Provider in Network Hospital"; break;
               case "2": Rej = "Emergency Care"; break;
               case "3": Rej = "Services or Specialist not in Network"; break;
               case "4": Rej = "Out-of-Service Area"; break;
               case "5": Rej = "State Mandates"; break;
               case "6": Rej = "Other"; break;
            }

            oPrinter.DrawString(Rej, DataFont, Brushes.Black, 29, mImageHeight);
            mImageHeight += 5;
         }
         if (!String.IsNullOrEmpty(Exception))
         {
            oPrinter.DrawString("Compliance: ", LabelFont, PaintBrush, 8, mImageHeight);
            Rej = "";
            switch (Exception)
            {
               case "1": Rej = "Procedure Followed(Compliance)"; break;
               case "2": Rej = "Not Followed - Call Not Made"; break;
               case "3": Rej = "Not Medically Necessary"; break;
               case "4": Rej = "Not Followed Other (Non-Compliance Other)"; break;
               case "5": Rej = "Emergency Admit to Non-Network Hospital"; break;
            }

            oPrinter.DrawString(Rej, DataFont, Brushes.Black, 29, mImageHeight);
            mImageHeight += 5;
         }
         // With all three optional rows, rectHeight is 1 + 3×5 + 3×5 = 31. That covers every row
         // below startY but not the header line above it. The box is 195 wide starting at x 5.
         Int32 rectHeight = mImageHeight-startY;
         oPrinter.DrawRectangle(DrawPen, 5, startY, 195, rectHeight);
         return true;
      }

      /// <summary>
      /// Draws one box per service line from field 342, from _startPosition up to
      /// addIform.LineCount. Returns true when the field is empty or every remaining line fits, and
      /// false when CheckForNewPage reports true for the section header or for a line.
      /// </summary>
      protected override Boolean PaintLines()
      {
         // Field 342 is copied into position 1 of a fresh DynamicArray, so each line is addressed
         // as value iLine with its codes as subvalues.
         DynamicArray HCPLine = new DynamicArray();
         HCPLine.Field(1).StringValue = Claim.Field(342).StringValue;

         if (String.IsNullOrEmpty(HCPLine.StringValue))
         {
            return true;
         }
         // Space reserved for the header plus the first line. It is 35 when PaintClaim has not
         // printed its header, leaving room for the 10-unit gap, and 25 when it has.
         Int32 heightNewPage = 15;

         if (HeaderPrinted)
         {
            heightNewPage = 5;
         }
         heightNewPage += 20;

         if (CheckForNewPage(heightNewPage))
         {
            return false;
         }
         if (!HeaderPrinted && mImageHeight > 10)
            mImageHeight += 10;
         // Savings are computed here only when PaintClaim left _savings unset, for example when
         // field 142 is empty.
         if (_savings == null)
         {
            _savings = new Claim(Claim);
            _savings.CalculateSavingAmt();
         }
         oPrinter.DrawString("Line Level - Pricing/Repricing Information:", HeaderFont, Brushes.Black, 18, mImageHeight);
         mImageHeight += 5;
         for (Int32 iLine = _startPosition; iLine <= addIform.LineCount; iLine++)
         {
            string howSended = HCPLine.SubValue(1, iLine, 13).StringValue;
            string whyRejectedCode = HCPLine.SubValue(1, iLine, 15).StringValue;
            string Exception = HCPLine.SubValue(1, iLine, 14).StringValue;
            // 16 covers the leading 1-unit step and the three fixed 5-unit rows. Each optional row
            // adds 5, so a line with a reject reason and a compliance code reserves 26.
            Int32 checkNewPage = 16;
            if (!String.IsNullOrEmpty(howSended))
            {
               checkNewPage += 5;
            }
            if (!String.IsNullOrEmpty(whyRejectedCode))
            {
               checkNewPage += 5;
            }
            if (!String.IsNullOrEmpty(Exception))
            {
               checkNewPage += 5;
            }
            // A line with an empty value is skipped with no space check and no move of
            // _startPosition. The next printed line moves _startPosition past it.
            if (!String.IsNullOrEmpty(HCPLine.Value(1, iLine).StringValue) && CheckForNewPage(checkNewPage))
            {
               return false;
            }
            if (!String.IsNullOrEmpty(HCPLine.Value(1, iLine).StringValue))
            {
               Int32 startY = mImageHeight;
               mImageHeight++;
               oPrinter.DrawString("Line " + iLine, LabelFont, PaintBrush, 8, mImageHeight);
               oPrinter.DrawString("Methodology: ", LabelFont, PaintBrush, 21, mImageHeight);
               oPrinter.DrawString("Allowed Amount: ", LabelFont, PaintBrush, 100, mImageHeight);
               oPrinter.DrawString("Savings Amount: ", LabelFont, PaintBrush, 155, mImageHeight);
               oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(Dictionaries.PricingCode, HCPLine.SubValue(1, iLine, 1).StringValue),
                  DataFont, Brushes.Black, 42, mImageHeight);
               oPrinter.DrawString(StringFunc.FormatC(HCPLine.SubValue(1, iLine, 2).StringValue), 
                  DataFont, Brushes.Black, 125, mImageHeight);
               oPrinter.DrawString(_savings.StrSavingAmtLines[iLine - 1], DataFont, Brushes.Black, 180, mImageHeight);
               mImageHeight += 5;
               oPrinter.DrawString("Organization ID: ", LabelFont, PaintBrush, 21, mImageHeight);
               oPrinter.DrawString("Rate: ", LabelFont, PaintBrush, 100, mImageHeight);
               // Unlike the claim-level box, the line rate and APG amount are passed through
               // FormatC.
               oPrinter.DrawString(HCPLine.SubValue(1, iLine, 4).StringValue, DataFont, 
                  Brushes.Black, 47, mImageHeight);
               oPrinter.DrawString(StringFunc.FormatC(HCPLine.SubValue(1, iLine, 5).StringValue), DataFont, 
                  Brushes.Black, 125, mImageHeight);
               mImageHeight += 5;
               oPrinter.DrawString("Approved APG: ", LabelFont, PaintBrush, 21, mImageHeight);
               oPrinter.DrawString(HCPLine.SubValue(1, iLine, 6).StringValue, DataFont, 
                  Brushes.Black, 42, mImageHeight);
               oPrinter.DrawString("APG Amount: ", LabelFont, PaintBrush, 155, mImageHeight);
               oPrinter.DrawString(StringFunc.FormatC(HCPLine.SubValue(1, iLine, 7).StringValue), 
                  DataFont, Brushes.Black, 180, mImageHeight);
               mImageHeight += 5;
               string Rej = "";
               if (!String.IsNullOrEmpty(howSended))
               {
                  oPrinter.DrawString("Reject Reason: ", LabelFont, PaintBrush, 21, mImageHeight);
                  // The line-level switches fall back to the raw code, so an unlisted code is
                  // printed as is rather than left blank.
                  switch (HCPLine.SubValue(1, iLine, 13).StringValue)
                  {
                     case "T1":
                        Rej = "Cannot Identify Provider as TPO Participant"; break;
                     case "T2":
                        Rej = "Cannot Identify Payer as TPO Participant"; break;
                     case "T3":
                        Rej = "Cannot Identify Insured as TPO Participant"; break;
                     case "T4":
                        Rej = "Payer Name or Identifier Missing"; break;
                     case "T5":
                        Rej = "Certification Information Missing"; break;
                     case "T6":
                        Rej = "Not enough information for repricing"; break;
                     default:
                        Rej = HCPLine.SubValue(1, iLine, 13).StringValue; break;
                  }

                  oPrinter.DrawString(Rej, DataFont, Brushes.Black, 42, mImageHeight);
                  mImageHeight += 5;
               }
               if (!String.IsNullOrEmpty(whyRejectedCode))
               {
                  oPrinter.DrawString("Exception: ", LabelFont, PaintBrush, 21, mImageHeight);
                  switch (whyRejectedCode)
                  {
                     case "1": 
                        Rej = "Non-Network Professional Provider in Network Hospital"; break;
                     case "2": 
                        Rej = "Emergency Care"; break;
                     case "3": 
                        Rej = "Services or Specialist not in Network"; break;
                     case "4": 
                        Rej = "Out-of-Service Area"; break;
                     case "5": 
                        Rej = "State Mandates"; break;
                     case "6": 
                        Rej = "Other"; break;
                     default:
                        Rej = HCPLine.SubValue(1, iLine, 15).StringValue; break;
                  }

                  oPrinter.DrawString(Rej, DataFont, Brushes.Black, 40, mImageHeight);
                  mImageHeight += 5;
               }
               if (!String.IsNullOrEmpty(Exception))
               {
                  oPrinter.DrawString("Compliance: ", LabelFont, PaintBrush, 21, mImageHeight);
                  switch (Exception)
                  {
                     case "1": 
                        Rej = "Procedure Followed(Compliance)"; break;
                     case "2": 
                        Rej = "Not Followed - Call Not Made"; break;
                     case "3": 
                        Rej = "Not Medically Necessary"; break;
                     case "4": 
                        Rej = "Not Followed Other (Non-Compliance Other)"; break;
                     case "5": 
                        Rej = "Emergency Admit to Non-Network Hospital"; break;
                     default:
                        Rej = HCPLine.SubValue(1, iLine, 14).StringValue; break;
                  }

                  oPrinter.DrawString(Rej, DataFont, Brushes.Black, 40, mImageHeight);
                  mImageHeight += 5;
               }
               Int32 rectHeight = mImageHeight - startY;
               // Each line gets a 15-wide box at x 5 holding the "Line n" label and a 180-wide box
               // from x 20 for the details. Both boxes share the same top and height.
               oPrinter.DrawRectangle(DrawPen, 5, startY, 15, rectHeight);
               oPrinter.DrawRectangle(DrawPen, 20, startY, 180, rectHeight);
               // Advanced only after the line's boxes are drawn, so when a later line's space
               // check returns false, the next call starts at that line.
               _startPosition = iLine + 1;
            }
         }
         return true;
      }
   }
}

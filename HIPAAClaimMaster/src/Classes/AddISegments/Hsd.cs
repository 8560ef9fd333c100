/*
 * Prints the services-delivery block of a claim in boxed rows of visits, duration and
 * pattern/time: first claim-level entries from field 144, then per-line entries from field 341.
 * Inline switches and the PatternCode dictionary turn coded values into words, and an unlisted
 * code leaves its text blank. Both methods check space with CheckForNewPage and return false when
 * it reports true. They keep their place across calls in _startHeaderPosition for claim entries
 * and _startPosition for lines. PaintClaim sets HeaderPrinted, which PaintLines reads to decide
 * whether to add a leading gap.
 */
using System;
using System.Drawing;
using HIPAAUtilities;
using DynamicArrayNamespace;

namespace HIPAAClaimMaster.Classes.AddISegments
{
   internal class HSD:AddISegmentWithLines
   {
      /// <summary>
      /// Index of the next claim-level entry to draw. It starts at 1 and advances after each
      /// entry's box, so a call that stops for space resumes at the first undrawn entry.
      /// </summary>
      Int32 _startHeaderPosition;
      public HSD(AddIform frm): base(frm)
      {
         _startHeaderPosition = 1;
      }

      /// <summary>
      /// Returns true when field 144 is empty or all remaining entries are drawn. The section
      /// header is printed at most once, guarded by HeaderPrinted.
      /// </summary>
      protected override Boolean PaintClaim()
      {
         DynamicArray HSDLine = new DynamicArray();
         HSDLine.Field(1).StringValue = Claim.Field(144).StringValue;
         if (String.IsNullOrEmpty(HSDLine.Field(1).StringValue))
         {
            return true;
         }
         // 25 units are reserved up front. Each entry then checks for 10 more before it is drawn.
         Int32 neededSpace = 25;
         if (CheckForNewPage(neededSpace))
         {
            return false;
         }
         // The 10-unit gap is applied on each call whenever mImageHeight is above 10, whatever the
         // value of HeaderPrinted.
         if (mImageHeight > 10) mImageHeight += 10;
         if (!HeaderPrinted)
         {
            oPrinter.DrawString("Health Care Services Delivery:", HeaderFont, Brushes.Black, 8, mImageHeight);
            mImageHeight += 5;
            HeaderPrinted = true;
         }
         // Each value of field 1 is one entry. Subvalue 2 is the visit count, 3 and 4 the period
         // code and count, 5 and 6 the duration code and length, 7 the pattern and 8 the time
         // code.
         for (Int32 xh00 = _startHeaderPosition; xh00 <= HSDLine.Field(1).count; xh00++)
         {
            if (CheckForNewPage(10))
            {
               return false;
            }
            Int32 startY = mImageHeight;

            // The visit count and the "per every" pair share one row. The duration block moves
            // down, or the row moves down after the visit row when the duration is empty.
            if (!String.IsNullOrEmpty((string)HSDLine.SubValue(1,xh00,2)))
            {
               oPrinter.DrawString("Visit(s)", LabelFont, PaintBrush, 15, mImageHeight);
               oPrinter.DrawString(HSDLine.SubValue(1, xh00, 2).StringValue, DataFont, Brushes.Black, 8, mImageHeight);
            }
            if (!String.IsNullOrEmpty(HSDLine.SubValue(1, xh00, 4).StringValue))
            {
               oPrinter.DrawString("per every", LabelFont, PaintBrush, 45, mImageHeight);
               string Dat = "";
               switch (HSDLine.SubValue(1, xh00, 3).StringValue)
               {
                  case "DA":
                     Dat = "Days";
                     break;
                  case "MO":
                     Dat = "Months";
                     break;
                  case "Q1":
                     Dat = "Quarter";
                     break;
                  case "WK":
                     Dat = "Week";
                     break;
               }

               // The count is drawn at x 40 followed by a run of spaces, which pushes the period
               // word to the right of the "per every" label drawn at x 45.
               oPrinter.DrawString(HSDLine.SubValue(1, xh00, 4).StringValue + "                        " + Dat, DataFont, Brushes.Black, 40, mImageHeight);
            }
            if (!String.IsNullOrEmpty(HSDLine.SubValue(1, xh00, 6).StringValue))
            {
               string Dat = "";
               switch (HSDLine.SubValue(1, xh00, 5).StringValue)
               {
                  case "6":
                     Dat = "Hours";
                     break;
                  case "7":
                     Dat = "Days";
                     break;
                  case "21":
                     Dat = "Years ";
                     break;
                  case "26":
                     Dat = "Episode";
                     break;
                  case "27":
                     Dat = "Visit";
                     break;
                  case "34":
                     Dat = "Month";
                     break;
                  case "35":
                     Dat = "Weeks";
                     break;
               }
               // The "for" clause appears only for a recognised duration code, but the row still
               // advances by 5 whenever subvalue 6 is filled.
               if (!String.IsNullOrEmpty(Dat))
               {
                  oPrinter.DrawString("for", LabelFont, PaintBrush, 75, mImageHeight);
                  oPrinter.DrawString(HSDLine.SubValue(1, xh00, 6).StringValue + " " + Dat, DataFont, Brushes.Black, 90, mImageHeight);
               }
               mImageHeight += 5;
            }
            else if (!String.IsNullOrEmpty((string)HSDLine.SubValue(1,xh00,2)) || !String.IsNullOrEmpty(HSDLine.SubValue(1, xh00, 4).StringValue))
            {
               // With no duration, the row still advances when a visit count or period count was
               // drawn. An entry with none of these adds no row here.
               mImageHeight += 5;
            }
            // The pattern code is looked up in the PatternCode dictionary. The time code maps to a
            // shift or part of day, and an unlisted time code prints blank.
            if (!String.IsNullOrEmpty(HSDLine.SubValue(1, xh00, 7).StringValue))
            {
               oPrinter.DrawString("Pattern: ", LabelFont, PaintBrush, 8, mImageHeight);
               oPrinter.DrawString("Time: ", LabelFont, PaintBrush, 166, mImageHeight);
               oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(Dictionaries.PatternCode, HSDLine.SubValue(1, xh00, 7).StringValue),
                  DataFont, Brushes.Black, 20, mImageHeight);
               string Dat = "";
               switch (HSDLine.SubValue(1, xh00, 8).StringValue)
               {
                  case "A":
                     Dat = "1st Shift";
                     break;
                  case "B":
                     Dat = "2nd Shift";
                     break;
                  case "C":
                     Dat = "3rd Shift";
                     break;
                  case "D":
                     Dat = "A.M.";
                     break;
                  case "E":
                     Dat = "P.M.";
                     break;
                  case "F":
                     Dat = "As Directed";
                     break;
                  case "G":
                     Dat = "Any Shift";
                     break;
                  case "Y":
                     Dat = "None";
                     break;
               }

               oPrinter.DrawString(Dat, DataFont, Brushes.Black, 176, mImageHeight);
               mImageHeight += 5;
            }
            // The box spans x 5 to 200. An entry with no visits, duration or pattern gets a box of
            // zero height.
            oPrinter.DrawRectangle(DrawPen,5, startY, 195, mImageHeight-startY);
            _startHeaderPosition = xh00 + 1;
         }
         return true;
      }

      /// <summary>
      /// Draws per-line entries from field 341 for lines _startPosition through addIform.LineCount.
      /// Returns false when CheckForNewPage reports true, either for the header (25) or for a line
      /// (15).
      /// </summary>
      protected override Boolean PaintLines()
      {
         DynamicArray HSDLine = new DynamicArray();
         HSDLine.Field(1).StringValue = Claim.Field(341).StringValue;

         if (String.IsNullOrEmpty(HSDLine.Field(1).StringValue))
         {
            return true;
         }
         if (CheckForNewPage(25))
         {
            return false;
         }
         // The gap is added only when the claim-level section has not printed its header.
         if (mImageHeight > 10 && !HeaderPrinted)
            mImageHeight += 10;
         // The line-level heading is drawn on every call that passes the space check, including a
         // call that resumes partway through the lines.
         oPrinter.DrawString("Line Level - Services Delivery:", HeaderFont, Brushes.Black, 18, mImageHeight);
         mImageHeight += 5;
         for (Int32 iLine = _startPosition; iLine <= addIform.LineCount; iLine++)
         {
            // startY is taken before the space check. The boxes and the "Line n" label are placed
            // from it.
            Int32 startY = mImageHeight;
            if (CheckForNewPage(15))
            {
               return false;
            }
            // Each value under a line is one entry whose first text is a qualifier. Only "VS"
            // entries print the visits row, while the pattern row depends only on text 7 being
            // filled.
            for (Int32 iField = 1; iField <= HSDLine.Value(1, iLine).count; iField++)
            {
               if (HSDLine.TextValue(1, iLine, iField, 1).StringValue == "VS")
               {
                  oPrinter.DrawString("Visits per every", LabelFont, PaintBrush, 27, mImageHeight);
                  oPrinter.DrawString(HSDLine.TextValue(1, iLine, iField, 2).StringValue, DataFont, Brushes.Black, 21, mImageHeight);
                  string Dat = "";
                  switch (HSDLine.TextValue(1, iLine, iField, 3).StringValue)
                  {
                     case "DA":
                        Dat = "Days";
                        break;
                     case "MO":
                        Dat = "Months";
                        break;
                     case "Q1":
                        Dat = "Quarter";
                        break;
                     case "WK":
                        Dat = "Week";
                        break;
                  }

                  // Unlike the claim-level row, the period count and word are joined by a single
                  // space and drawn at x 52, after the label.
                  oPrinter.DrawString(HSDLine.TextValue(1, iLine, iField, 4).StringValue +
                                      " " + Dat, DataFont, Brushes.Black, 52, mImageHeight);
                  Dat = "";
                  switch (HSDLine.TextValue(1, iLine, iField, 5).StringValue)
                  {
                     case "6":
                        Dat = "Hours";
                        break;
                     case "7":
                        Dat = "Days";
                        break;
                     case "21":
                        Dat = "Years ";
                        break;
                     case "26":
                        Dat = "Episode";
                        break;
                     case "27":
                        Dat = "Visit";
                        break;
                     case "34":
                        Dat = "Month";
                        break;
                     case "35":
                        Dat = "Weeks";
                        break;
                  }
                  if (!String.IsNullOrEmpty(Dat))
                  {
                     oPrinter.DrawString("for", LabelFont, PaintBrush, 90, mImageHeight);
                     oPrinter.DrawString(HSDLine.TextValue(1, iLine, iField, 6).StringValue + " " + Dat, DataFont, 
                        Brushes.Black, 105, mImageHeight);
                  }
                  mImageHeight += 5;
               }
               if (!String.IsNullOrEmpty(HSDLine.TextValue(1, iLine, iField, 7).StringValue))
               {
                  oPrinter.DrawString("Pattern: ", LabelFont, PaintBrush, 21, mImageHeight);
                  oPrinter.DrawString("Time: ", LabelFont, PaintBrush, 166, mImageHeight);
                  oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(Dictionaries.PatternCode, 
                     HSDLine.TextValue(1, iLine, iField, 7).StringValue),DataFont, Brushes.Black, 33, mImageHeight);
                  string Dat = "";
                  switch (HSDLine.TextValue(1, iLine, iField, 8).StringValue)
                  {
                     case "A":
                        Dat = "1st Shift";
                        break;
                     case "B":
                        Dat = "2nd Shift";
                        break;
                     case "C":
                        Dat = "3rd Shift";
                        break;
                     case "D":
                        Dat = "A.M.";
                        break;
                     case "E":
                        Dat = "P.M.";
                        break;
                     case "F":
                        Dat = "As Directed";
                        break;
                     case "G":
                        Dat = "Any Shift";
                        break;
                     case "Y":
                        Dat = "None";
                        break;
                  }

                  oPrinter.DrawString(Dat, DataFont, Brushes.Black, 176, mImageHeight);
                  mImageHeight += 5;
               }
               // Drawn after each entry from the same startY, so each later rectangle covers the
               // earlier ones and the last one encloses every entry of the line.
               oPrinter.DrawRectangle(DrawPen, 20, startY, 180, mImageHeight - startY);
            }
            // The label box and the "Line n" text at startY are drawn only for lines with at least
            // one entry.
            if (HSDLine.Value(1, iLine).count > 0)
            {
               oPrinter.DrawRectangle(DrawPen, 5, startY, 15, mImageHeight - startY);
               oPrinter.DrawString("Line " + iLine, LabelFont, PaintBrush, 8, startY);
            }
            // Advanced for every line, including lines with no entries, because the only false
            // return for a line happens before anything of it is drawn.
            _startPosition = iLine + 1;
         }
         return true;
      }
   }
}

/*
 * Lays out claim status forms (request, response or claim acknowledgment) on a page through
 * oPrinter, for both the System.Drawing print events and the PdfSharp path, which subclasses
 * implement. Callers load either one record with SetRecord or a set of records keyed by id with
 * SetRecordSet. Subclasses then draw top-down with PaintHeader, PaintIndex, PaintClaimStatus and
 * the label/text helpers, each of which writes at and advances the shared vertical cursor
 * _segmentHeight. CheckForNewPage tells the caller when the next segment would pass the 270-unit
 * limit.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using DynamicArrayNamespace;
using HIPAAUtilities;
using HIPAAUtilities.Print;
using PdfSharp.Drawing;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Drawing.Processing;
using SixLabors.ImageSharp.PixelFormats;
using Color = System.Drawing.Color;
using Pen = SixLabors.ImageSharp.Drawing.Processing.Pen;
using Point = System.Drawing.Point;
using Rectangle = System.Drawing.Rectangle;
using RectangleF = SixLabors.ImageSharp.RectangleF;
using SizeF = System.Drawing.SizeF;

namespace HIPAAPrinter.kernelCS
{
    public abstract class PrintFormCS : PrintForms, IPrintForm
    {
        #region Global component

        /// <summary>
        /// Record set keyed by id; SetRecord sets it to null, and SetRecordSet disposes and clears
        /// _record, so after either call only one of the two is held.
        /// </summary>
        protected Dictionary<long, string> _records;
        protected DynamicArray _record;
        /// <summary>
        /// When true, PaintHeader and PaintIndex draw nothing, though PaintHeader still moves the
        /// cursor back to 10.
        /// </summary>
        private bool mClaimsNewPage;
        public abstract DynamicArray CurrentRecord { get; }
      
        #endregion
        #region Printing using Drawing
        public abstract void BeginPrint(object sender, PrintEventArgs e);
      
        public abstract void EndPrint(object sender, PrintEventArgs e);
        public abstract void PrintPage(object sender, PrintPageEventArgs e);
        #endregion
        #region Printing using PdfSharp
        public abstract void BeginPrint();
        public abstract bool PrintPage();
        public abstract void EndPrint();
        public abstract void SetGraphics(Graphics gr);
        public abstract void SetGraphics(XGraphics gr);
        #endregion
        #region Control printing

        public int ServiseLines { get; set; }
        /// <summary>
        /// Page units: rows advance by 5, and CheckForNewPage breaks past 270.
        /// </summary>
        protected float _segmentHeight; // Vertical position on the page
        /// <summary>
        /// Starts at 1 and SetRecordSet puts it back to 1; PaintIndex prints it after the document
        /// type.
        /// </summary>
        protected long _currentId = 1;
        protected int _currentPosition = 1;

        #endregion
        #region Constructor

        /// <summary>
        /// printColor, CharWidth and DrawPenWidth go to the base class; the fonts are stored in
        /// inherited fields used by the draw methods below.
        /// </summary>
        protected PrintFormCS(string shortFileName, HIPAAPrinter.kernel837.PrintColor printColor,
                              SixLabors.Fonts.Font headerFont, SixLabors.Fonts.Font labelFont,
                              SixLabors.Fonts.Font dataFont, SixLabors.Fonts.Font Arial16Font, float CharWidth = 1.68f, float DrawPenWidth = 2.0f)
            : base(printColor, CharWidth, DrawPenWidth)
        {
            _shortFileName = shortFileName;
            _headerFont = headerFont;
            _labelFont = labelFont;
            _dataFont = dataFont;
            _Arial16Font = Arial16Font;
        }
        #endregion
        #region Entrance
        /// <summary>
        /// Method SetRecord assigns record to the class global variable
        /// </summary>
        /// <param name="record"></param>
        /// <param name="currentID"></param>
        public void SetRecord(DynamicArray record, long currentID)
        {
            _record = record;
            _currentId = currentID;
            // Switches to single-record mode by dropping any record set.
            _records = null;
        }

        /// <summary>
        /// Method SetRecordSet assigns the record set to the class local variable
        /// </summary>
        /// <param name="records"></param>
        public void SetRecordSet(Dictionary<long, string> records)
        {
            _records = records;
            _currentId = 1;
            // The single record is disposed before it is dropped, so a record passed to SetRecord
            // must not be used after a later SetRecordSet.
            if (_record != null)
            {
                _record.Dispose();
                _record = null;
            }
        }
        #endregion

        protected void Initialize()
        {
            // Initialize
            oPrinter.AddToX = 0;
        }

        protected void ResetVariables()
        {
            _currentPosition = 1;
        }
        /// <summary>
        /// To make sure that the segment fits on one page
        /// </summary>
        /// <param name="segmentLength"></param>
        /// <returns></returns>
        protected bool CheckForNewPage(int segmentLength)
        {
            // Example: cursor 250 and segment 25 gives 275 > 270, so the cursor resets to 10 and
            // true is returned. The reset happens here, so after a true result the caller must
            // start a new page before drawing.
            if (_segmentHeight + segmentLength > 270)
            {
                // new page is needed - will be decided outside of this method
                _segmentHeight = 10;
                return true;
            }
            return false;
        }

        #region Draw a string

        protected void DrawLabel(string text, float xPos)
        {
            // Labels use PaintBrush and data uses BlackBrush; both draw on the current cursor row
            // without advancing it.
            oPrinter.DrawString(text, _labelFont, PaintBrush, xPos, _segmentHeight);
        }

        protected void DrawText(string text, float xPos)
        {
            oPrinter.DrawString(text, _dataFont, BlackBrush, xPos, _segmentHeight);
        }
        #endregion

        #region Paint header/ID starting a new page
        /// <summary>
        /// Method PaintHeader draws header on a new page
        /// </summary>
        /// <param name="currentItem"></param>
        /// <param name="shortFileName"></param>
        protected void PaintHeader(DynamicArray currentItem, string shortFileName, bool isResponse, bool isCA)
        {
            // Any exception is swallowed, which leaves a partly drawn header and the cursor
            // wherever drawing stopped.
            try
            {
                // Set before the mClaimsNewPage check, so a skipped header still puts the cursor
                // at the top of the page.
                _segmentHeight = 10;

                if (mClaimsNewPage)
                {
                    return;
                }

                string documentType = isCA ? "Claim Acknowledgment" : isResponse ? "Response" : "Request";
                // The longer "Claim Acknowledgment" title starts further left (45 instead of 65).
                int offset = isCA ? 45 : 65;
                oPrinter.DrawString($"Claim Status {documentType} Information", _Arial16Font, PaintBrush, offset, 6);
                // Rule from x 8 to 208, the same span as the box drawn at x 8 with width 200.
                oPrinter.DrawLine(new Pen(new SixLabors.ImageSharp.Color(new Argb32(Color.Black.R, Color.Black.G, Color.Black.B, Color.Black.A)), 1), 8, 15, 208, 15);
                _segmentHeight = 18;
                // The filename row is optional and pushes every later row down by 5.
                if (shortFileName != "")
                {
                    oPrinter.DrawString("Filename:", _labelFont, PaintBrush, 10, _segmentHeight);
                    oPrinter.DrawString(shortFileName, _dataFont, BlackBrush, 40, _segmentHeight);
                    _segmentHeight += 5;
                }
                oPrinter.DrawString("Trading Partner ID:", _labelFont, PaintBrush, 10, _segmentHeight);
                oPrinter.DrawString(currentItem.Field(2).StringValue, _dataFont, BlackBrush, 40, _segmentHeight);
                oPrinter.DrawString("Document Date:", _labelFont, PaintBrush, 110, _segmentHeight);
                // Date and time come from fields 7 and 8, converted with the D4/ and MT codes.
                oPrinter.DrawString($"{currentItem.Oconv("D4/", [7])} {currentItem.Oconv("MT", [8])}", _dataFont, BlackBrush, 142, _segmentHeight);

                _segmentHeight += 5;

                oPrinter.DrawString("Transaction ID:", _labelFont, PaintBrush, 10, _segmentHeight);
                oPrinter.DrawString(currentItem.Field(12).StringValue, _dataFont, BlackBrush, 40, _segmentHeight);

                _segmentHeight += 5;
                // The box runs from y 5 to the cursor. Example with a filename: 18 → 23 → 28 → 33,
                // so the height is 28 and the bottom edge is at 33.
                oPrinter.DrawRectangle(DrawPen, 8, 5, 200, _segmentHeight - 5);

                // Leaves a 3-unit gap below the box.
                _segmentHeight += 3;
            }
            catch (Exception)
            {
                // Nothing to do here
            }
        }

        protected void PaintIndex(bool isResponse, bool isCA)
        {
            if (mClaimsNewPage)
            {
                return;
            }

            // Acknowledgment bars span 20–75 and 138–193 around text at x 80. Other forms use bars
            // 15–80 and 135–200 around text centred in the 85–125 box.
            if (isCA)
            {
                // Paint bold bars on both sides of position
                BoldLine(20, 55);
                BoldLine(138, 55);
                // Position in the center of the page
                oPrinter.DrawString($"Claim Acknowledgment   {_currentId}", _headerFont, BlackBrush, 80, _segmentHeight);
            }
            else
            {
                // Paint bold bars on both sides of position
                BoldLine(15, 65);
                BoldLine(135, 65);
                // Position in the center of the page
                string docType = isResponse ? "Response " : "Request ";
                StringFormat centre = new() { Alignment = StringAlignment.Center };
                RectangleF rectF1 = new(85, _segmentHeight, 40, 7);
                oPrinter.DrawString(docType + _currentId, _headerFont, BlackBrush, rectF1, centre);
            }
            // One index row is 7 units high.
            _segmentHeight += 7;
        }

        private void BoldLine(int start, int length)
        {
            // The bar is 1.5 thick and sits 1.5 below the cursor, roughly mid-row.
            oPrinter.FillRectangle(BlackBrush, start, _segmentHeight + 1.5f, length, 1.5f);
        }
      
        /// <summary>
        /// Method DrawGreyRectangle draws a grey rectangle to separate a new header
        /// </summary>
        /// <param name="yStart"></param>
        /// <param name="height"></param>
        protected void DrawGreyRectangle(float yStart, float height)
        {
            // Fill first, then outline, so the border stays visible over the grey.
            oPrinter.FillRectangle(LightGrayBrush, 8, yStart, 200, height);
            oPrinter.DrawRectangle(DrawPen, 8, yStart, 200, height);
        }
        #endregion

        #region Paint claim status common fragments

        protected void PaintClaimStatus(string claimCategory, string claimStatus, string entity)
        {
            // Returns without moving the cursor, so nothing is drawn and no space is used.
            if (claimCategory == "" && claimStatus == "")
            {
                return;
            }
            _segmentHeight += 5;
            oPrinter.DrawString("a. Claims Category:", _labelFont, PaintBrush, 10, _segmentHeight);

            string s = DictionaryCS.GetStatusCategory(claimCategory);
            // Lookup results of one character or less are skipped. For the category, only the
            // first "-"-delimited part of the result is printed.
            if (s.Length > 1)
            {
                oPrinter.DrawString(Unidata.Field(s, "-", 1), _dataFont, BlackBrush, 39, _segmentHeight);
            }
            _segmentHeight += 5;
            oPrinter.DrawString("b. Claims Status:", _labelFont, PaintBrush, 10, _segmentHeight);
            s = DictionaryCS.GetClaimStatusCode(claimStatus);
            if (s.Length > 1)
            {
                oPrinter.DrawString(s, _dataFont, BlackBrush, 39, _segmentHeight);
            }
            
            if (entity != "")
            {
                // The entity row is only 3 below the status row, and the cursor is not advanced
                // after it.
                _segmentHeight += 3;
                oPrinter.DrawString("Entity", _labelFont, PaintBrush, 14, _segmentHeight);
                oPrinter.DrawString(DictionaryCS.GetEntityCode(entity), _dataFont, BlackBrush, 39, _segmentHeight);
            }
        }
        /// <summary>
        /// Method DefineRefPosition calculates reference position from the Ref value
        /// </summary>
        /// <param name="typeRef"></param>
        /// <param name="pos"></param>
        /// <param name="minpos"></param>
        /// <returns></returns>
        protected float DefineRefPosition(string typeRef, float pos, float minpos)
        {
            if (string.IsNullOrEmpty(typeRef))
            {
                return pos;
            }

            // Width per character is 1.9, or 1.6 past 20 characters. Example: length 10 gives pos
            // + 19 and length 30 gives pos + 48. Length 50 would give pos + 80, which is also the
            // cap; the result is never below minpos.
            float newPos = (typeRef.Length > 20) ? pos + typeRef.Length * 1.6f : pos + typeRef.Length * 1.9f;

            if (newPos > pos + 80)
            {
                newPos = pos + 80;
            }
            return newPos < minpos ? minpos : newPos;
        }
        #endregion

        #region Events
        public event EventHandler<RecordPrintedEventArgs> RecordIsPrinted;
        #endregion
    }
}

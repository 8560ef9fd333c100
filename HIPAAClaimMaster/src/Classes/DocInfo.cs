/*
 * Draws a fixed-layout summary of one EDI interchange's ISA, GS, ST, SE, GE and BHT segments
 * through the inherited oPrinter. The constructor builds the fonts and stores one array of element
 * strings per segment; PaintForm then calls one print method per segment. Each method writes a
 * bold section title and labelled lines at hard-coded coordinates, reading elements by fixed
 * index. The arrays are only read, so PaintForm can be called again on the same object.
 */
using System;
using System.Drawing;
using HIPAAUtilities;

namespace HIPAAClaimMaster.Classes
{
    /// <summary>
    /// A printable form built on PrintForms, whose base constructor receives the Graphics surface,
    /// the registry wrapper and the log instance.
    /// </summary>
    class DocInfo: PrintForms
    {
        #region Data Declarations...
        private Font   _headerFont;
        private Font   _textFont;
        #endregion

        /// <summary>
        /// Creates both fonts; every print method uses them, so the constructor runs this before
        /// anything can draw.
        /// </summary>
        private void Initialize()
        {
            _headerFont = new Font("Arial", 14, FontStyle.Bold);
            _textFont   = new Font("Arial", 11, FontStyle.Regular);
        }
        /// <summary>
        /// Left x for every detail line; section titles are drawn slightly left of it, at x 23.
        /// </summary>
        const int posX = 30;
        #region variables...
        /// <summary>
        /// Element arrays indexed by position; index 0 is never read. Minimum lengths are ISA 16,
        /// GS 9, ST 3, SE 3, GE 3 and BHT 7; a shorter array throws IndexOutOfRangeException, and a
        /// null one throws NullReferenceException when its block prints.
        /// </summary>
        private readonly string[] IsaArray;
        private readonly string[] GsArray;
        private readonly string[] StArray;
        private readonly string[] SeArray;
        private readonly string[] GeArray;
        private readonly string[] BhtArray;
        #endregion
        #region Function : DocInfo ()
        /// <summary>
        /// constructor of the class : 
        /// </summary>
        public DocInfo(Graphics gr, string[] isaArray, string[] gsArray, string[] stArray, string[] seArray, string[] geArray, string[] bhtArray)
            : base(gr, RegistryWrapper.GetRegistryWrapper(), Log.GetLog())
        {
            Initialize();
            IsaArray       = isaArray;
            BhtArray       = bhtArray;
            GeArray        = geArray;
            SeArray        = seArray;
            StArray        = stArray;
            GsArray        = gsArray;
        }
        #endregion
        /// <summary>
        /// Every block uses absolute y values, so this order only sets drawing order, not layout;
        /// an exception in one block stops all the blocks after it.
        /// </summary>
        public void PaintForm()
        {
            PrintControlHeaderInfo(); PrintGroupHeaderInfo(); PrintTransactionHeaderInfo();
            PrintTransactionTrailerInfo(); PrintGroupTrailerInfo();
            PrintBhtInfo();
        }
        private void PrintControlHeaderInfo()
        {
            //draw document title
            oPrinter.DrawString("EDI Document Info", _headerFont, Brushes.Black, 70, 20);

            //draw control Header info
            oPrinter.DrawString("Control Header:", _headerFont, Brushes.Black, 23, 30);

            // Detail rows start at y 40 and step by 7, so row n sits at 40 + n*7; the last row (n
            // = 7) lands at 89, above the group title at 100.
            oPrinter.DrawString("Authorization:  -->Qualifier: " + IsaArray[1] + " -->Info: " + IsaArray[2], 
                _textFont, Brushes.Black, posX, 40);

            oPrinter.DrawString("Security:  -->Qualifier: " +IsaArray[3] + " -->Info: " + IsaArray[4], 
                _textFont, Brushes.Black, posX, 40+(7));

            oPrinter.DrawString("Sender ID:  -->Qualifier: " + IsaArray[5] + " -->Submitter ID: " + IsaArray[6], 
                _textFont, Brushes.Black, posX, 40 + (2 * 7));

            oPrinter.DrawString("Receiver ID:  -->Qualifier: " + IsaArray[7] + " -->Carrier ID: " + IsaArray[8], 
                _textFont, Brushes.Black, posX, 40 + (3 * 7));

            // Only the date goes through StringFunc.DateFormat with "D6"; the time element is
            // printed as stored.
            oPrinter.DrawString("Creation:  -->Date: " + StringFunc.DateFormat(IsaArray[9], "D6") + " -->Time: " + IsaArray[10], 
                _textFont, Brushes.Black, posX, 40 + (4 * 7));

            oPrinter.DrawString("Standards:   -->ID: " + IsaArray[11] + " -->Version: " + IsaArray[12], 
                _textFont, Brushes.Black, posX, 40 + (5 * 7));

            oPrinter.DrawString("Control Number: " + IsaArray[13], 
                _textFont, Brushes.Black, posX, 40 + (6 * 7));

            oPrinter.DrawString("Acknowledge Request: " + IsaArray[14] + "   Test/Production: " + IsaArray[15], 
                _textFont, Brushes.Black, posX, 40 + (7 * 7));
        }//end PrintControlHeaderInfo.
        private void PrintGroupHeaderInfo()
        {
            oPrinter.DrawString("Group Header:", _headerFont, Brushes.Black, 23, 100);

            // Group rows start at 110 and step by 7, ending at 145, before the transaction title
            // at 155.
            oPrinter.DrawString("Document Identifier Code: " + GsArray[1],
                _textFont, Brushes.Black, posX, 110);

            oPrinter.DrawString("Submitter ID: " + GsArray[2],
                _textFont, Brushes.Black, posX, 110 +  (1 * 7));

            oPrinter.DrawString("Carrier ID: " + GsArray[3],
                _textFont, Brushes.Black, posX, 110 + (2 * 7));

            oPrinter.DrawString("Creation:  -->Date: " + StringFunc.DateFormat(GsArray[4], "D6") + " -->Time: " + GsArray[5],
                _textFont, Brushes.Black, posX, 110 +  (3 * 7));

            oPrinter.DrawString("Control Number: " + GsArray[6] + " Responsible Agency: " + GsArray[7],
                _textFont, Brushes.Black, posX, 110 +  (4 * 7));

            oPrinter.DrawString("ANSI Version Code: " + GsArray[8],
                _textFont, Brushes.Black, posX, 110 + (5 * 7));
        }//end PrintGroupHeaderInfo
        private void PrintTransactionHeaderInfo()
        {
            oPrinter.DrawString("Transaction Header:", _headerFont, Brushes.Black, 23, 155);

            // This row uses a step of 10 (y 165) and the next uses 2*7 (y 169), so the two rows
            // are only 4 apart.
            oPrinter.DrawString("Transaction Set Identifier: " + StArray[1],
                _textFont, Brushes.Black, posX, 155 + (1 * 10));

            oPrinter.DrawString("Transaction Set Control Number: " + StArray[2],
                _textFont, Brushes.Black, posX, 155 + (2 * 7));
        }
        private void PrintTransactionTrailerInfo()
        {
            oPrinter.DrawString("Transaction Trailer:", _headerFont, Brushes.Black, 23, 180);

            // Same spacing as the transaction header: rows at y 190 and 194 under the title at
            // 180.
            oPrinter.DrawString("Number of Segments: " + SeArray[1],
                _textFont, Brushes.Black, posX, 180 + (1 * 10));

            oPrinter.DrawString("Transaction Set Control Number: " + SeArray[2],
                _textFont, Brushes.Black, posX, 180 + (2 * 7));
        }
        private void PrintGroupTrailerInfo()
        {
            oPrinter.DrawString("Group Trailer:", _headerFont, Brushes.Black, 23, 210);

            // Rows fall at y 220 and 224 under the title at 210.
            oPrinter.DrawString("Number of Transaction Sets: " + GeArray[1],
                _textFont, Brushes.Black, posX, 210 + (1 * 10));

            oPrinter.DrawString("Group Control Number: " + GeArray[2],
                _textFont, Brushes.Black, posX, 210 + (2 * 7));
        }
        private void PrintBhtInfo()
        {
            // Placed at y 297, well below the group trailer; its rows step by 4, at 307, 311 and
            // 315.
            oPrinter.DrawString("Beginning Segment:", _headerFont, Brushes.Black, 23, 297);

            // Printing starts at element 2; element 1 of the BHT array is not shown.
            oPrinter.DrawString("Transaction Purpose Code: " + BhtArray[2] + " --> Reference Number: " + BhtArray[3],
                _textFont, Brushes.Black, posX, 307);

            oPrinter.DrawString("Creation:  -->Date: " + StringFunc.DateFormat(BhtArray[4], "D6") + " -->Time: " + BhtArray[5],
                _textFont, Brushes.Black, posX, 307 + 4);

            oPrinter.DrawString("Transaction Type:  -->: " + BhtArray[6],
                _textFont, Brushes.Black, posX, 307 + 8);
        }
    }
}

/*
 * Shows an 837 claim in a modal print-preview dialog. Print builds a PrintDocument for the claim,
 * plus optional ones for the additional-info and COB forms. All of them share the base printer and
 * page settings and are handed to the preview form. StopFlag, set by Stop and cleared by
 * Initialize, lets a caller cancel: a set flag skips the dialog, and a visible one is closed.
 */
using DynamicArrayNamespace;
using HIPAAClaimMasterBase.Models;
using HIPAAUtilities;
using System.Drawing.Printing;

namespace HIPAAClaimMaster.Classes
{
    public class PrintScreen837 : PrintPrntOrPreview837
    {
        /// <summary>
        /// Created once and reused for every claim; Print fills it and then reads ShowNextClaim
        /// after it closes.
        /// </summary>
        public FrmPrintPreview PrintPreview;

        public PrintScreen837() : base()
        {
            PrintPreview = new FrmPrintPreview();
        }

        public override bool Initialize()
        {
            PrintPreview.ShowOnlyForm = false;
            StopFlag = false;
            return true;
        }

        public override bool Print(DynamicArray itemClaim, HIPPAForms frmToPrint, COBform cobForm,AddIform addiForm)
        {
            // Once Stop has run, Print returns true at once without building documents or showing
            // the dialog.
            if (StopFlag)
            {
                return true;
            }

            //Check If Printer Margins is Set to Open
            bool bOriginMargins = DefaultPageSettings.Margins.Bottom != 0 ||
                DefaultPageSettings.Margins.Top != 0 ||
                DefaultPageSettings.Margins.Left != 0 || DefaultPageSettings.Margins.Right != 0;//Open Margins

            // Four margins of exactly 100 (hundredths of an inch) count as unset. Example:
            // 100/100/100/100 zeroes the margins and draws from the page corner, while 25/0/0/0
            // keeps the margins and sets the origin at them.
            bool bOriginMarginsSet = (DefaultPageSettings.Margins.Bottom == 100 &&
                DefaultPageSettings.Margins.Top == 100 &&
                DefaultPageSettings.Margins.Left == 100 && DefaultPageSettings.Margins.Right == 100);

            if (bOriginMarginsSet)
                bOriginMargins = false;

            if (!bOriginMargins)
                DefaultPageSettings.Margins =
              new System.Drawing.Printing.Margins(0, 0, 0, 0);


            _itemClaim = itemClaim;
            _frmToPrint = frmToPrint;

            _frmAddI = addiForm;
            _frmCob = cobForm;

            _claimDoc = new PrintDocument();
            _claimDoc.BeginPrint += new PrintEventHandler(ClaimDoc_BeginPrint);

            _claimDoc.PrintPage += ClaimDoc_PrintPage;
            _claimDoc.EndPrint += ClaimDoc_EndPrint;
            // The documents share the same settings objects, so the margin change above applies to
            // each of them.
            _claimDoc.PrinterSettings = DefaultPrinterSettings;
            _claimDoc.DefaultPageSettings = DefaultPageSettings;
            _claimDoc.OriginAtMargins = bOriginMargins;

            PrintPreview.ClaimDoc = _claimDoc;

            // The preview offers the additional-info document only when a form was passed; the COB
            // document is handled the same way below.
            if (_frmAddI != null)
            {
                _AddIDoc = new PrintDocument();
                _AddIDoc.PrintPage += AddIDoc_PrintPage;
                _AddIDoc.BeginPrint += new PrintEventHandler(_AddIDoc_BeginPrint);
                _AddIDoc.EndPrint += new PrintEventHandler(_AddIDoc_EndPrint);
                _AddIDoc.PrinterSettings = DefaultPrinterSettings;
                _AddIDoc.DefaultPageSettings = DefaultPageSettings;
                _AddIDoc.OriginAtMargins = bOriginMargins;
                PrintPreview.AddIDoc = _AddIDoc;
                PrintPreview.ShowAddI = true;
            }
            else
                PrintPreview.ShowAddI = false;

            if (_frmCob != null)
            {
                _COBDoc = new PrintDocument();
                _COBDoc.PrintPage += COBDoc_PrintPage;
                _COBDoc.PrinterSettings = DefaultPrinterSettings;
                _COBDoc.DefaultPageSettings = DefaultPageSettings;
                _COBDoc.OriginAtMargins = bOriginMargins;
                PrintPreview.COBDoc = _COBDoc;
                PrintPreview.ShowCOB = true;
            }
            else
                PrintPreview.ShowCOB = false;
            
            PrintPreview.ShowOnlyForm = false;
            PrintPreview.Document = _claimDoc;

            // Checked again so that a Stop set after the first check still skips the dialog.
            if (StopFlag)
            {
                return true;
            }
            ApiUtil.SetForegroundWindow(PrintPreview.Handle);
            PrintPreview.ShowDialog();
            // Form references are cleared once the modal dialog has closed.
            _frmToPrint = null;
             _frmCob = null;
            _frmAddI = null;
            return PrintPreview.ShowNextClaim;
        }

        public override void Stop()
        {
            StopFlag = true;

            // Closing the dialog ends ShowDialog in Print, which then returns ShowNextClaim.
            if (PrintPreview.Visible)
                PrintPreview.Close();
        }
    }
}

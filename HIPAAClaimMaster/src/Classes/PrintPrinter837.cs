/*
 * Sends each claim to a physical printer as up to three System.Drawing.Printing jobs: the main
 * claim form, then the additional-information form and the COB form when they are given. Each job
 * is a PrintDocument wired to the base class's page and begin/end handlers, which read the claim
 * and forms from the shared fields set in Print. PrintDocument.Print raises those events before it
 * returns, so each job finishes with the fields before the next starts. Initialize must run first
 * because it creates the print controller that every job uses.
 */
using System;
using DynamicArrayNamespace;
using HIPAAUtilities;
using System.Drawing.Printing;

namespace HIPAAClaimMaster.Classes
{
	/// <summary>
	/// Class for printing documents on printer
	/// </summary>
	internal class PrintPrinter837: PrintPrntOrPreview837
	{
		/// <summary>
		/// StandardPrintController sends output to the printer without the status dialog that a
		/// PrintDocument shows by default; one instance is shared by all jobs.
		/// </summary>
		private PrintController _standardPrintController;

		public PrintPrinter837():base()
    {}

	  public PrintPrinter837(String printerName):
      base(printerName)
    {
    }

		/// <summary>
		/// Printing initialization
		/// </summary>
		/// <returns></returns>
		public override bool Initialize()
		{
			// Resetting the counter and the stop flag keeps counts and stop requests from an
			// earlier run from carrying over.
			NumberOfClaims = 0;
			_standardPrintController = new StandardPrintController();
			StopFlag = false;
			return true;
		}

		public override bool Print(DynamicArray itemClaim, HIPPAForms frmToPrint, COBform cobForm, AddIform addiForm)
		{
			// Claim number 0 names the jobs "Claim0", "Claim0_AddI" and "Claim0_COB".
			return Print(itemClaim, 0, frmToPrint, cobForm, addiForm);
		}

		public	bool Print(DynamicArray itemClaim, long claimNumber, 
            HIPPAForms frmToPrint, COBform cobForm, AddIform addiForm)
		{
			try
			{
				if (StopFlag)
					return true;
				_itemClaim = itemClaim;
				_frmToPrint = frmToPrint;
        _frmAddI = addiForm;
        _frmCob = cobForm;

				// create interface for printing CMS1500 Document
				_claimDoc = new System.Drawing.Printing.PrintDocument();
        _claimDoc.BeginPrint +=new PrintEventHandler(ClaimDoc_BeginPrint);
        _claimDoc.PrintPage += new PrintPageEventHandler(ClaimDoc_PrintPage);	
				_claimDoc.EndPrint += new PrintEventHandler(ClaimDoc_EndPrint);
				_claimDoc.PrinterSettings = DefaultPrinterSettings;
				_claimDoc.DefaultPageSettings = DefaultPageSettings;
				_claimDoc.PrintController = _standardPrintController;
				// The number only shapes job names: 42 gives "Claim42", and the add-on jobs append
				// "_AddI" or "_COB".
				_claimDoc.DocumentName = "Claim" + claimNumber;
        if (StopFlag)
          return true;
				// Print the document
				_claimDoc.Print();

        // additional page
        if (_frmAddI != null)
        {
          _AddIDoc = new PrintDocument();
          _AddIDoc.PrintPage += AddIDoc_PrintPage;
          _AddIDoc.BeginPrint += _AddIDoc_BeginPrint;
          _AddIDoc.EndPrint += _AddIDoc_EndPrint;
          _AddIDoc.PrinterSettings = DefaultPrinterSettings;
          _AddIDoc.DefaultPageSettings = DefaultPageSettings;
          _AddIDoc.PrintController = _standardPrintController;
          _AddIDoc.DocumentName = "Claim" + claimNumber + "_AddI";
          if (StopFlag)
            return true;
          // Print the document
          _AddIDoc.Print();
        }

        // COB form
        if (_frmCob != null)
        {
          // The COB job wires only PrintPage, so no prepare or end step runs for the COB form.
          _COBDoc = new PrintDocument();
          _COBDoc.PrintPage += COBDoc_PrintPage;
          _COBDoc.PrinterSettings = DefaultPrinterSettings;
          _COBDoc.DefaultPageSettings = DefaultPageSettings;
          _COBDoc.PrintController = _standardPrintController;
          _COBDoc.DocumentName = "Claim" + claimNumber + "_COB";
          if (StopFlag)
            return true;
          // Print the document
          _COBDoc.Print();
        }
      }
			catch (Exception ex)
			{
				// Any exception from any of the jobs ends the claim with false and skips the
				// count.
				Log.GetLog().ErrorMessage(ex);
				return false;
			}
			NumberOfClaims++;
			return true;
		}

    /// <summary>
    /// End printing
    /// </summary>
    public override void Finish()
    {
      // The base clears the three document references before the total is logged.
      base.Finish();
			string msg = NumberOfClaims == 1 ? "\t" + NumberOfClaims + " claim was printed." : "\t" + NumberOfClaims + " claims were printed.";
			Log.GetLog().LogEvent(msg);
		}
	}
}

/*
 * Previews one of three print documents (claim, COB, additional information) in a preview control
 * and sends them to the printer. Assigning Document attaches the preview controller and three
 * page-count handlers: BeginPrint resets _pages, PrintPage counts each rendered page, and EndPrint
 * shows "1 / n". Later page moves refresh that label through StartPageChanged and TextPages.
 * Printing swaps in the standard controller, forces Letter portrait, then restores the preview
 * controller. Callers set the documents and flags before ShowDialog and read ShowNextClaim after
 * it closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using HIPAAClaimMaster.Classes;
using HIPAABase;

namespace HIPAAClaimMaster
{
	public partial class FrmPrintPreview : Form
	{
		/// <summary>
		/// Load falls back to this document when Document is unset, and Print uses it unless it is
		/// null.
		/// </summary>
		public System.Drawing.Printing.PrintDocument ClaimDoc;
		public System.Drawing.Printing.PrintDocument COBDoc;
		public System.Drawing.Printing.PrintDocument AddIDoc;
		private  bool _showNextClaim;
		private  bool _showOnlyForm;
		private bool pShowCOB;
		private bool pShowAddI;
		private  FormTypes _currentFormType;
		/// <summary>
		/// Number of pages counted during the last preview rendering; it bounds the arrow buttons
		/// and the "i / n" label.
		/// </summary>
		private  int _pages;
		/// <summary>
		/// Reattached after every print so the next preview renders to screen again.
		/// </summary>
		private readonly System.Drawing.Printing.PreviewPrintController previewController;
		private readonly System.Drawing.Printing.StandardPrintController printController;

		public bool ShowCOB
		{
			get
			{
				return pShowCOB;
			}
			set
			{
				pShowCOB = value;
			}
		}
		public bool ShowAddI
		{
			get
			{
				return pShowAddI;
			}
			set
			{
				pShowAddI = value;
			}
		}
		/// <summary>
		/// Set true only by the Next Claim button; Load and Close reset it to false.
		/// </summary>
		public bool ShowNextClaim
		{
			get { return _showNextClaim; }
		}

		public bool ShowButtonNext { get; set; }

        public System.Drawing.Printing.PrintDocument Document
        {
            get { return cntrlPrintPreview.Document; }
			// Adds the handlers on every assignment, so callers must detach them first or each
			// page would be counted twice.
			set
			{
				value.PrintController = previewController;
				value.BeginPrint += Value_BeginPrint;
				value.PrintPage += Value_PrintPage;
				value.EndPrint += Value_EndPrint;
				cntrlPrintPreview.Document = value;
				// Mono's preview control draws a new document only after InvalidatePreview.
				cntrlPrintPreview.InvalidatePreview();
				cntrlPrintPreview.StartPage = 0;
			}
        }

        /// <summary>
        /// StartPage was reset to 0 by the setter, so the label always starts at page 1; for 3
        /// pages it reads "1 / 3" with only the right arrow enabled.
        /// </summary>
        void Value_EndPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
		{
			SuspendLayout();

			tslPages.Text = "1 / " + _pages;
			toolStrip1.ResumeLayout(false);
			toolStrip1.PerformLayout();

            if (_pages == 1)
            {
                tsbToLeft.Enabled = false;
                tsbToRight.Enabled = false;
            }
            else
            {
                tsbToLeft.Enabled = false;
                tsbToRight.Enabled = true;
            }
			ResumeLayout(false);
            PerformLayout();

		}

		void Value_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			_pages++;
		}

		void Value_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
		{
			_pages = 0;
		}

		public bool ShowOnlyForm
		{
			get { return _showOnlyForm; }
			set { _showOnlyForm = value; }
		}

        #region constructor/dispos
        
        public FrmPrintPreview()
		{
			
			InitializeComponent();
			ResizeForm();
			
            _showNextClaim = false;
			_showOnlyForm = false;
			_pages = 0;
            previewController = new System.Drawing.Printing.PreviewPrintController();
            printController = new System.Drawing.Printing.StandardPrintController();
            ShowButtonNext = true;
		}

		#endregion constructor/dispos

		#region Public & Private
		public DialogResult ShowDialog(IWin32Window owner, FormTypes formType)
		{
			_currentFormType = formType;
			return ShowDialog(owner);
		}
		/// <summary>
		/// Uses the full working-area height at a fixed width of 900; for a height of 1040, the
		/// client area is 1002 and the preview is 975.
		/// </summary>
		private void ResizeForm()
		{
			SuspendLayout();

			int i = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height;
			Size = new Size(900, i);
			ClientSize = new Size(884, i - 38);
			cntrlPrintPreview.Size = new Size(884, i - 65);

			toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();

            ResumeLayout(false);
            PerformLayout();
		}
		#endregion Public & Private

		#region Events/Handles
		/// <summary>
		/// Detaching before the Document setter re-adds the handlers keeps exactly one set per
		/// document.
		/// </summary>
		private void BtnClaim_Click(object sender, EventArgs args)
		{
			ClaimDoc.BeginPrint -= Value_BeginPrint;
			ClaimDoc.PrintPage -= Value_PrintPage;
			ClaimDoc.EndPrint -= Value_EndPrint;
			Document = ClaimDoc;
			tsbClaim.Enabled = false;
			if (!_showOnlyForm)
			{
				tsbCOB.Enabled = pShowCOB;
				tsbAddI.Enabled = pShowAddI;
			}
		}

		private void BtnCOB_Click(object sender, EventArgs args)
		{
			COBDoc.BeginPrint -= Value_BeginPrint;
			COBDoc.PrintPage -= Value_PrintPage;
			COBDoc.EndPrint -= Value_EndPrint;
			Document = COBDoc;
			tsbClaim.Enabled = true;
			tsbAddI.Enabled = pShowAddI;
			tsbCOB.Enabled = false;
		}

		private void BtnAddI_Click(object sender, EventArgs args)
		{
			AddIDoc.BeginPrint -= Value_BeginPrint;
			AddIDoc.PrintPage -= Value_PrintPage;
			AddIDoc.EndPrint -= Value_EndPrint;
			Document = AddIDoc;
			tsbClaim.Enabled = true;
			tsbAddI.Enabled = false;
			tsbCOB.Enabled = pShowCOB;
		}

		public void BtnNext_Click(object sender, EventArgs args)
		{
			_showNextClaim = true;
			Close();
		}

		private void TsbClose_Click(object sender, EventArgs e)
		{
			_showNextClaim = false;
			Close();
		}

		/// <summary>
		/// When ClaimDoc is null, only the current Document is printed. Otherwise the claim prints
		/// first, then, unless ShowOnlyForm is set, AddI and then COB, each only when its flag and
		/// its registry value are both true.
		/// </summary>
		private void TsbPrint_Click(object sender, EventArgs e)
		{
			try
			{
				RegistryWrapper reg = RegistryWrapper.GetRegistryWrapper();
				reg["OutputMode"] = "Printer";
                if (ClaimDoc == null && Document != null)
				{
					Document.PrintController = printController;
					// Removing before adding keeps repeated prints from stacking the page-settings
					// handler.
					Document.QueryPageSettings -= Doc_pageSettings;
  					Document.QueryPageSettings += Doc_pageSettings;
					Document.Print();
					Document.PrintController = previewController; //restore it - because of the second preview after clicking print button
					return;
				}

				ClaimDoc.PrintController = printController;
                ClaimDoc.QueryPageSettings -= Doc_pageSettings;
				ClaimDoc.QueryPageSettings += Doc_pageSettings;
				ClaimDoc.Print();
				ClaimDoc.PrintController = previewController;   //restore it - because of the second preview after clicking print button

				if (_showOnlyForm) return;

				// Print AddInfo Form if it exists.
				if (reg["Addi"] != null && pShowAddI && Convert.ToBoolean(reg["Addi"]))
				{
					AddIDoc.PrintController = printController;
					
					AddIDoc.Print();
					
					AddIDoc.PrintController = previewController;
				}

				// Print COB Form if it exists
				if (reg["COB"] != null && pShowCOB && Convert.ToBoolean(reg["COB"]))
				{
					COBDoc.PrintController = printController;
					
					COBDoc.Print();
					
					COBDoc.PrintController = previewController;
				}

				reg["OutputMode"] = "Screen";
			}
			catch (Exception err)
			{
				// Any exception is logged rather than shown, and the documents after the failing
				// one are not printed.
				string sMsg = "Error while trying to print document." + Environment.NewLine + 
					err.Message;
				Log.GetLog().ErrorMessage(sMsg, err.GetType().ToString());
			}
		}

		/// <summary>
		/// PaperSize uses hundredths of an inch, so 850 x 1100 is 8.5 x 11 inches; only the claim
		/// or current document gets this handler.
		/// </summary>
		private void Doc_pageSettings(object sender, System.Drawing.Printing.QueryPageSettingsEventArgs e)
		{
			e.PageSettings.Landscape = false;
            e.PageSettings.PaperSize = new System.Drawing.Printing.PaperSize("Letter", 850, 1100);
		}

		private void FrmPrintPreview_Load(object sender, EventArgs e)
		{
			RegistryWrapper reg = RegistryWrapper.GetRegistryWrapper();
			reg["OutputMode"] = "Screen";
			tsbToRight.Text = Convert.ToChar(8594).ToString();
			tsbToLeft.Text = Convert.ToChar(8592).ToString();
			if (Document == null)
			{
				Document = ClaimDoc;
			}
			tsSeparator1.Visible = !_showOnlyForm;
			tsSeparator2.Visible = !_showOnlyForm;
			tsSeparator3.Visible = !_showOnlyForm;
			tsbClaim.Visible = !_showOnlyForm;
			tsbAddI.Visible = !_showOnlyForm;
			tsbCOB.Visible = !_showOnlyForm;
			// Next stays hidden whenever ShowOnlyForm is set, and a caller's false is kept as is.
			if (ShowButtonNext)
				ShowButtonNext = !_showOnlyForm;

			tsbNext.Visible = ShowButtonNext;
			_showNextClaim = false;
			if (!_showOnlyForm)
			{
				tsbCOB.Enabled = pShowCOB;
				tsbAddI.Enabled = pShowAddI;
				tsbClaim.Enabled = false;
			}
			tslPages.Text = "";
		}

		/// <summary>
		/// StartPage is zero-based, so with StartPage 1 of 3 pages the label reads "2 / 3" and both
		/// arrows are enabled.
		/// </summary>
		private void TextPages()
		{
			int i = cntrlPrintPreview.StartPage + 1;

			SuspendLayout();
			
            tslPages.Text = i.ToString() + " / " + _pages.ToString();
			tsbToRight.Enabled = (i != _pages);
			tsbToLeft.Enabled = (i > 1);
			toolStrip1.ResumeLayout(false);
			toolStrip1.PerformLayout();

			ResumeLayout(false);
			PerformLayout();
		}

		private void TsbRight_Click(object sender, EventArgs e)
		{
			// Keeps StartPage within 0 to _pages - 1; each change raises StartPageChanged, which
			// refreshes the label.
			if (cntrlPrintPreview.StartPage < _pages - 1)
				cntrlPrintPreview.StartPage++;
		}

		private void TsbLeft_Click(object sender, EventArgs e)
		{
			if (cntrlPrintPreview.StartPage > 0)
				cntrlPrintPreview.StartPage--;
		}

		#endregion Events/Handles

		#region Help

		/// <summary>
		/// Falls back to the general parsing page for form types other than BlankForm and DocInfo.
		/// </summary>
		private void FrmPrintPreview_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			string helpFile = "parsinganddisplayingforms.htm";
			switch (_currentFormType)
			{
				case FormTypes.BlankForm:
					helpFile = "blankforms.htm";
					break;
				case FormTypes.DocInfo:
					helpFile = "documentinfo.htm";
					break;
				default:
					break;
			}
			HelpBase.ShowHelp(this, helpFile);
		}

		private void CntrlPrintPreview_StartPageChanged(object sender, EventArgs e)
		{
			TextPages();
		}

		#endregion Help

	}
}

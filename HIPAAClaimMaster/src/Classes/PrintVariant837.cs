/*
 * Abstract base for printing 837 claims: subclasses implement Initialize, Print and Finish, and
 * call the protected PrintPageInForm overloads to render one page of the main form, the
 * additional-information form or the COB form. Each overload returns true while more pages remain,
 * after advancing the form's PageNumber. On the last page it resets PageNumber to 1 and returns
 * false, so a caller can loop until false. Calling Stop makes every overload return false without
 * printing.
 */
using System;
using System.Windows.Forms;

using CALMEZOLib;

using DynamicArrayNamespace;
using HipaaCustomControls;

namespace HIPAAClaimMaster.Classes
{
    public abstract class PrintVariant837
    {
        protected DynamicArray _itemClaim;
        protected string _outputDir;
        protected string _shortFileName;
        protected HIPPAForms _frmToPrint;
        protected COBform _frmCob;
        protected AddIform _frmAddI;

        protected int NumberOfClaims;
        protected bool StopFlag;

        public abstract bool Initialize();
        public abstract bool Print(DynamicArray itemClaim, HIPPAForms frmToPrint,
            COBform cobForm, AddIform addiForm);
        public abstract void Finish();

        public string ShortFileName
        {
            set { _shortFileName = value; }
        }

        public virtual void Stop()
        {
            StopFlag = true;
        }

        protected bool PrintPageInForm(HIPPAForms frmToPrint)
        {
            // This runs before the null check, so a stopped printer returns false even when the
            // form is null.
            if (StopFlag) { return false; }
            if (frmToPrint == null) { throw new ApplicationException("formToPrint can't be null"); }

            frmToPrint.PaintForm();
            frmToPrint.WriteHeader(_itemClaim);

            // Page rows run from low to high, capped at the service-line count: PageNumber 2 with
            // 6 lines per page gives rows 7 to 12, and with 9 service lines only rows 7 to 9 are
            // extracted.
            int high = frmToPrint.PageNumber * frmToPrint.LinesPerPage;
            int low = high - _frmToPrint.LinesPerPage + 1;
            int detailLines = Math.Min(high, _frmToPrint.ServiseLines);
            for (int i = low; i <= detailLines; i++)
            {
                frmToPrint.ExtractDetail(_itemClaim, i);
            }

            if (frmToPrint.PageNumber < frmToPrint.MaxPage)
            {
                frmToPrint.PageNumber++;
                return true;
            }

            frmToPrint.PageNumber = 1;
            return false;
        }

        protected bool PrintPageInForm(AddIform frmAddI)
        {
            if (StopFlag) { return false; }
            if (frmAddI == null) { throw new ApplicationException("frmAddI can't be null"); }

            // A false result from PrintForm is read as more pages to come, and true as the form
            // being finished.
            if ( !frmAddI.PrintForm() )
            {
                frmAddI.PageNumber ++;
                return true;
            }

            frmAddI.PageNumber = 1;
            return false;
        }

        protected bool PrintPageInForm(COBform frmCob)
        {
            if (StopFlag) { return false; }
            if (frmCob == null) { throw new ApplicationException("frmCob can't be null"); }

            if (!frmCob.PrintForm(_itemClaim))
            {
                frmCob.PageNumber++;
                // The vertical position is reset to 10 so the next COB page starts drawing from
                // that point.
                frmCob.currentPositionY = 10;
                return true;
            }

            frmCob.PageNumber = 1;
            return false;
        }
    }
}

using System;
using System.Windows.Forms;
using HIPAAUtilities;

namespace HIPAABase.License
{
    /// <summary>
    /// Shows the licence at the start of the window and reports the validation after a
    /// command-line job; a revoked key stops the running jobs.
    /// </summary>
    public partial class ProgramLicenseChecker
    {
        private readonly ProgramLicense _license;
        private readonly bool _isCommandLine;
        private readonly LogUtil _log;
        private readonly Action _stop;

        public Form MainForm { get; set; }

        public ProgramLicenseChecker(ProgramLicense license, bool isCommandLine, LogUtil log, Action stop)
        {
            _license = license;
            _isCommandLine = isCommandLine;
            _log = log;
            _stop = stop;
        }

        /// <summary>True when the program must not start: the licence dialog was shown and the key is still not valid.</summary>
        public bool ShowLicenseOnStartIfNeeded()
        {
            if (_license.IsValid)
                return false;
            using (var frm = new FrmProgramLicense(_license))
                frm.ShowDialog(MainForm);
            return !_license.IsValid;
        }

        public void CheckLicenseValidationResultsForCommandLine()
        {
            if (!_isCommandLine)
                return;
            if (_license.MainKeyIsRevoked) {
                _log.ErrorMessage("License key is revoked.");
                _stop();
            }
        }
    }
}

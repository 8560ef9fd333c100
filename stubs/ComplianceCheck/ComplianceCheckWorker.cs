// Part of the compliance-validator stand-in: checks the run's file, or every file of its folder,
// on a worker thread.
using System;
using System.IO;

namespace EDI_Exchange.Classes
{
    public class ComplianceCheckWorker
    {
        private readonly ComplianceCheck _check;
        private readonly string _path;
        private readonly string _fileName;
        private readonly bool _useDirectory;

        public ComplianceCheckWorker(ComplianceCheck check, string path, string fileName, bool useDirectory)
        {
            _check = check;
            _path = path;
            _fileName = fileName;
            _useDirectory = useDirectory;
        }

        public event EventHandler FileIsChecked;
        public event EventHandler CheckIsFinished;

        public void ComplianceCheckProcess()
        {
            var files = _useDirectory ? Directory.GetFiles(_path) : new[] { _fileName };
            foreach (var file in files)
            {
                if (ComplianceCheck.StopProcess)
                    break;
                _check.ProcessFile(file);
                FileIsChecked?.Invoke(this, EventArgs.Empty);
            }
            CheckIsFinished?.Invoke(this, EventArgs.Empty);
        }
    }
}

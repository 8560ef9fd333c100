using System;
using System.IO;
using System.Windows.Forms;
using HIPAABase.Messages;

namespace HIPAABase
{
    /// <summary>
    /// Opens topics of the program's help file (a program sets _helpPath, e.g. Help\X.chm beside
    /// the program). Where no help viewer or file is there, a message says so.
    /// </summary>
    public partial class HelpBase
    {
        protected static string _helpPath = "";

        public static string HelpPath => _helpPath;

        public static void ShowHelp(IWin32Window owner, string topic)
        {
            if (string.IsNullOrEmpty(_helpPath) || !File.Exists(_helpPath))
            {
                HIPAAMessageBox.ShowInformation("The help file is not installed." +
                    (string.IsNullOrEmpty(topic) ? "" : Environment.NewLine + "Topic: " + topic), "Help");
                return;
            }
            try
            {
                Help.ShowHelp(owner as Control, _helpPath, HelpNavigator.Topic, topic);
            }
            catch (Exception ex)
            {
                HIPAAMessageBox.ShowInformation("The help can't be shown here: " + ex.Message, "Help");
            }
        }
    }
}

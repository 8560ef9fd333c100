/*
 * Reads one named table from the XML file at DictionariesUtil.filePath and offers its first-column
 * values as autocomplete suggestions on one textbox. On validation, Enter or double-click, the
 * text of the textbox's Tag is passed to the callback. The constructor runs GetData before
 * SourceForTextBox, so the suggestions are built from the freshly loaded table. XMLPath is set by
 * its initializer before the constructor body runs.
 */
using HIPAAUtilities;
using System;
using System.Data;
using System.Windows.Forms;

namespace HIPAAClaimEntry.Classes
{
    public class XMLAutocompleteHelper
    {
        private readonly TextBox _txtID;

        private readonly Action<string> _callBackFunction;
        public string XMLPath = DictionariesUtil.filePath;
        public string _SelectTable { get; set; }
        public DataTable sourceTable = null;

        public XMLAutocompleteHelper(TextBox txtID, Action<string> callBackFunction,string selectTable)
        {
            _callBackFunction = callBackFunction;
            _txtID = txtID;
            _SelectTable = selectTable;
            GetData();
            SourceForTextBox();
            _txtID.Validated += TxtID_Validated;
            _txtID.KeyDown += _txtID_KeyDown;
            _txtID.MouseDoubleClick  += _txtID_MouseDoubleClick;
        }

        /// <summary>
        /// When sourceTable is null, the textbox's autocomplete settings are left untouched.
        /// </summary>
        public void SourceForTextBox()
        {
            AutoCompleteStringCollection source = new AutoCompleteStringCollection();
            if (sourceTable != null)
            {
                foreach (DataRow row in sourceTable.Rows)
                {
                    string key = row[0].ToString();
                    source.Add(key);
                }
                _txtID.AutoCompleteCustomSource = source;
                _txtID.AutoCompleteSource = AutoCompleteSource.CustomSource;
                _txtID.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            }

        }

        /// <summary>
        /// Tag must be non-null whenever these events fire, since ToString is called on it without
        /// a check.
        /// </summary>
        private void TxtID_Validated(object sender, EventArgs e)
        {
            _callBackFunction(_txtID.Tag.ToString());
        }

        private void _txtID_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            _callBackFunction(_txtID.Tag.ToString());
        }

        private void _txtID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                _callBackFunction(_txtID.Tag.ToString());
            }
        }

        /// <summary>
        /// Any read error is ignored and leaves sourceTable as it was. A missing table name makes
        /// the DataSet indexer return null.
        /// </summary>
        public void GetData()
        {
            try
            {
                DataSet ds = new DataSet();
                ds.ReadXml(XMLPath);
                 sourceTable = ds.Tables[_SelectTable];
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Disposes and clears the table. The class does not implement IDisposable, so this only
        /// runs when a caller invokes it directly.
        /// </summary>
        public void Dispose()
        {
            sourceTable?.Dispose();
            sourceTable = null;
        }
    }
}

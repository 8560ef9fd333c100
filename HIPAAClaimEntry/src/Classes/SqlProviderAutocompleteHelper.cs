/*
 * Connects an ID textbox and a name textbox to a provider lookup. SetEntities creates the
 * SqlProvider and turns on autocomplete for both boxes, so Provider stays null until it is called.
 * Enter, double-click or validation on either box runs the supplied action, unless
 * SqlEntities.CheckNameOrID returns true for that box and its remembered text. Each box keeps its
 * own remembered text. Dispose releases only the provider, and the event handlers stay attached.
 */
using HIPAAUtilities;
using HIPAAUtilities.Database;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using HIPAABase.Messages;

namespace HIPAAClaimEntry.Classes
{
    internal class SqlProviderAutocompleteHelper : IDisposable
    {
        private readonly TextBox _txtID;
        private readonly TextBox _txtLastName;
        private readonly Action _findProvider;

        public SqlProvider Provider { get; private set; }

        public SqlProviderAutocompleteHelper(TextBox txtID, TextBox txtName, Action findProvider)
        {
            _findProvider = findProvider;
            _txtLastName = txtName;
            _txtID = txtID;
            _txtLastName.Validated += TxtLastName_Validated;
            _txtLastName.KeyDown += _txtLastName_KeyDown;
            _txtLastName.MouseDoubleClick += TxtLastName_MouseDoubleClick;
            _txtID.Validated += TxtID_Validated;
            _txtID.KeyDown += _txtID_KeyDown;
            _txtID.MouseDoubleClick += _txtID_MouseDoubleClick;
        }

        /// <summary>
        /// Replaces Provider with one bound to db and passes the two flags to its Autocomplete for
        /// both boxes, using SuggestAppend mode.
        /// </summary>
        public void SetEntities(DatabaseUtil db, bool useAutoIDs, bool useAutoNames)
        {
            Provider = new SqlProvider(db);
            Provider.Autocomplete(_txtID, _txtLastName, useAutoIDs, useAutoNames, AutoCompleteMode.SuggestAppend);
        }


        private void TxtLastName_Validated(object sender, EventArgs e)
        {
            GetProviderByName();
        }

        private void TxtLastName_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            GetProviderByName();
        }

        /// <summary>
        /// KeyData equals Keys.Return only when no modifier key is held, so Shift+Enter and
        /// Ctrl+Enter do not trigger a lookup.
        /// </summary>
        private void _txtLastName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                GetProviderByName();
            }
        }

        private void TxtID_Validated(object sender, EventArgs e)
        {
            GetProviderByID();
        }

        private void _txtID_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            GetProviderByID();
        }

        private void _txtID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                GetProviderByID();
            }
        }


        /// <summary>
        /// Both start empty and are passed by reference to CheckNameOrID, one per box, so each box
        /// is checked against its own earlier value.
        /// </summary>
        private string _lastID = "";
        private string _lastName = "";


        /// <summary>
        /// Errors from the check or from the action are shown in a message box under a
        /// name-specific title instead of propagating to the event source.
        /// </summary>
        private void GetProviderByName()
        {
            try
            {
                if (SqlEntities.CheckNameOrID(ref _lastName, _txtLastName))
                {
                    return;
                }

                _findProvider();
            }
            catch (Exception ex)
            {
                HIPAAMessageBox.ShowError(ex.Message, "Fill Provider Form using Name");
            }
        }

        private void GetProviderByID()
        {
            try
            {
                if (SqlEntities.CheckNameOrID(ref _lastID, _txtID))
                {
                    return;
                }

                _findProvider();
            }
            catch (Exception ex)
            {
                HIPAAMessageBox.ShowError(ex.Message, "Fill Provider Form using ID");
            }
        }

        public void Dispose()
        {
            Provider?.Dispose();
            Provider = null;
        }
    }
}

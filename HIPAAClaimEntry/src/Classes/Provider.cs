/*
 * Reads and writes one provider's entries in a claim's DynamicArray and moves them to and from
 * WinForms controls. The constructor finds the provider's slot by looking up its entity code among
 * the values of attribute 220. Every Load and Save method then addresses attributes 220 to 229 at
 * that same slot. Most loaders do nothing while the slot is -1, and SaveNM1, SaveN3 and SaveN4
 * append a new slot on the first write. SaveNM1 sets ProviderSaved, which SaveEntity needs along
 * with IsDirty before handing the slot to SqlProvider. Static helpers set up qualifier combos,
 * validate ID entries and pick specialty codes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DynamicArrayNamespace;
using HIPAAUtilities;

namespace HIPAAClaimEntry.Classes
{
    class Provider
    {
        /// <summary>
        /// Set true by the full SaveNM1 overload and reset by SaveEntity after the provider is
        /// written; SaveEntity does nothing while it is false.
        /// </summary>
        public bool ProviderSaved { get; set; }

        /// <summary>
        /// 1-based position of this provider among the values of attribute 220, or -1 when the
        /// claim holds none of the allowed entity codes yet.
        /// </summary>
        private int _posInClaim;
        /// <summary>
        /// Array that the Load methods and Clear read from; the Save methods write to
        /// ClaimEntry.ItemClaim, and the constructor that takes only entity codes makes both the
        /// same array.
        /// </summary>
        public DynamicArray ItemClaim { get; set; }
        /// <summary>
        /// Code written by the short SaveNM1 overload: the first allowed code found in the claim,
        /// or entityCodes[0] when none is found.
        /// </summary>
        private readonly string _entityCode;
        /// <summary>
        /// Supplied by SetREF; LoadREF and SaveREF use it directly, so SetREF must run before them,
        /// while EnableRef returns early when it is null.
        /// </summary>
        private HIPAAEntryUtils.CntrlRefGrid _refGrid;
        public string[] AllowedEntityCodes { get; private set; }
        /// <summary>
        /// Set by callers when the provider is edited; SaveEntity requires it and clears it after a
        /// save.
        /// </summary>
        public bool IsDirty { get; set; }

        public int ProvPos { get { return _posInClaim; } }
        /// <summary>
        /// Codes are tried in the order given, and the first one Locate finds fixes both the slot
        /// and _entityCode; with codes ("X", "Y") and a claim holding only Y, the slot is Y's
        /// position and _entityCode is "Y".
        /// </summary>
        public Provider(DynamicArray itemClaim, params string[] entityCodes)
        {
            AllowedEntityCodes = entityCodes;
            // An empty list leaves nothing to search for or to default to, so it is rejected.
            if (entityCodes.Length == 0)
                throw new ArgumentException("Parameter must contain at least 1 code", "entityCodes");

            ItemClaim = itemClaim;

            var found = false;
            foreach (var entityCode in entityCodes)
            {
                if (ItemClaim.Value(220, 1).Locate(entityCode, out _posInClaim, "AL"))
                {
                    _entityCode = entityCode;
                    found = true;
                    break;
                }
            }
            // With no match the slot stays -1, so the loaders return early and the next save
            // appends a new slot under the first code.
            if (!found)
            {
                _posInClaim = -1;
                _entityCode = entityCodes[0];
            }
        }

        /// <summary>
        /// Uses the claim currently held by ClaimEntry, the same array that the Save methods write
        /// to.
        /// </summary>
        public Provider(params string[] entityCodes) : this(ClaimEntry.ItemClaim, entityCodes)
        { }

        /// <summary>
        /// Runs the same search as the constructor but only reports whether any code is present;
        /// the found position is discarded.
        /// </summary>
        public static bool Exists(DynamicArray itemClaim, params string[] entityCodes)
        {
            foreach (var entityCode in entityCodes)
            {
                if (itemClaim.Value(220, 1).Locate(entityCode, out var provPos, "AL"))
                    return true;
            }
            return false;
        }

        internal void Clear()
        {
            // Nothing is stored while the slot is -1, so there is nothing to blank.
            if (_posInClaim == -1) return;
            for (var index = 220; index <= 229; index++)
            {
                ItemClaim.SubValue(index, 1, _posInClaim).StringValue = "";
            }
        }

        /// <summary>
        /// In 5010 GetIDQualValues returns one qualifier, so the combo and its labels are hidden,
        /// the selection is cleared and the ID is labelled NPI; with several qualifiers they are
        /// shown and the label is generic.
        /// </summary>
        public static void SetIDQual(Label lblIDQual, Label lblID, ComboBox cmbIDQualifier, Label lblStar = null)
        {
            cmbIDQualifier.Items.Clear();
            cmbIDQualifier.Items.AddRange(GetIDQualValues());
            if (cmbIDQualifier.Items.Count == 1)
            {
                cmbIDQualifier.Visible = false;
                cmbIDQualifier.SelectedIndex = -1;
                lblIDQual.Visible = false;
                if(lblStar != null) lblStar.Visible = false;
                lblID.Text = "NPI:";
            }
            else
            {
                cmbIDQualifier.Visible = true;
                lblIDQual.Visible = true;
                if (lblStar != null) lblStar.Visible = true;
                lblID.Text = "Provider ID:";
            }
        }

        /// <summary>
        /// 5010 claims allow only the XX qualifier, and other claims are offered three with XX
        /// last; a new array is built on each call.
        /// </summary>
        public static string[] GetIDQualValues()
        {
            string[] QualValue = ClaimEntry.ClaimIs5010 ?
                new[] { "XX - National Provider Identifier" } :
                new[] { "24 - Employer's Identification Number", 
                    "34 - Social Security Number", "XX - National Provider Identifier" }; 
            return QualValue;
        }

        /// <summary>
        /// Appends a slot after the last value of attribute 220; with two providers stored, the new
        /// slot is 3. The slot is kept afterwards, so later saves reuse it.
        /// </summary>
        private void FindPositionInClaim()
        {
            if (_posInClaim == -1)
                _posInClaim = ClaimEntry.ItemClaim.Value(220, 1).count + 1;
        }

        /// <summary>
        /// Each control is optional and is filled only when passed. Name parts come from
        /// sub-positions 2, 3, 4 and 6 of attribute 221, and the qualifier and ID come from 7 and
        /// 8, which is the layout SaveNM1 writes.
        /// </summary>
        internal void LoadNM1(ComboBox entityCode = null, TextBox lastName = null, TextBox firstName = null,
            TextBox middleName = null, TextBox suffix = null, ComboBox idQual = null, TextBox idCode = null)
        {
            if (_posInClaim == -1) return;
            if (entityCode != null)
                entityCode.FindIndex(ItemClaim.SubValue(220, 1, _posInClaim).StringValue);
            if (lastName != null)
                lastName.Text = ItemClaim.TextValue(221, 1, _posInClaim, 2).StringValue;
            if (firstName != null)
                firstName.Text = ItemClaim.TextValue(221, 1, _posInClaim, 3).StringValue;
            if (middleName != null)
                middleName.Text = ItemClaim.TextValue(221, 1, _posInClaim, 4).StringValue;
            if (suffix != null)
                suffix.Text = ItemClaim.TextValue(221, 1, _posInClaim, 6).StringValue;
            if (idQual != null)
                idQual.FindIndex(ItemClaim.TextValue(221, 1, _posInClaim, 7).StringValue);
            if (idCode != null)
                idCode.Text = ItemClaim.TextValue(221, 1, _posInClaim, 8).StringValue;
        }

        /// <summary>
        /// Writes under the entity code fixed by the constructor and lets the entity type be
        /// derived from firstName.
        /// </summary>
        internal void SaveNM1(string lastName, string firstName, string middleName,
            string suffix, string idQual, string idCode)
        {
            this.SaveNM1( _entityCode, lastName, firstName, middleName, suffix,
				idQual, idCode);
        }
		
		/// <summary>
		///  this.ProviderSaved is set in this method.
		/// </summary>
        internal void SaveNM1(string entityCode, 
			string lastName, string firstName, string middleName, string suffix, string idQual, string idCode,
			string entityType = null)
        {
            // The slot must exist before any write, so a provider that is absent from the claim
            // gets a new slot here.
            FindPositionInClaim();

            ClaimEntry.ItemClaim.SubValue(220, 1, _posInClaim).StringValue = entityCode;
            // A given entityType wins; otherwise an empty firstName stores "2" and a non-empty one
            // stores "1". For example, ("Clinic", "") gives "2" and ("Smith", "Ann") gives "1".
            ClaimEntry.ItemClaim.TextValue(221, 1, _posInClaim, 1).StringValue = 
                (string.IsNullOrEmpty(entityType) ? (string.IsNullOrEmpty(firstName) ? "2" : "1") : entityType);            
            ClaimEntry.ItemClaim.TextValue(221, 1, _posInClaim, 2).StringValue = lastName;
            ClaimEntry.ItemClaim.TextValue(221, 1, _posInClaim, 3).StringValue = firstName;
            ClaimEntry.ItemClaim.TextValue(221, 1, _posInClaim, 4).StringValue = middleName;
            ClaimEntry.ItemClaim.TextValue(221, 1, _posInClaim, 6).StringValue = suffix;
            ClaimEntry.ItemClaim.TextValue(221, 1, _posInClaim, 7).StringValue = idQual;
            ClaimEntry.ItemClaim.TextValue(221, 1, _posInClaim, 8).StringValue = idCode;

            ProviderSaved = true;
        }

        /// <summary>
        /// Stores a name-only record; the empty strings passed through the full overload give
        /// entity type "2" and empty ID fields.
        /// </summary>
        internal void SaveNM1(string entityCode, string name = "")
        {
            SaveNM1(entityCode, name, "", "", "", "",	"");
        }

        /// <summary>
        /// Returns newline-separated messages, empty when the entries pass, and may change
        /// cmbIDQual.SelectedIndex as a side effect. A 4010 claim with requiredIn4010 set and
        /// nothing entered returns both "required" messages. A 5010 claim with a qualifier, no ID
        /// and saveProviderInDB false only clears the qualifier.
        /// </summary>
        public static string CheckIDandQual(ComboBox cmbIDQual, TextBox txtIDCode, 
            bool saveProviderInDB, string providerName, bool requiredIn4010 = true)
        {
            var error = "";
            if (cmbIDQual.SelectedIndex == -1 && txtIDCode.Text != "")
            {
                if (!ClaimEntry.ClaimIs5010)  //In 5010 you can enter  2010A/B NM1 and PRV07/9
                    error += "If you give an ID for the " + providerName + ", you need to specify the ID Qualifier" +
                             Environment.NewLine;
            }

            if (cmbIDQual.SelectedIndex != -1 && txtIDCode.Text == "")
            {
                //adding ability to change ID qual from XX if you get an ID while printing because it has been loaded
                if (ClaimEntry.ClaimIs5010 && !saveProviderInDB)
                    cmbIDQual.SelectedIndex = -1;
                else if (!ClaimEntry.ClaimIs5010)
                    error += "If you give an ID Qualifier for the " + providerName + ", you need to specify the ID" +
                             Environment.NewLine;
            }

            if (ClaimEntry.ClaimIs5010)
            {
                // Substring(0, 2) reads the code from display text such as "XX - ...", so every
                // list item needs at least two characters.
                if (cmbIDQual.SelectedIndex != -1 && cmbIDQual.Text.Substring(0, 2) != "XX")
                    error += "The ID Qualifier must be XX in 5010" + Environment.NewLine;
            }

            if(!ClaimEntry.ClaimIs5010 && requiredIn4010)
            {
                if (cmbIDQual.SelectedIndex == -1)
                    error += "The ID Qualifier is required" + Environment.NewLine;
                if (txtIDCode.Text == "")
                    error += "The Provider's ID is required" + Environment.NewLine;
            }
            else if (saveProviderInDB)
            {
                // When saving to the database, an ID without a qualifier gets the first list item,
                // which in 5010 is XX.
                if (cmbIDQual.SelectedIndex == -1 && txtIDCode.Text != "")
                    cmbIDQual.SelectedIndex = 0;
                if (txtIDCode.Text == "")
                    error += "The Provider's ID is required" + Environment.NewLine;
            }

            // The length check runs only once both values are present, after any selection changes
            // made above.
            if (cmbIDQual.SelectedIndex > -1 && txtIDCode.Text.Length > 0)
            {
                error += ClaimEntryUtils.CheckIDLenth(cmbIDQual, txtIDCode);
            }

            return (error);
        }

        /// <summary>
        /// Reads the address lines from sub-positions 1 and 2 of attribute 222.
        /// </summary>
        internal void LoadN3(TextBox address1, 	TextBox address2)
        {
            if (_posInClaim == -1)
                return;
            if (address1 != null)
                address1.Text = ItemClaim.TextValue(222, 1, _posInClaim, 1).StringValue;
            if (address2 != null)
                address2.Text = ItemClaim.TextValue(222, 1, _posInClaim, 2).StringValue;
        }

        /// <summary>
        /// Overwrites sub-positions 1 and 2 only; the other sub-positions of attribute 222 keep
        /// their values.
        /// </summary>
        internal void SaveN3(string address1, string address2)
        {
            FindPositionInClaim();

            ClaimEntry.ItemClaim.TextValue(222, 1, _posInClaim, 1).StringValue = address1;
            ClaimEntry.ItemClaim.TextValue(222, 1, _posInClaim, 2).StringValue = address2;
        }

        /// <summary>
        /// city, state and zip must be passed; country and subdivision are read from sub-positions
        /// 4 and 7 of attribute 223 only when their controls are given.
        /// </summary>
        internal void LoadN4(TextBox city, ComboBox state, TextBox zip,
            TextBox country = null, TextBox subdivision = null)
        {
            if (_posInClaim == -1)
                return;
            city.Text = ItemClaim.TextValue(223, 1, _posInClaim, 1).StringValue;
            state.FindIndex(ItemClaim.TextValue(223, 1, _posInClaim, 2)
                .StringValue);
            zip.Text = ItemClaim.TextValue(223, 1, _posInClaim, 3).StringValue;
            if (country != null)
                country.Text = ItemClaim.TextValue(223, 1, _posInClaim, 4)
                    .StringValue;
            if (subdivision != null)
                subdivision.Text = ItemClaim.TextValue(223, 1, _posInClaim, 7)
                    .StringValue;
        }

        internal void SaveN4(string city, string state, string zip, string country = "", string subdivision = "")
        {
            FindPositionInClaim();
            // Blanks the whole entry first, so a country or subdivision from an earlier save does
            // not remain when this call omits it.
            ClaimEntry.ItemClaim.SubValue(223, 1, _posInClaim).StringValue = "";
            ClaimEntry.ItemClaim.TextValue(223, 1, _posInClaim, 1).StringValue = city;
            ClaimEntry.ItemClaim.TextValue(223, 1, _posInClaim, 2).StringValue = state;
            ClaimEntry.ItemClaim.TextValue(223, 1, _posInClaim, 3).StringValue = zip;
            if (country != "")
                ClaimEntry.ItemClaim.TextValue(223, 1, _posInClaim, 4).StringValue =
                    country;
            // The subdivision is stored only for 5010 claims, and only when it is non-empty.
            if (ClaimEntry.ClaimIs5010)
            {
                if (subdivision != "")
                    ClaimEntry.ItemClaim.TextValue(223, 1, _posInClaim, 7).StringValue =
                        subdivision;
            }
        }

        /// <summary>
        /// The phone and extension are found by searching the qualifier list in attribute 225 for
        /// "TE" and "EX" and reading the value at the same index in attribute 226. The extension is
        /// looked up only when a phone exists, and txtExtension must then be non-null.
        /// </summary>
        internal void LoadPER(TextBox txtContact, MaskedTextBox txtPhone, TextBox txtExtension)
        {
            if (txtContact == null) throw new ArgumentNullException("txtContact");
            txtContact.Text = ItemClaim.SubValue(229, 1, _posInClaim)
                .StringValue;
            if (txtPhone == null) return;
            if (ItemClaim.SubValue(225, 1, _posInClaim)
                .Locate("TE", out var pos, "AL"))
            {
                txtPhone.Text = ItemClaim.TextValue(226, 1, _posInClaim, pos)
                    .StringValue;
                if (ItemClaim.SubValue(225, 1, _posInClaim).Locate("EX", out pos, "AL"))
                {
                    txtExtension.Text = ItemClaim.TextValue(226, 
                        1, _posInClaim, pos).StringValue;
                }
            }
        }

        /// <summary>
        /// Puts TE and the phone at index 1 and EX and the extension at index 2, the pairing
        /// LoadPER searches for. Blank inputs leave the stored values as they are, and
        /// FindPositionInClaim is not called, so this writes at the slot set by the constructor or
        /// an earlier save.
        /// </summary>
        internal void SavePER(string contact, string phone, string extension)
        {
            if (contact.Trim() != "")
                ClaimEntry.ItemClaim.SubValue(229, 1, _posInClaim).StringValue = contact.Trim();
            if (phone.Trim() != "")
            {
                ClaimEntry.ItemClaim.TextValue(225, 1, _posInClaim, 1).StringValue = "TE";
                ClaimEntry.ItemClaim.TextValue(226, 1, _posInClaim, 1).StringValue = phone.Trim();
            }
			
			//We are saving the extension even when we don't save the phone which should be wrong
            if (extension.Trim() != "")
            {
                ClaimEntry.ItemClaim.TextValue(225, 1, _posInClaim, 2).StringValue = "EX";
                ClaimEntry.ItemClaim.TextValue(226, 1, _posInClaim, 2).StringValue = extension.Trim();
            }
        }

        /// <summary>
        /// The description box is hidden before any early return, so it stays hidden when nothing
        /// loads. The taxonomy code comes from sub-position 3 and the provider code from
        /// sub-position 1 of attribute 224.
        /// </summary>
        internal void LoadPRV(TextBox specialtyId, TextBox specialtyDesc, ComboBox providerCode = null)
        {
            if (specialtyDesc != null)
                specialtyDesc.Visible = false;
            if (_posInClaim == -1)
                return;

            if (specialtyId == null) return;
            specialtyId.Text = ItemClaim.TextValue(224, 1, _posInClaim, 3).StringValue;
            if (specialtyDesc != null)
                FillPRVDesc(specialtyId, specialtyDesc);
            if (providerCode != null)
                providerCode.FindIndex(ItemClaim.TextValue(224, 1, _posInClaim, 1).StringValue);
        }

        /// <summary>
        /// Looks up specialtyId.Text in the ProviderTaxonomy dictionary and writes the result into
        /// specialtyDesc.
        /// </summary>
        internal static void FillPRVDesc(TextBox specialtyId, TextBox specialtyDesc)
        {
            ClaimEntryUtils.FillDescription(specialtyDesc, specialtyId.Text, DictionariesEntry.ProviderTaxonomy);
        }

        /// <summary>
        /// An empty idCode blanks the whole entry. Otherwise sub-positions 1 to 3 get the provider
        /// code, a qualifier ("PXC" in 5010, "ZZ" otherwise) and the code, which is the layout
        /// LoadPRV reads.
        /// </summary>
        internal void SavePRV(string providerCode, string idCode)
        {
            if (idCode != "")
            {
                ClaimEntry.ItemClaim.TextValue(224, 1, _posInClaim, 1).StringValue = providerCode;
                ClaimEntry.ItemClaim.TextValue(224, 1, _posInClaim, 2).StringValue = ClaimEntry.ClaimIs5010 ? "PXC" : "ZZ";
                ClaimEntry.ItemClaim.TextValue(224, 1, _posInClaim, 3).StringValue = idCode;
            }
            else ClaimEntry.ItemClaim.SubValue(224, 1, _posInClaim).StringValue = "";
        }

        /// <summary>
        /// Opens the ProviderTaxonomy picker with the current code preselected. Only an OK result
        /// changes the boxes and shows the description, and any exception is shown through LogEntry
        /// rather than thrown.
        /// </summary>
        internal static void FillSpecialty(TextBox txtSpec, TextBox txtSpecDesc)
        {
            try
            {
                using (var frm = new FrmProviderCodes("ProviderTaxonomy"))
                {
                    if (txtSpec != null && !String.IsNullOrEmpty(txtSpec.Text))
                        frm.SelectedItem = txtSpec.Text;

                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        txtSpec.Text = frm.Code;
                        txtSpecDesc.Visible = true;
                        txtSpecDesc.Text = frm.Description;
                    }
                }
            }
            catch (Exception oEx)
            {
                LogEntry.MessageBoxWithError(oEx);
            }
        }

        /// <summary>
        /// Same picker without a preselection; the chosen code goes into the combo box text.
        /// </summary>
        internal static void FillSpecialty(ComboBox cmbbox, TextBox txtSpecDesc)
        {
            try
            {
                using (FrmProviderCodes objFrm = new FrmProviderCodes("ProviderTaxonomy"))
                {
                    if (objFrm.ShowDialog() == DialogResult.OK)
                    {
                        cmbbox.Text = objFrm.Code;
                        txtSpecDesc.Visible = true;
                        txtSpecDesc.Text = objFrm.Description;
                    }
                }
            }
            catch (Exception oEx)
            {
                LogEntry.MessageBoxWithError(oEx);
            }
        }

        internal static void SetLengthPRV(TextBox txtSpec)
        {
            // 50 characters are allowed in 5010 and 30 otherwise.
            txtSpec.MaxLength = ClaimEntry.ClaimIs5010 ? 50 : 30;
        }

        internal void SetREF(HIPAAEntryUtils.CntrlRefGrid refGrid)
        {
            this._refGrid = refGrid;
        }

        /// <summary>
        /// Rows are paired by index: qualifier x from attribute 227 and ID x from attribute 228,
        /// with the count taken from 227. A claim with no entries leaves the grid untouched.
        /// </summary>
        internal void LoadREF()
        {
            if (_posInClaim == -1) return;
            var quantity = ClaimEntry.ItemClaim.SubValue(227, 1, _posInClaim).count;
            if (quantity == 0)
                return;
            var segment = new List<HIPAAEntryUtils.CntrlRefGrid.RefSegment>();
            for (var x = 1; x <= quantity; x++)
            {
                segment.Add(new HIPAAEntryUtils.CntrlRefGrid.RefSegment(
                    ClaimEntry.ItemClaim.TextValue(227, 1, _posInClaim, x).StringValue,
                    ClaimEntry.ItemClaim.TextValue(228, 1, _posInClaim, x).StringValue, ""));
            }
            this._refGrid.LoadREF(segment);
        }

        internal void SaveREF()
        {
            // Both lists are blanked before the rewrite, so rows deleted in the grid do not
            // survive. Grid row x-1 is written to index x.
            ClaimEntry.ItemClaim.SubValue(227, 1, _posInClaim).StringValue = "";
            ClaimEntry.ItemClaim.SubValue(228, 1, _posInClaim).StringValue = "";
            var segment = this._refGrid.GetREF();
            for (var x = 1; x <= segment.Count; x++)
            {
                var item = segment[x-1];
                ClaimEntry.ItemClaim.TextValue(227, 1, _posInClaim, x).StringValue = item.REF01;
                ClaimEntry.ItemClaim.TextValue(228, 1, _posInClaim, x).StringValue = item.REF02;
            }
        }

        /// <summary>
        /// Does nothing until SetREF supplies a grid. Enabling reloads the rows from the claim,
        /// disabling empties the grid, and Enabled is changed afterwards; errors go to a message
        /// box.
        /// </summary>
        public void EnableRef(bool enable)
        {
            try
            {
                if (_refGrid == null) return;
                if (enable)
                    LoadREF();
                else
                    _refGrid.Clear();
                _refGrid.Enabled = enable;
            }
            catch (Exception oEx)
            {
                LogEntry.MessageBoxWithError(oEx);
            }
        }

        /// <summary>
        /// Persists only when the provider was edited, the SaveProviders setting is on, SaveNM1 has
        /// run since the last save and a SqlProvider is given. Both flags then reset, so a repeat
        /// call does nothing until the next edit and NM1 save.
        /// </summary>
        public void SaveEntity(SqlProvider provider)
        {
            if (!IsDirty) return;
            if (!ClaimEntrySettings.SaveProviders) return;
            if (!ProviderSaved)
                return;

            if (provider == null) return;
            provider.SaveEntity(ClaimEntry.ItemClaim, this.ProvPos);
            this.ProviderSaved = false;
            this.IsDirty = false;
        }
    }
}

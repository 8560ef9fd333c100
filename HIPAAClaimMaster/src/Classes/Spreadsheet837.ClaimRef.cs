/*
 * Fills one claim header cell of the spreadsheet with a value looked up in the claim's dynamic
 * array.
 */
using CALMEZO.UI;
using DynamicArrayNamespace;
using HIPAAClaimEntry;
using HIPAAClaimMaster.Classes;
using HIPAABase;
using HIPAAClaimMasterBase;
using HIPAAUtilities;
using HIPAAUtilities.CodeSets;
using HIPAAUtilities.Data;
using System.Windows.Forms;

namespace HIPAAClaimMaster.Classes
{
    public abstract partial class Spreadsheet837
    {

        /// <summary>
        /// The named cell is written in both branches, getting an empty string when the code is not
        /// found.
        /// </summary>
        private void Write2300REF(string code, string fieldName, DynamicArray _itemClaim)
        {
            // A match in field 134 gives row r1, and the value is read from field 135 at that same
            // row.
            if (_itemClaim.Field(134).Locate(code, out int r1, "AL"))
                this.WriteInHeaderCell(fieldName, _itemClaim.Value(135, r1).StringValue);
            else
                this.WriteInHeaderCell(fieldName, "");
        }
    }
}

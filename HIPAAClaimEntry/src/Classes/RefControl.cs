/*
 * Binds a reference grid to a list of qualifier and ID pairs stored in the claim array under a
 * path supplied by the caller. The path passed to the constructor addresses the qualifier list,
 * and the ID list is at the same path with its first element increased by one. Each pair is
 * reached by appending its 1-based row index. EnableRef loads the pairs into the grid or empties
 * it, and SaveRef blanks both lists before writing the grid rows back.
 */
using System;
using System.Windows.Forms;
using HIPAAUtilities;
using System.Collections.Generic;
using HIPAAEntryUtils;
using DynamicArrayNamespace;

namespace HIPAAClaimEntry.Classes
{
    class RefControl
    {
        public DynamicArray ItemClaim { get; private set; }
        /// <summary>
        /// Contains
        /// pos of segment REF or PRV
        /// pos of REF02
        /// pos of REF04
        /// </summary>
        private readonly int[] _fields;
        /// <summary>
        /// Cached qualifier path: _fields plus one extra element for the row index, which
        /// FieldsQual overwrites on each call.
        /// </summary>
        private int[] _fieldsQual;
        private int[] _fieldsID;
        private readonly HIPAAEntryUtils.CntrlRefGrid _refCntrl;
        /// <summary>
        ///  For RDs, len 50.  DE 845 can also be N (Insurance type code) but we would not use this class for that since it has
        /// unions with different rules
        /// </summary>
        public RefControl(CntrlRefGrid refCntrl, int defaultMaxQuantity, params int[] fieldsQual)
        {
            _refCntrl = refCntrl;
            // Configures the grid with the REFCode dictionary and defaultMaxQuantity before any
            // rows are loaded.
            this._refCntrl.UpdateRefCtrl(DictionariesEntry.REFCode, false, defaultMaxQuantity);
            // The path is kept as given; for {50, 1, 2}, qualifier paths are {50, 1, 2, x} and ID
            // paths are {51, 1, 2, x}.
            _fields = fieldsQual;
            ItemClaim = ClaimEntry.ItemClaim;                                                                        
        }

        internal void EnableRef(bool enable, DynamicArray itemClaim = null)
        {
            // Without a claim argument, the current ClaimEntry claim is read; the grid is enabled
            // before its rows load.
            if (itemClaim == null) itemClaim = ClaimEntry.ItemClaim;
            if (enable)
            {
                _refCntrl.Enabled = true;
                LoadRef(itemClaim);
            }
            else
            {
                _refCntrl.Clear();
                _refCntrl.Enabled = false;
            }
        }

        private void LoadRef(DynamicArray itemClaim)
        {
            var de = new DynamicArrayElement(itemClaim, _fields);
            // The row count comes from the element at the base path, which is the qualifier list.
            var quantity = de.count;
            if (quantity == 0)
                return;
            var segment = new List<CntrlRefGrid.RefSegment>();
            for (var x = 1; x <= quantity; x++)
            {
                var qual = itemClaim.ExtractString(FieldsQual(x));
                var id = itemClaim.ExtractString(FieldsID(x));
                // Rows missing either the qualifier or the ID are skipped, so the grid can get
                // fewer rows than the count.
                if (qual == "" || id == "") continue;
                segment.Add(new CntrlRefGrid.RefSegment(qual, id, ""));
            }
            this._refCntrl.LoadREF(segment);
        }

        internal void SaveRef()
        {
            var field = new int[_fields.Length];
            //For REF/REF
            _fields.CopyTo(field, 0);
            field[0]++; // For PRV/REF
            //We need 2 fields to cover the REF02 and PRV04 segments
            new DynamicArrayElement(ClaimEntry.ItemClaim, _fields).StringValue = "";   //Clear REF02
            new DynamicArrayElement(ClaimEntry.ItemClaim, field).StringValue = "";     //Clear PRV04

            var segment = this._refCntrl.GetREF();         
            
            // Grid row x-1 goes to index x of both lists; after the clears above, rows removed in
            // the grid leave nothing behind.
            for (var x = 1; x <= segment.Count; x++)
            {
                var item = segment[x - 1];
                new DynamicArrayElement(ClaimEntry.ItemClaim, FieldsQual(x)).StringValue = item.REF01;
                new DynamicArrayElement(ClaimEntry.ItemClaim, FieldsID(x)).StringValue = item.REF02;
            }
        }

        /// <summary>
        /// Returns the same cached array each time with only its last element changed, so each
        /// result must be used before the next call, as the callers here do.
        /// </summary>
        private int[] FieldsQual(int pos)
        {
            if (_fieldsQual == null)
            {
                _fieldsQual = new int[_fields.Length + 1];
                for (var i = 0; i < _fields.Length; i++)
                    _fieldsQual[i] = _fields[i];
            }
            _fieldsQual[_fields.Length] = pos;

            return _fieldsQual;
        }

        private int[] FieldsID(int pos)
        {
            if (_fieldsID == null)
            {
                _fieldsID = new int[_fields.Length + 1];
                for (var i = 0; i < _fields.Length; i++)
                    _fieldsID[i] = _fields[i];
                // The increment happens only once, when the cache is built, moving the path from
                // the qualifier list to the ID list.
                _fieldsID[0]++;
            }
            _fieldsID[_fields.Length] = pos;
            return _fieldsID;
        }

        internal static void SetLengthREF(TextBox txtREFID)
        {
            // 50 characters are allowed in 5010 and 30 otherwise.
            txtREFID.MaxLength = ClaimEntry.ClaimIs5010 ? 50 : 30;
        }

        /// <summary>
        ///  please note there is no combohandler event and combohandler id set for this control. 
        /// </summary>
        internal static void FillREFQual(ComboBox cmbREF, string allowedCodes)
        {
            if(cmbREF == null) return;
            DictionariesMethods.FillComboBox(cmbREF, DictionariesEntry.REFCode, allowedCodes);
        }
    }
}

using System;
using System.Windows.Forms;

namespace HIPAAUtilities
{
    /// <summary>Combo boxes whose items read "CODE - Description".</summary>
    public static partial class StringFunc
    {
        /// <summary>The code part of the selected item ("" when none).</summary>
        public static string GetCode(ComboBox combo)
        {
            return CodeOf(combo?.SelectedItem ?? (combo != null && combo.DropDownStyle != ComboBoxStyle.DropDownList ? combo.Text : null));
        }

        /// <summary>The code part of the cell's item ("" when empty).</summary>
        public static string GetCode(DataGridViewComboBoxCell cell)
        {
            return CodeOf(cell?.Value);
        }

        /// <summary>Selects the item with this code and returns its index; -1 (and no selection) when there is none.</summary>
        public static int FindIndex(ComboBox combo, string code)
        {
            var index = GetComboBoxIndex(code, combo);
            combo.SelectedIndex = index;
            return index;
        }

        /// <summary>Sets the cell to the item with this code; false when there is none.</summary>
        public static bool FindIndex(DataGridViewComboBoxCell cell, string code)
        {
            if (cell == null || string.IsNullOrEmpty(code))
                return false;
            var items = cell.OwningColumn is DataGridViewComboBoxColumn column && cell.Items.Count == 0 ? column.Items : cell.Items;
            foreach (var item in items)
            {
                if (CodeOf(item) == code)
                {
                    cell.Value = item;
                    return true;
                }
            }
            return false;
        }

        /// <summary>The index of the item with this code, -1 when there is none.</summary>
        public static int GetComboBoxIndex(string code, ComboBox combo)
        {
            if (combo == null || string.IsNullOrEmpty(code))
                return -1;
            for (var i = 0; i < combo.Items.Count; i++)
                if (CodeOf(combo.Items[i]) == code)
                    return i;
            return -1;
        }

        private static string CodeOf(object item)
        {
            var text = Convert.ToString(item) ?? "";
            var dash = text.IndexOf(" - ", StringComparison.Ordinal);
            return (dash >= 0 ? text.Substring(0, dash) : text).Trim();
        }
    }
}

using System.Collections.Generic;
using System.Windows.Forms;

namespace HIPAAUtilities
{
    public static partial class DictionariesMethods
    {
        /// <summary>
        /// Fills the combo with "CODE - Description" items: the space-separated allowed codes that
        /// the dictionary holds, or every entry when no codes are given.
        /// </summary>
        public static void FillComboBox(ComboBox combo, Dictionary<string, string> dict, string allowedCodes)
        {
            combo.Items.Clear();
            combo.Items.AddRange(Items(dict, allowedCodes));
        }

        /// <summary>Adds the same items to a grid column.</summary>
        public static void FillComboBoxColumn(DataGridViewComboBoxColumn column, Dictionary<string, string> dict, string allowedCodes)
        {
            SelectEmptyInEditingCombo(column.DataGridView);
            column.Items.AddRange(Items(dict, allowedCodes));
        }

        /// <summary>
        /// Mono's DataGridViewComboBoxCell looks up the editing combo's selected item whenever the column's
        /// items change and throws while nothing is selected; the current cell's own value ("" without one)
        /// selected there avoids it, and is what the edit commits back to the cell.
        /// </summary>
        public static void SelectEmptyInEditingCombo(DataGridView grid)
        {
            if (grid?.EditingControl is ComboBox ec && ec.SelectedItem == null)
            {
                ec.Items.Add(grid.CurrentCell?.Value ?? "");
                ec.SelectedIndex = ec.Items.Count - 1;
            }
        }

        private static object[] Items(Dictionary<string, string> dict, string allowedCodes)
        {
            var items = new List<object>();
            if (dict == null)
                return items.ToArray();
            if (string.IsNullOrWhiteSpace(allowedCodes))
            {
                foreach (var pair in dict)
                    items.Add(pair.Key + " - " + pair.Value);
            }
            else
            {
                foreach (var code in allowedCodes.Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries))
                    if (dict.TryGetValue(code, out var description))
                        items.Add(code + " - " + description);
            }
            return items.ToArray();
        }
    }
}

using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace HIPAAUtilities
{
    /// <summary>
    /// The code dictionaries of a program, read from its XML file (a DataSet: one table per
    /// dictionary, code in the first column and description in the second), and the menu items
    /// that show them.
    /// </summary>
    public partial class DictionariesUtil
    {
        /// <summary>The log of the dictionaries (kept when a later instance passes none).</summary>
        public static LogUtil _log;

        public static string filePath;
        public static string fileName = "Dictionaries.xml";
        public static DataSet ds;

        protected bool foundFile;
        protected string _helpPath;
        protected List<ToolStripMenuItem> _menuItemsNames;

        /// <summary>
        /// With loadCodeSet the dictionary file is read: from the common application data folder
        /// (HIPAASuite\&lt;product&gt;\Configuration) or else the program's Configuration folder.
        /// </summary>
        public DictionariesUtil(LogUtil log, string helpPath, bool loadCodeSet = false)
        {
            if (log != null)
                _log = log;
            _helpPath = helpPath;
            if (!loadCodeSet)
                return;
            filePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                "HIPAASuite", Application.ProductName, "Configuration", fileName);
            if (!File.Exists(filePath))
                filePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Configuration", fileName);
            foundFile = File.Exists(filePath);
            if (!foundFile)
            {
                _log?.ErrorMessage("Can't load dictionaries. " + fileName + " is not found", "Dictionaries");
                return;
            }
            try
            {
                ds = new DataSet();
                ds.ReadXml(filePath);
            }
            catch (Exception ex)
            {
                foundFile = false;
                _log?.ErrorMessage("Can't load dictionaries. Can't read " + fileName + ". " + ex.Message, "Dictionaries");
            }
        }

        /// <summary>The dictionary of that name from the loaded file (empty when it is not there).</summary>
        public static Dictionary<string, string> LoadDictionary(string name)
        {
            var dict = new Dictionary<string, string>();
            var table = ds?.Tables[name];
            if (table == null || table.Columns.Count < 2)
                return dict;
            foreach (DataRow row in table.Rows)
            {
                var code = Convert.ToString(row[0]).Trim();
                if (code != "" && !dict.ContainsKey(code))
                    dict.Add(code, Convert.ToString(row[1]).Trim());
            }
            return dict;
        }

        /// <summary>Loads the dictionary and, when a menu list is kept, adds an item that shows it.</summary>
        protected Dictionary<string, string> LoadDictionaryWithMenuItem(string name, string menuText)
        {
            var dict = LoadDictionary(name);
            _menuItemsNames?.Add(new ToolStripMenuItem(menuText, null, (sender, args) => ShowDictionary(menuText, dict)));
            return dict;
        }

        /// <summary>Puts the collected menu items under the parent menu.</summary>
        protected void SetMenuItems(ToolStripMenuItem parent)
        {
            if (parent == null || _menuItemsNames == null)
                return;
            parent.DropDownItems.AddRange(_menuItemsNames.Cast<ToolStripItem>().ToArray());
        }

        private static void ShowDictionary(string title, Dictionary<string, string> dict)
        {
            using (var form = new Form { Text = title, Width = 600, Height = 500, StartPosition = FormStartPosition.CenterParent })
            {
                var grid = new DataGridView
                {
                    Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false,
                    AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
                };
                grid.Columns.Add("Code", "Code");
                grid.Columns.Add("Description", "Description");
                foreach (var pair in dict)
                    grid.Rows.Add(pair.Key, pair.Value);
                form.Controls.Add(grid);
                form.ShowDialog();
            }
        }

        private static readonly string[,] States =
        {
            { "AL", "Alabama" }, { "AK", "Alaska" }, { "AS", "American Samoa" }, { "AZ", "Arizona" }, { "AR", "Arkansas" },
            { "CA", "California" }, { "CO", "Colorado" }, { "CT", "Connecticut" }, { "DE", "Delaware" },
            { "DC", "District of Columbia" }, { "FM", "Federated States of Micronesia" }, { "FL", "Florida" },
            { "GA", "Georgia" }, { "GU", "Guam" }, { "HI", "Hawaii" }, { "ID", "Idaho" }, { "IL", "Illinois" },
            { "IN", "Indiana" }, { "IA", "Iowa" }, { "KS", "Kansas" }, { "KY", "Kentucky" }, { "LA", "Louisiana" },
            { "ME", "Maine" }, { "MH", "Marshall Islands" }, { "MD", "Maryland" }, { "MA", "Massachusetts" },
            { "MI", "Michigan" }, { "MN", "Minnesota" }, { "MS", "Mississippi" }, { "MO", "Missouri" }, { "MT", "Montana" },
            { "NE", "Nebraska" }, { "NV", "Nevada" }, { "NH", "New Hampshire" }, { "NJ", "New Jersey" },
            { "NM", "New Mexico" }, { "NY", "New York" }, { "NC", "North Carolina" }, { "ND", "North Dakota" },
            { "MP", "Northern Mariana Islands" }, { "OH", "Ohio" }, { "OK", "Oklahoma" }, { "OR", "Oregon" },
            { "PW", "Palau" }, { "PA", "Pennsylvania" }, { "PR", "Puerto Rico" }, { "RI", "Rhode Island" },
            { "SC", "South Carolina" }, { "SD", "South Dakota" }, { "TN", "Tennessee" }, { "TX", "Texas" }, { "UT", "Utah" },
            { "VT", "Vermont" }, { "VI", "Virgin Islands" }, { "VA", "Virginia" }, { "WA", "Washington" },
            { "WV", "West Virginia" }, { "WI", "Wisconsin" }, { "WY", "Wyoming" },
            { "AA", "Armed Forces Americas" }, { "AE", "Armed Forces Europe" }, { "AP", "Armed Forces Pacific" }
        };

        /// <summary>US states and territories as "NY - New York".</summary>
        public static object[] GetStatesList()
        {
            return Enumerable.Range(0, States.GetLength(0)).Select(i => (object)(States[i, 0] + " - " + States[i, 1])).ToArray();
        }

        /// <summary>The two-letter codes of GetStatesList.</summary>
        public static object[] GetStatesCodesList()
        {
            return Enumerable.Range(0, States.GetLength(0)).Select(i => (object)States[i, 0]).ToArray();
        }
    }
}

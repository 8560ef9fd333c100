using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace HIPAAUtilities.Database
{
    /// <summary>The field-tree helpers of FrmSQLSetup: root nodes, optional (gray) nodes, and the checks after a field test.</summary>
    public static partial class SQLSetupUtil
    {
        /// <summary>Turns a field caption into the name the database uses (Oracle's short names); set by the setup window.</summary>
        public static Func<string, string> CheckName = name => name;

        public static TreeNode AddNode(TreeView tree, string name, string text = null) =>
            tree.Nodes.Add(name, CheckName(text ?? name));

        public static TreeNode AddNodeOptional(TreeView tree, string name, string text = null)
        {
            var node = AddNode(tree, name, text);
            node.ForeColor = Color.Gray;
            return node;
        }

        public static TreeNode AddNodeOptional(TreeNode parent, string name, string text = null)
        {
            var node = parent.Nodes.Add(name, CheckName(text ?? name));
            node.ForeColor = Color.Gray;
            return node;
        }

        public static bool HasCheckedNodes(TreeView tree) =>
            tree.Nodes.Cast<TreeNode>().Any(g => g.Checked || g.Nodes.Cast<TreeNode>().Any(n => n.Checked));

        /// <summary>Unchecks the fields (node names) a field test found missing.</summary>
        public static void UncheckBadNodes(TreeView tree, IEnumerable<string> badFields)
        {
            var bad = new HashSet<string>(badFields);
            foreach (TreeNode group in tree.Nodes)
                foreach (TreeNode field in group.Nodes)
                    if (bad.Contains(field.Name))
                        field.Checked = false;
        }
    }

    /// <summary>The kinds of database the setup windows name.</summary>
    public enum DbType
    {
        SqlServer,
        MySql,
        Odbc,
        Oracle,
        DB2
    }

    public static partial class OdbcApiUtil
    {
        /// <summary>True when the ODBC driver behind the DSN opens the MySQL database with these credentials.</summary>
        public static bool CheckMySqlDriver(string dsn, string database, string user, string password)
        {
            try {
                using (var connection = new System.Data.Odbc.OdbcConnection("DSN=" + dsn + ";Database=" + database + ";Uid=" + user + ";Pwd=" + password))
                    connection.Open();
                return true;
            } catch (Exception) {
                return false;
            }
        }
    }

    /// <summary>One table the setup wizard asks for: its default name, caption and the keys its name and fields are kept under.</summary>
    public partial class DbTable
    {
        public string Table { get; }
        public string DefaultName { get; }
        public string Caption { get; }
        public string RegTableKey { get; }
        public string RegFieldsKey { get; }

        public DbTable(string table, string defaultName, string caption, string regTableKey, string regFieldsKey)
        {
            Table = table;
            DefaultName = defaultName;
            Caption = caption;
            RegTableKey = regTableKey;
            RegFieldsKey = regFieldsKey;
        }
    }
}

using System.Drawing;
using System.Windows.Forms;
using DynamicArrayNamespace;

namespace HIPAAUtilities.Database
{
    /// <summary>
    /// Field trees of the setup windows: a root node per group, a child node per field (Name = the
    /// field, Text = its caption). Required fields are red; fields that take a default value are
    /// tagged "DefaultkeyValue". A selection is kept as a list whose value 1 is "Group\Field" (or
    /// "Group") and value 2 the caption.
    /// </summary>
    public static partial class SQLSetupUtil
    {
        public const string DefaultKeyValueTag = "DefaultkeyValue";

        public static TreeNode AddNode(TreeNode parent, string name, string text = null, bool required = false)
        {
            var node = parent.Nodes.Add(name, text ?? name);
            if (required)
                node.ForeColor = Color.Red;
            return node;
        }

        /// <summary>A group node at the top of a tree.</summary>
        public static TreeNode AddNode(TreeNodeCollection nodes, string name, string text = null)
        {
            return nodes.Add(name, text ?? name);
        }

        public static TreeNode AddDefaultNode(TreeNode parent, string name, string text)
        {
            var node = AddNode(parent, name, text);
            node.Tag = DefaultKeyValueTag;
            return node;
        }

        public static void SelectAll(TreeView tree) => SetChecked(tree, n => true);

        public static void SelectNone(TreeView tree) => SetChecked(tree, n => false);

        public static void SelectNoneSkipRequired(TreeView tree) => SetChecked(tree, IsOrHoldsRequired);

        /// <summary>Checks the required fields and their groups.</summary>
        public static void CheckEssentialHeaderField(TreeView tree) => CheckRequired(tree);

        public static void CheckEssentialDetailField(TreeView tree) => CheckRequired(tree);

        /// <summary>The checked groups and fields, in tree order.</summary>
        public static DynamicArray CheckedNodesInArrays(TreeView tree)
        {
            var result = new DynamicArray();
            int i = 0;
            foreach (TreeNode group in tree.Nodes)
            {
                if (group.Checked)
                {
                    i++;
                    result.Value(i, 1).StringValue = group.Name;
                    result.Value(i, 2).StringValue = group.Text;
                }
                foreach (TreeNode field in group.Nodes)
                    if (field.Checked)
                    {
                        i++;
                        result.Value(i, 1).StringValue = group.Name + "\\" + field.Name;
                        result.Value(i, 2).StringValue = field.Text;
                    }
            }
            return result;
        }

        /// <summary>Checks the groups and fields listed in selection (as CheckedNodesInArrays makes it).</summary>
        public static void CheckSelectedFieldsInTreeFromDynArray(TreeView tree, DynamicArray selection)
        {
            if (selection == null)
                return;
            for (int i = 1; i <= selection.Count(); i++)
            {
                var path = selection.Value(i, 1).StringValue.Split(new[] { '\\' }, 2);
                var group = tree.Nodes[path[0]];
                if (group == null)
                    continue;
                if (path.Length == 1)
                    group.Checked = true;
                else if (group.Nodes[path[1]] != null)
                    group.Nodes[path[1]].Checked = true;
            }
        }

        private static bool IsOrHoldsRequired(TreeNode node)
        {
            if (node.ForeColor == Color.Red)
                return true;
            foreach (TreeNode child in node.Nodes)
                if (child.ForeColor == Color.Red)
                    return true;
            return false;
        }

        private static void CheckRequired(TreeView tree)
        {
            foreach (TreeNode group in tree.Nodes)
                foreach (TreeNode field in group.Nodes)
                    if (field.ForeColor == Color.Red)
                        group.Checked = field.Checked = true;
        }

        private static void SetChecked(TreeView tree, System.Func<TreeNode, bool> check)
        {
            foreach (TreeNode group in tree.Nodes)
            {
                group.Checked = check(group);
                foreach (TreeNode field in group.Nodes)
                    field.Checked = check(field);
            }
        }
    }
}

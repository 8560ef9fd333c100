/*
 * Read-only viewer for the importer's help lists: one tab per dictionary key, each showing the
 * lines of its stream as a grid. A line is split at its first space or comma into the name and the
 * rest, so an allowed-values line "Status Open,Closed" shows as Status | Open,Closed and a relation
 * line "Child.ParentID,Parent.ID" as Child.ParentID | Parent.ID.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace CALMEZO.UI
{
    public class GridViewer : Form
    {
        public GridViewer(string title, Dictionary<string, Stream> data)
        {
            Text = title;
            Width = 700;
            Height = 450;
            StartPosition = FormStartPosition.CenterParent;
            var tabs = new TabControl { Dock = DockStyle.Fill };

            foreach (var item in data)
            {
                var grid = new DataGridView
                {
                    Dock = DockStyle.Fill,
                    ReadOnly = true,
                    AllowUserToAddRows = false,
                    AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
                };
                grid.Columns.Add("Name", "Name");
                grid.Columns.Add("Values", "Values");

                // The streams are shared with the settings, so each read starts from the beginning.
                item.Value.Position = 0;
                var reader = new StreamReader(item.Value);
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    if (string.IsNullOrWhiteSpace(line))
                        continue;
                    int index = line.IndexOfAny(new[] { ' ', ',' });
                    if (index < 0)
                        grid.Rows.Add(line.Trim(), string.Empty);
                    else
                        grid.Rows.Add(line.Substring(0, index).Trim(), line.Substring(index + 1).Trim());
                }

                var page = new TabPage(item.Key);
                page.Controls.Add(grid);
                tabs.TabPages.Add(page);
            }

            Controls.Add(tabs);
        }
    }
}

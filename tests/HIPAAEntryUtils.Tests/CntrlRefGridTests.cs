/*
 * Tests the REF grid control as a host uses it. Each test builds a grid with a description
 * dictionary, a row cap and the allowed qualifiers, then loads segments, edits or presses keys,
 * and reads the segments back with GetREF. Tests that edit or press keys first place the grid on a
 * shown form, so the DataGridView has a handle and delivers focus and editing events. Key presses
 * are sent as window messages to whichever control the message loop would pick.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using HIPAAEntryUtils;
using Xunit;
using Seg = HIPAAEntryUtils.CntrlRefGrid.RefSegment;

public class CntrlRefGridTests
{
    /// <summary>
    /// Descriptions handed to every grid. EI has a description but is not in the qualifier list
    /// that Grid fills, so it shows a code that is known yet not allowed.
    /// </summary>
    static readonly Dictionary<string, string> RefCodes = new Dictionary<string, string>
    {
        { "0B", "State License Number" }, { "1G", "Provider UPIN Number" }, { "EI", "Employer's Identification Number" },
        { "G2", "Provider Commercial Number" }
    };

    /// <summary>
    /// The third constructor argument is the cap these tests check against AllowUserToAddRows.
    /// FillREFQual narrows the qualifiers to the space-separated list.
    /// </summary>
    static CntrlRefGrid Grid(bool showState, int max)
    {
        var grid = new CntrlRefGrid(RefCodes, showState, max);
        grid.FillREFQual("0B 1G G2");
        return grid;
    }

    [Fact]
    public void SegmentsLoadAndReadBackWithState()
    {
        var grid = Grid(true, 5);
        // Searches all nested child controls for the grid by name; Single fails the test unless
        // exactly one DataGridView matches.
        var dgv = grid.Controls.Find("dgvREF", true).OfType<DataGridView>().Single();
        using (var form = new Form { Controls = { grid } })
        {
            // Shown as claim entry shows it: each click commits the editing combo, also after a load
            // and after the qualifiers are filled again (as on a version change).
            form.Show();
            grid.LoadREF(new List<Seg> { new Seg("0B", "LIC123", "NY"), new Seg("G2", "777") });
            // Moving the current cell commits whatever the editing combo holds, both after the
            // load and after the qualifiers are filled again.
            dgv.CurrentCell = dgv.Rows[1].Cells[0];
            grid.FillREFQual("0B 1G G2");
            dgv.CurrentCell = dgv.Rows[0].Cells[1];

            var refs = grid.GetREF();
            // The second segment was built without a third value and reads back with an empty
            // REF03.
            Assert.Equal(new[] { ("0B", "LIC123", "NY"), ("G2", "777", "") }, refs.Select(r => (r.REF01, r.REF02, r.REF03)));
        }
    }

    [Fact]
    public void LoadKeepsOnlyAllowedQualifiersUpToTheCap()
    {
        var grid = Grid(true, 2);
        // EI is in the dictionary but not allowed here; the cap counts kept rows only.
        grid.LoadREF(new List<Seg> { new Seg("EI", "123456789"), new Seg("1G", "A1"), new Seg("XX", "B"), new Seg("G2", "C3"), new Seg("0B", "D4", "NY") });
        // Traced with cap 2: EI is not allowed, 1G is kept, XX is in neither list, G2 is kept, and
        // 0B would be a third row, so it is dropped.
        Assert.Equal(new[] { "1G", "G2" }, grid.GetREF().Select(r => r.REF01));

        grid.Clear();
        Assert.Empty(grid.GetREF());
    }

    static DataGridView Dgv(CntrlRefGrid grid) => grid.Controls.Find("dgvREF", true).OfType<DataGridView>().Single();

    /// <summary>A key as the message loop delivers it: to the cell editor while one is open, else to the grid.</summary>
    static void Press(DataGridView dgv, Keys key, int message = 0x100 /* WM_KEYDOWN; WM_CHAR is 0x102 */)
    {
        // While a cell editor is open it gets the key, so Delete edits text instead of removing a
        // row.
        Control target = dgv.EditingControl ?? dgv;
        var msg = Message.Create(target.Handle, message, (IntPtr)key, IntPtr.Zero);
        // PreProcessMessage returns true when the key was handled as a command or dialog key.
        // Otherwise the message is passed to the protected WndProc, reached by reflection, as
        // normal dispatch would do.
        if (!target.PreProcessMessage(ref msg))
            typeof(Control).GetMethod("WndProc", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(target, new object[] { msg });
    }

    [Fact]
    public void DeleteRemovesOneCommittedRowAndLeavesEditingToTheCell()
    {
        var grid = Grid(false, 3);
        var dgv = Dgv(grid);
        using (var form = new Form { Controls = { grid } })
        {
            form.Show();
            grid.LoadREF(new List<Seg> { new Seg("0B", "A1"), new Seg("1G", "B2"), new Seg("G2", "C3") });
            // With no current cell, Delete must remove nothing; the count of 3 checked below bears
            // this out.
            dgv.CurrentCell = null;
            Press(dgv, Keys.Delete);

            dgv.CurrentCell = dgv.Rows[0].Cells[1];
            dgv.BeginEdit(true);
            Press(dgv, Keys.Delete); // erases the selected text
            Assert.Equal("", dgv.EditingControl.Text);
            // All three rows are still committed while the editor had the key.
            Assert.Equal(3, grid.GetREF().Count);
            dgv.CancelEdit();
            // CancelEdit restores the cell text and EndEdit closes the editor, so the next Delete
            // reaches the grid and removes row 0.
            dgv.EndEdit();

            Press(dgv, Keys.Delete);
            Assert.Equal(new[] { "1G", "G2" }, grid.GetREF().Select(r => r.REF01));
            Assert.True(dgv.AllowUserToAddRows); // under the cap again

            // The new-row placeholder is not a committed segment, so Delete there must leave the
            // two committed rows alone.
            dgv.CurrentCell = dgv.Rows[dgv.NewRowIndex].Cells[1];
            dgv.EndEdit();
            Press(dgv, Keys.Delete);
            Assert.Equal(2, grid.GetREF().Count);
        }
    }

    [Fact]
    public void AddingFollowsTheCapWhenTheHostLoadsOrClears()
    {
        var grid = Grid(false, 2);
        var dgv = Dgv(grid);
        // Two rows with a cap of 2, so the grid is full.
        var atCap = new List<Seg> { new Seg("1G", "A1"), new Seg("G2", "B2") };
        using (var form = new Form { Controls = { grid } })
        {
            form.Show();
            grid.LoadREF(atCap);
            Assert.False(dgv.AllowUserToAddRows);
            grid.LoadREF(new List<Seg> { new Seg("G2", "C3") });
            Assert.True(dgv.AllowUserToAddRows);
            grid.LoadREF(atCap);
            // Each load, an empty one included, and Clear must work out again whether the user may
            // add a row.
            grid.LoadREF(new List<Seg>());
            Assert.True(dgv.AllowUserToAddRows);
            grid.LoadREF(atCap);
            grid.Clear();
            Assert.True(dgv.AllowUserToAddRows);
        }
    }
}

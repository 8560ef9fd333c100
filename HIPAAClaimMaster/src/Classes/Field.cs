/*
 * Describes one spreadsheet column: field name, shown title, width and how many cells it spans,
 * one by default.
 */
namespace HIPAAClaimMaster.Classes
{
    public struct Field
    {
        public string Name;
        public string Alias;
        public float Width;
        public int Cells;

        public Field(string name, string alias, float width, int cells = 1)
        {
            Name = name;
            Alias = alias;
            Width = width;
            Cells = cells;
        }
    }
}

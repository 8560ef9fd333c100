/*
 * Links a referenced table, PrimaryTable with its PK column, to a referencing table,
 * SecondaryTable with its FK column. The constructor turns the column names into the tables'
 * ColumnStructure objects and throws an exception if either name cannot be found.
 */
using System;
using System.Linq;

namespace SolneVio
{
    public class TableRelation
    {
        public TableStructure PrimaryTable { get; set; }
        public TableStructure SecondaryTable { get; set; }
        public RelationType Relation { get; set; }
        public ColumnStructure PK { get; set; }
        public ColumnStructure FK { get; set; }

        public TableRelation(TableStructure primaryTable, TableStructure secondaryTable, RelationType relation, string pK, string fK)
        {
            PrimaryTable = primaryTable;
            SecondaryTable = secondaryTable;
            Relation = relation;

            // Resolve the actual ColumnStructure objects from the tables
            PK = PrimaryTable.columnStructures
                .FirstOrDefault(col => string.Equals(col.Name, pK, StringComparison.OrdinalIgnoreCase));

            FK = SecondaryTable.columnStructures
                .FirstOrDefault(col => string.Equals(col.Name, fK, StringComparison.OrdinalIgnoreCase));

            // The relation is never left half-built: an unknown PK or FK name throws an
            // ArgumentException that names both columns.
            if (PK == null || FK == null)
                throw new ArgumentException(
                    $"Invalid relation columns. PK '{PrimaryTable?.TableName}.{pK}', FK '{SecondaryTable?.TableName}.{fK}'.");
        }

        public override string ToString()
        {
            // Reads from the referencing side, e.g. "Orders.CustomerId -> Customers.Id".
            return $"{SecondaryTable.TableName}.{FK.Name} -> {PrimaryTable.TableName}.{PK.Name}";
        }

        public enum RelationType
        {
            OneToOne,
            OneToMany,
            ManyToMany
        }
    }
}

/*
 * Holds all tables of a layout with their relations and works out an order for inserting rows,
 * using each relation's PrimaryTable and SecondaryTable.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolneVio
{
    public class DataSetStructure
    {
        public List<TableStructure> Tables { get; set; }
        public List<TableRelation> AllRelations { get; set; }

        public List<TableStructure> GetTablesInInsertOrder()
        {
            List<TableStructure> result = new List<TableStructure>();

            // The first tables placed have no relations at all, or appear only as SecondaryTable
            // in every one of their relations; here the comparison is by reference.
            List<TableStructure> firstTables = Tables.Where(t => t.Relations == null || t.Relations.Count == 0 || t.Relations.All(r => r.SecondaryTable == t)).ToList();
            result.AddRange(firstTables);

            // Each later pass adds the unplaced tables whose relations that name them as
            // PrimaryTable point, by TableName, only to SecondaryTables already placed. With A as
            // PrimaryTable and B as SecondaryTable of one relation, B comes first and A on the
            // next pass.
            while (result.Count != Tables.Count)
            {
                List<TableStructure> possibleTables = Tables.Except(result).ToList();
                int placedBefore = result.Count;

                result.AddRange(possibleTables.Where(t =>
                t.Relations
                .Where(r => r.PrimaryTable.TableName == t.TableName)
                .All(r => result.Any(placed => placed.TableName == r.SecondaryTable.TableName)
                )));

                if (result.Count == placedBefore)
                {
                    // No remaining table can be ordered by its relations; append them as they are.
                    result.AddRange(possibleTables);
                    break;
                }
            }

            return result;
        }

    }
}

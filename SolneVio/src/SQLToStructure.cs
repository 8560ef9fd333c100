/*
 * Builds a DataSetStructure for one of the listed application layouts from this assembly's
 * embedded resources. It selects resources by name segments built from the enum value: exactly one
 * documentation resource, the allowed-values resources and the SQL scripts. These are then passed
 * to TableStructure.GetSqlTableStructure.
 */
using System.Linq;
using System.Reflection;

namespace SolneVio
{
    public static class SQLToStructure
    {
        public enum ApplicationTableStructure
        {
            CPM,
            EC,
            CM,
            CSC
        }

        public static DataSetStructure GetStructure(ApplicationTableStructure structure)
        {

            var resourcesServices = new EmbeddedResourcesHandler.EmbeddedResourcesServices(Assembly.GetExecutingAssembly());
            var resources = resourcesServices.GetResourcesPaths();

            // First throws an InvalidOperationException when no resource name contains the
            // documentation segment for this structure.
            string entitiesDocumentation = resources.First(f => f.Contains($"{structure}.docs."));
            var entitiesAllowedValues = resources.Where(f => f.Contains($"{structure}.AllowedValues.")).ToList();
            var scripts = resources.Where(f => f.Contains($"{structure}.Scripts.SQL.used.")).ToList();

            // For CM and CSC the allowed-values and script lists are passed on in the reverse of
            // the order GetResourcesPaths returned them.
            if (structure == ApplicationTableStructure.CM || structure == ApplicationTableStructure.CSC)
            {
                entitiesAllowedValues.Reverse();
                scripts.Reverse();
            }

            switch (structure)
            {
                case ApplicationTableStructure.CPM:
                case ApplicationTableStructure.EC:
                case ApplicationTableStructure.CM:
                case ApplicationTableStructure.CSC:
                    return TableStructure.GetSqlTableStructure(scripts, entitiesAllowedValues, entitiesDocumentation);
                // This branch is reached only by a value cast from an integer outside the enum.
                default:
                    throw new System.NotImplementedException($"Structure {structure} Isn't supported!");
            }
        }
    }
}

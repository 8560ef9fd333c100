/*
 * Collects the names of ODBC data sources from the registry of both the local machine and the
 * current user. It looks in two places under each hive: the native Software\ODBC\ODBC.INI key and
 * the 32-bit view under Software\WOW6432Node\ODBC\ODBC.INI. Every subkey name of an ODBC.INI key
 * but "ODBC Data Sources" counts as one source name. The combined names are deduplicated and
 * sorted before being returned.
 */
using Microsoft.Win32;
using System.Collections.Generic;
using System.Linq;

namespace CALMEZO.Core.Services
{
    // Service responsible for database-configuration-related operations (e.g. reading ODBC drivers)
    public static class DatabaseConfigurationService
    {
        /// <summary>
        /// OpenSubKey returns null when a key is missing, so each step down the path uses
        /// null-conditional calls; a hive that lacks either branch adds nothing and raises no
        /// error.
        /// </summary>
        public static string[] GetODBCDrivers()
        {
            List<string> dataSourceNames = new List<string>();

            List<RegistryKey> regKeys = new List<RegistryKey>();
            regKeys.Add(Registry.LocalMachine);
            regKeys.Add(Registry.CurrentUser);

            foreach (RegistryKey regKey in regKeys)
            {
                RegistryKey softwareKey = regKey.OpenSubKey("Software");
                // A second handle on the same Software key serves as the starting point of the
                // WOW6432Node branch, while the first handle follows the native path.
                RegistryKey softwareKey32 = regKey.OpenSubKey("Software");

                if (!(softwareKey is null) || !(softwareKey32 is null))
                {
                    softwareKey32 = softwareKey32?.OpenSubKey("WOW6432Node");

                    softwareKey = softwareKey?.OpenSubKey("ODBC");
                    softwareKey32 = softwareKey32?.OpenSubKey("ODBC");

                    if (!(softwareKey is null) || !(softwareKey32 is null))
                    {
                        softwareKey = softwareKey?.OpenSubKey("ODBC.INI");
                        softwareKey32 = softwareKey32?.OpenSubKey("ODBC.INI");

                        // Names from the WOW6432Node branch are added before the native ones, and
                        // that order survives the final sort for names that share a first letter.
                        if (!(softwareKey32 is null))
                        {
                            foreach (string dataSourceName in softwareKey32.GetSubKeyNames())
                            {
                                dataSourceNames.Add(dataSourceName);
                            }
                        }

                        if (!(softwareKey is null))
                        {
                            foreach (string dataSourceName in softwareKey.GetSubKeyNames())
                            {
                                dataSourceNames.Add(dataSourceName);
                            }

                            try
                            {
                                softwareKey.Close();
                            }
                            catch
                            {

                            }
                        }
                    }
                }
            }

            // The "ODBC Data Sources" key beside the sources lists them and is no source itself.
            // Distinct uses case-sensitive comparison, and OrderBy looks only at the first
            // character; because the sort is stable, found order decides ties, e.g. "Zeta",
            // "Beta2", "Beta1" becomes "Beta2", "Beta1", "Zeta".
            return dataSourceNames.Where(c => !string.Equals(c, "ODBC Data Sources", System.StringComparison.OrdinalIgnoreCase))
                .Distinct().OrderBy(c => c[0]).ToArray();
        }
    }
}

/*
 * Supplies one shared string type capped at a MaxLength of 8000, the same limit SQLVarChar sets.
 */
using System;
using System.Data.SqlTypes;
using System.Resources;

namespace SolneVio.Types.SQLString
{
    public class SQLVarBinary : SQLStringType
    {

        private static volatile SQLVarBinary instance;
        private static object syncRoot = new Object();
        private SQLVarBinary() {
            MaxLength = 8000;
        }

        /// <summary>
        /// The lock and the second null test keep concurrent first reads from building two
        /// instances, and the volatile field lets later reads skip the lock.
        /// </summary>
        public static SQLVarBinary Instance {
            get{
                if (instance == null)
                {
                    lock(syncRoot)
                    {
                        if(instance == null){
                            instance = new SQLVarBinary();
                        }
                    }
                }
                return instance;
            }
        }
    }
}

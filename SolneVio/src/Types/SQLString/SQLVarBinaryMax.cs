/*
 * Supplies one shared string type whose MaxLength is 2^31, the same limit SQLVarcharMax uses.
 */
using System;
using System.Data.SqlTypes;
using System.Resources;

namespace SolneVio.Types.SQLString
{
    public class SQLVarBinaryMax : SQLStringType
    {
        private static volatile SQLVarBinaryMax instance;
        private static object syncRoot = new Object();

        private SQLVarBinaryMax() {
            // Math.Pow(2,31) is 2147483648, one above int.MaxValue, so the cast targets long; as a
            // double the value is exact, so nothing is lost.
            MaxLength = (long) Math.Pow(2,31);
        }

        public static SQLVarBinaryMax Instance {
            get{
                if (instance == null)
                {
                    lock(syncRoot)
                    {
                        if(instance == null){
                            instance = new SQLVarBinaryMax();
                        }
                    }
                }
                return instance;
            }
        }
    }
}

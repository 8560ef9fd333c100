/*
 * Supplies the shared varchar(max) string type, lazily created once, with MaxLength set to 2^31.
 */
using System;
using System.Data.SqlTypes;
using System.Resources;


namespace SolneVio.Types.SQLString
{
    public class SQLVarcharMax : SQLStringType
    {
        private static volatile SQLVarcharMax instance;
        private static object syncRoot = new Object();
        public new const string TypeName = "varchar(max)";

        private SQLVarcharMax() {
            // 2^31 is 2147483648, exact as a double and one above the int.MaxValue limit of
            // SQLText; it fits only because the target is long.
            MaxLength = (long) Math.Pow(2,31);
        }

        public static SQLVarcharMax Instance {
            get{
                if (instance == null)
                {
                    lock(syncRoot)
                    {
                        if(instance == null){
                            instance = new SQLVarcharMax();
                        }
                    }
                }
                return instance;
            }
        }
    }
}

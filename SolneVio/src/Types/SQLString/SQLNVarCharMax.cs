/*
 * Supplies the shared nvarchar(max) string type through a lazily created singleton, with MaxLength
 * set once in the private constructor.
 */
using System;
using System.Data.SqlTypes;
using System.Resources;


namespace SolneVio.Types.SQLString
{
    public class SQLNVarCharMax : SQLStringType
    {
        private static volatile SQLNVarCharMax instance;
        private static object syncRoot = new Object();
        public new const string TypeName = "nvarchar(max)";

        private SQLNVarCharMax() {
            // Math.Pow(2,30) is exactly 1073741824 as a double, so the cast to long loses nothing;
            // this is one above the SQLNText limit.
            MaxLength = (long) Math.Pow(2,30);
        }

        public static SQLNVarCharMax Instance {
            get{
                if (instance == null)
                {
                    lock(syncRoot)
                    {
                        if(instance == null){
                            instance = new SQLNVarCharMax();
                        }
                    }
                }
                return instance;
            }
        }
    }
}

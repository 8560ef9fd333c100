/*
 * Supplies the shared text string type, lazily created under double-checked locking, with
 * MaxLength fixed by the private constructor.
 */
using System;
using System.Data.SqlTypes;
using System.Resources;

namespace SolneVio.Types.SQLString
{
    public class SQLText : SQLStringType
    {
        private static volatile SQLText instance;
        private static object syncRoot = new Object();
        public new const string TypeName = "text";

        private SQLText() {
            // 2147483647 equals int.MaxValue, which is one below the 2^31 limit of SQLVarcharMax
            // and SQLVarBinaryMax.
            MaxLength = 2147483647;
        }

        public static SQLText Instance {
            get{
                if (instance == null)
                {
                    lock(syncRoot)
                    {
                        if(instance == null){
                            instance = new SQLText();
                        }
                    }
                }
                return instance;
            }
        }
    }
}

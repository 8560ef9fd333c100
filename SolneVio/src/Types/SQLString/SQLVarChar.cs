/*
 * Supplies the shared varchar string type with MaxLength 8000, set once in the private constructor
 * so that only Instance can create it.
 */
using System;
using System.Data.SqlTypes;
using System.Resources;


namespace SolneVio.Types.SQLString
{
    public class SQLVarChar : SQLStringType
    {
        private static volatile SQLVarChar instance;
        private static object syncRoot = new Object();
        public const string TypeName = "varchar";

        private SQLVarChar() {
            MaxLength = 8000;
        }

        /// <summary>
        /// In this double-checked lock, the outer test avoids the lock after creation, and the
        /// inner test stops two threads from each constructing an instance.
        /// </summary>
        public static SQLVarChar Instance {
            get{
                if (instance == null)
                {
                    lock(syncRoot)
                    {
                        if(instance == null){
                            instance = new SQLVarChar();
                        }
                    }
                }
                return instance;
            }
        }
    }
}

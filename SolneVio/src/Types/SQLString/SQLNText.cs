/*
 * Supplies one shared string type whose private constructor caps MaxLength at 1073741823, which is
 * 2^30 − 1 and one below the SQLNVarCharMax limit.
 */
using System;
using System.Data.SqlTypes;
using System.Resources;


namespace SolneVio.Types.SQLString
{
    public class SQLNText : SQLStringType
    {
        private static volatile SQLNText instance;
        private static object syncRoot = new Object();

        private SQLNText() {
            MaxLength = 1073741823;
        }

        /// <summary>
        /// Double-checked locking creates the instance once, on first read, and later reads skip
        /// the lock.
        /// </summary>
        public static SQLNText Instance {
            get{
                if (instance == null)
                {
                    lock(syncRoot)
                    {
                        if(instance == null){
                            instance = new SQLNText();
                        }
                    }
                }
                return instance;
            }
        }
    }
}

/*
 * Supplies the shared time type. Its private constructor sets the base MinTime and MaxTime to
 * midnight and to one 100-nanosecond tick before the next midnight. Unlike the date types, it sets
 * TimeSpan bounds and overrides no formatter.
 */
using SolneVio.Types;
using SolneVio.Types.SQLDateTime;
using SolneVio;
using System;
using System.Data.SqlTypes;

namespace SolneVio.Types.SQLDateTime
{
    public class SQLTime : SQLTimeType
    {
        private static volatile SQLTime instance;
        private static object syncRoot = new Object();

        public const string TypeName = "time";

        private SQLTime()
        {
            this.MinTime =  TimeSpan.Parse("00:00:00.0000000");
            this.MaxTime =  TimeSpan.Parse("23:59:59.9999999");
        }

        /// <summary>
        /// The second null test inside the lock keeps two threads that both saw null from each
        /// creating an instance.
        /// </summary>
        public static SQLTime Instance {
            get{
                if (instance == null)
                {
                    lock(syncRoot)
                    {
                        if(instance == null){
                            instance = new SQLTime();
                        }
                    }
                }
                return instance;
            }
        }
    }
}

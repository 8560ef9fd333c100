/*
 * Supplies the smalldatetime bounds and output format to the shared date-time base. The private
 * constructor fixes MinValue and MaxValue once, and FormateInput writes values at minute
 * precision. The single instance is built lazily under a lock with a double check.
 */
using SolneVio.Types;
using SolneVio.Types.SQLDateTime;
using SolneVio;
using System;
using System.Data.SqlTypes;

namespace SolneVio.Types.SQLDateTime
{
    /// <summary>
    /// Smalldatetime column limited to 1900-01-01 through 2079-06-06 at minute precision.
    /// </summary>
    public class SQLSmallDateTime : SQLDateTimeType
    {
        private static volatile SQLSmallDateTime instance;
        private static object syncRoot = new System.Object();

        public const string TypeName = "smalldatetime";

        private SQLSmallDateTime()
        {
            this.MinValue = DateTime.Parse("1900-01-01 00:00");
            // The bound has no seconds part, so it is 23:59:00, and any later second of that
            // minute lies above it.
            this.MaxValue = DateTime.Parse("2079-06-06 23:59");
        }

        public override string FormateInput(DateTime date)
        {
            // Seconds are omitted to match minute precision.
            return date.ToString("yyyy-MM-dd HH:mm");
        }

        public static SQLSmallDateTime Instance {
            get{
                if (instance == null)
                {
                    lock(syncRoot)
                    {
                        if(instance == null){
                            instance = new SQLSmallDateTime();
                        }
                    }
                }
                return instance;
            }
        }
    }
}

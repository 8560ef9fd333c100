/*
 * Supplies the shared datetime type through a lazily created singleton. The private constructor
 * parses the bounds once into the base MinValue and MaxValue, and FormateInput writes seconds with
 * three fractional digits.
 */
using SolneVio.Types;
using SolneVio.Types.SQLDateTime;
using SolneVio;
using System;
using System.Data.SqlTypes;

namespace SolneVio.Types.SQLDateTime
{
    public class SQLDateTime : SQLDateTimeType
    {
        private static volatile SQLDateTime instance;
        private static object syncRoot = new Object();
        public const string TypeName = "datetime";

        private SQLDateTime()
        {
            this.MinValue = DateTime.Parse("1753-01-01 00:00:00.000");
            this.MaxValue = DateTime.Parse("9999-12-31 23:59:59.997");
        }

        public override string FormateInput(DateTime date)
        {
            // The fff specifier truncates rather than rounds, so ticks finer than a millisecond
            // are dropped from the text.
            return date.ToString("yyyy-MM-dd HH:mm:ss.fff");
        }

        /// <summary>
        /// Only this getter creates the object, and the lock with its second null test keeps
        /// concurrent first calls from building two.
        /// </summary>
        public static SQLDateTime Instance {
            get{
                if (instance == null)
                {
                    lock(syncRoot)
                    {
                        if(instance == null){
                            instance = new SQLDateTime();
                        }
                    }
                }
                return instance;
            }
        }
    }
}

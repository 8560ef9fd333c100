/*
 * Supplies the shared date type with its bounds and text format. The private constructor stores
 * the first and last allowed days in the base MinValue and MaxValue. FormateInput writes a
 * DateTime as year-month-day and drops any time part.
 */
using SolneVio.Types;
using SolneVio.Types.SQLDateTime;
using SolneVio;
using System;
using System.Data.SqlTypes;

namespace SolneVio.Types.SQLDateTime
{
    public class SQLDate : SQLDateTimeType
    {
        private static volatile SQLDate instance;
        private static object syncRoot = new Object();

        public const string TypeName = "date";

        private SQLDate()
        {
            this.MinValue = DateTime.Parse("0001-01-01");
            this.MaxValue = DateTime.Parse("9999-12-31");
        }

        public override string FormateInput(DateTime date)
        {
            return date.ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// In this double-checked lock, the second null test inside the lock stops two threads that
        /// passed the first test from each creating an object.
        /// </summary>
        public static SQLDate Instance {
            get{
                if (instance == null)
                {
                    lock(syncRoot)
                    {
                        if(instance == null){
                            instance = new SQLDate();
                        }
                    }
                }
                return instance;
            }
        }
    }
}

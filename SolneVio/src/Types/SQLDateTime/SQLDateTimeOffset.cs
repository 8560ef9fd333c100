/*
 * Supplies the shared datetimeoffset type, whose bounds are parsed from text carrying offsets of
 * −14:00 and +14:00. FormateInput writes seven-digit fractional seconds followed by an offset.
 */
using SolneVio.Types;
using SolneVio.Types.SQLDateTime;
using SolneVio;
using System;
using System.Data.SqlTypes;

namespace SolneVio.Types.SQLDateTime
{
    public class SQLDateTimeOffset : SQLDateTimeType
    {
        private static volatile SQLDateTimeOffset instance;
        private static object syncRoot = new System.Object();

        public const string TypeName = "datetimeoffset";

        private SQLDateTimeOffset()
        {
            // DateTime.Parse converts text with an offset to local clock time, so the stored
            // bounds depend on the machine's time zone and keep no offset of their own.
            this.MinValue = DateTime.Parse("0001-01-01 00:00:00.0000000 -14:00");
            this.MaxValue = DateTime.Parse("9999-12-31 23:59:59.9999999 +14:00");
        }

        public override string FormateInput(DateTime date)
        {
            // zzz writes the local machine's offset, such as +02:00, not an offset carried by the
            // value.
            return date.ToString("yyyy-MM-dd HH:mm:ss.fffffff zzz");
        }

        /// <summary>
        /// Created once, on first read, under double-checked locking.
        /// </summary>
        public static SQLDateTimeOffset Instance {
            get{
                if (instance == null)
                {
                    lock(syncRoot)
                    {
                        if(instance == null){
                            instance = new SQLDateTimeOffset();
                        }
                    }
                }
                return instance;
            }
        }
    }
}

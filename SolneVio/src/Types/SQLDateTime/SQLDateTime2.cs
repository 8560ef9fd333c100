/*
 * Supplies the shared datetime2 type, whose bounds match DateTime.MinValue and DateTime.MaxValue,
 * so every DateTime lies inside them. FormateInput writes seven fractional digits, the full
 * 100-nanosecond tick resolution of DateTime, so no part of the value is lost in the text.
 */
using SolneVio.Types;
using SolneVio.Types.SQLDateTime;
using SolneVio;
using System;
using System.Data.SqlTypes;

namespace SolneVio.Types.SQLDateTime
{
    public class SQLDateTime2 : SQLDateTimeType
    {
        private static volatile SQLDateTime2 instance;
        private static object syncRoot = new System.Object();

        public const string TypeName = "datetime2";

        private SQLDateTime2()
        {
            this.MinValue = DateTime.Parse("0001-01-01 00:00:00.0000000");
            this.MaxValue = DateTime.Parse("9999-12-31 23:59:59.9999999");
        }

        public override string FormateInput(DateTime date)
        {
            return date.ToString("yyyy-MM-dd HH:mm:ss.fffffff");
        }

        /// <summary>
        /// Creates the instance lazily under double-checked locking, and the volatile field keeps
        /// other threads from seeing a half-built object.
        /// </summary>
        public static SQLDateTime2 Instance {
            get{
                if (instance == null)
                {
                    lock(syncRoot)
                    {
                        if(instance == null){
                            instance = new SQLDateTime2();
                        }
                    }
                }
                return instance;
            }
        }
    }
}

/*
 * Validates text against the money range through one shared instance. Instance uses double-checked
 * locking: the volatile field lets later reads skip the lock, and the second null test inside the
 * lock keeps two racing threads from each building an object. Validate accepts text that NullValue
 * flags and otherwise parses it as decimal before the range test.
 */
using System;

namespace SolneVio.Types.Double
{
    public class SQLMoney : SQLDoubleType
    {
        private static volatile SQLMoney instance;
        private static object syncRoot = new Object();

        public const string TypeName = "money";

        public static SQLMoney Instance {
            get{
                if (instance == null)
                {
                    lock(syncRoot)
                    {
                        if(instance == null){
                            instance = new SQLMoney();
                        }
                    }
                }
                return instance;
            }
          }

        public override (bool, ErrorType?) Validate(string value, ColumnStructure columnStructure)
        {
            if (NullValue(value))
            {
                return (true,null);
            }

            bool success = decimal.TryParse(value, out decimal decimalValue);
            if (success)
            {
                // Example: 922337203685477.5807 passes, while 922337203685477.5808 exceeds
                // maxValue by 0.0001 and returns boundaries.
                decimal minValue = -922337203685477.5808m;
                decimal maxValue = 922337203685477.5807m;
                if (decimalValue < minValue || decimalValue > maxValue)
                {
                    return (false, ErrorType.boundaries);
                }
                return (true, null);
            }
            else
            {
                return (false, ErrorType.DataStructure);
            }
        }
    }
}

using System;
using System.Data.SqlTypes;

namespace SolneVio.Types.Double
{
    /// <summary>
    /// Single shared instance, created lazily under a lock with a double check; volatile keeps
    /// other threads from seeing a half-built object.
    /// </summary>
    public class SQLFloat : SQLDoubleType
    {
        private static volatile SQLFloat instance;
        private static object syncRoot = new Object();

    
        public const string TypeName = "float";

        public static SQLFloat Instance {
            get{
                if (instance == null)
                {
                    lock(syncRoot)
                    {
                        if(instance == null){
                            instance = new SQLFloat();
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

            // Text that double.TryParse cannot read is reported as DataStructure rather than
            // boundaries.
            bool success = double.TryParse(value, out double doubleValue);
            if (success)
            {
                // Any finite parsed double lies within these limits, so the boundaries branch is
                // reached only by values outside them.
                if (!(doubleValue >= double.MinValue && doubleValue <= double.MaxValue))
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

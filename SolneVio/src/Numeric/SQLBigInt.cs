/*
 * Supplies one shared, lazily built SQLNumericType whose limits cover the full long range,
 * reachable only through Instance because the constructor is private.
 */
namespace SolneVio.Numeric
{
    public class SQLBigInt : SQLNumericType
    {
        private static volatile SQLBigInt instance;
        public const string TypeName = "bigint";
        private SQLBigInt()
        {
            MinValue = long.MinValue;
            MaxValue = long.MaxValue;
        }
        public static SQLBigInt Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // Rechecked under the lock so that two threads that both saw null at the
                        // first check create only one object.
                        if (instance == null)
                            instance = new SQLBigInt();
                    }
                }

                return instance;
            }
        }
        static object syncRoot = new object();
    }
}

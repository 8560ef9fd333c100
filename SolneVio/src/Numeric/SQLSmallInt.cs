/*
 * Supplies one shared SQLNumericType bounded by the 16-bit range -32768 to 32767; Instance builds
 * it once, and a double-checked lock makes concurrent first calls get the same object.
 */
namespace SolneVio.Numeric
{
    public class SQLSmallInt : SQLNumericType
    {
        private static volatile SQLSmallInt instance;
        public const string TypeName = "smallint";
        private SQLSmallInt()
        {
            MinValue = -32768;
            MaxValue = 32767;
        }
        public static SQLSmallInt Instance
        {
            get
            {
                // Unlocked fast path: once the object exists, every call returns without taking
                // the lock.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new SQLSmallInt();
                    }
                }

                return instance;
            }
        }
        static object syncRoot = new object();
    }
}

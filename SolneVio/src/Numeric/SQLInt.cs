/*
 * Supplies one shared SQLNumericType bounded by the 32-bit int range, -2147483648 to 2147483647,
 * which Instance creates lazily under a lock.
 */
namespace SolneVio.Numeric
{
    public class SQLInt : SQLNumericType
    {
        private static volatile SQLInt instance;
        public const string TypeName = "int";
        private SQLInt()
        {
            MinValue = -2147483648;
            MaxValue = 2147483647;
        }
        public static SQLInt Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new SQLInt();
                    }
                }

                return instance;
            }
        }
        /// <summary>
        /// Static field initializers run before Instance is first read, so this lock object exists
        /// even though it is declared last.
        /// </summary>
        static object syncRoot = new object();
    }
}

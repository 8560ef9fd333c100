/*
 * Supplies one shared SQLNumericType restricted to 0 through 1, built on first access to Instance;
 * the private constructor blocks any other instance.
 */
namespace SolneVio.Numeric
{
    public class SQLBit : SQLNumericType
    {
        /// <summary>
        /// volatile, so a thread that reads a non-null reference here also sees the limits the
        /// constructor set.
        /// </summary>
        private static volatile SQLBit instance;
        public const string TypeName = "bit";
        private SQLBit()
        {
            MinValue = 0;
            MaxValue = 1;
        }
        public static SQLBit Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new SQLBit();
                    }
                }

                return instance;
            }
        }
        static object syncRoot = new object();
    }
}

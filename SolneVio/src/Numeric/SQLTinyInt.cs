/*
 * Supplies one shared SQLNumericType for tinyint, an unsigned range from 0 to 255 with no negative
 * values, created lazily through Instance.
 */
namespace SolneVio.Numeric
{
    public class SQLTinyInt : SQLNumericType
    {
        private static volatile SQLTinyInt instance;
        public const string TypeName = "tinyint";
        private SQLTinyInt()
        {
            MinValue = 0;
            MaxValue = 255;
        }
        public static SQLTinyInt Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // Checked again inside the lock because another thread may have created
                        // the object between the first check and acquiring syncRoot.
                        if (instance == null)
                            instance = new SQLTinyInt();
                    }
                }

                return instance;
            }
        }
        static object syncRoot = new object();
    }
}

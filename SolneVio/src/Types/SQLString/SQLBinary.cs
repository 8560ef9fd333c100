/*
 * Supplies one shared SQLStringType whose MaxLength is fixed at 8000, created on first use of
 * Instance under a double-checked lock.
 */
namespace SolneVio.Types.SQLString
{
    public class SQLBinary : SQLStringType
    {
        /// <summary>
        /// volatile, so other threads see a fully constructed object once the reference is
        /// non-null.
        /// </summary>
        private static volatile SQLBinary instance;
        public const string TypeName = "binary";
        private SQLBinary()
        {
            MaxLength = 8000;
        }
        public static SQLBinary Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new SQLBinary();
                    }
                }

                return instance;
            }
        }
        static object syncRoot = new object();
    }
}

/*
 * Supplies one shared SQLStringType for nchar with MaxLength 4000, half the 8000 used by char and
 * binary, created lazily by Instance.
 */
namespace SolneVio.Types.SQLString
{
    public class SQLNChar : SQLStringType
    {
        private static volatile SQLNChar instance;
        public const string TypeName = "nchar";
        private SQLNChar()
        {
            MaxLength = 4000;
        }
        public static SQLNChar Instance
        {
            get
            {
                // Fast path: once the object is created, reads skip the lock entirely.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new SQLNChar();
                    }
                }

                return instance;
            }
        }
        static object syncRoot = new object();
    }
}

/*
 * Supplies one shared SQLStringType with MaxLength 8000 for char columns; the private constructor
 * makes Instance the only access point.
 */
namespace SolneVio.Types.SQLString
{
    public class SQLChar : SQLStringType
    {
        private static volatile SQLChar instance;
        public const string TypeName = "char";
        private SQLChar()
        {
            MaxLength = 8000;
        }
        public static SQLChar Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new SQLChar();
                    }
                }

                return instance;
            }
        }
        /// <summary>
        /// The static initializer runs before Instance is first used, so the lock target is ready
        /// on the first call.
        /// </summary>
        static object syncRoot = new object();
    }
}

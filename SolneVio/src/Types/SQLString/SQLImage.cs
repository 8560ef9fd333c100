/*
 * Supplies one shared SQLStringType with MaxLength set to int.MaxValue, 2147483647; unlike the
 * other string types shown, it defines no TypeName constant.
 */
namespace SolneVio.Types.SQLString
{
    public class SQLImage : SQLStringType
    {
        private static volatile SQLImage instance;
        private SQLImage()
        {
            MaxLength = 2147483647;
        }
        public static SQLImage Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // The second null check under the lock keeps concurrent first callers from
                        // building two objects.
                        if (instance == null)
                            instance = new SQLImage();
                    }
                }

                return instance;
            }
        }
        static object syncRoot = new object();
    }
}

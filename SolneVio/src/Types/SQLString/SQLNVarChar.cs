/*
 * Gives the string-type base its nvarchar setting through MaxLength, set once in a private
 * constructor. The lone instance is created lazily under a double-checked lock, so all callers
 * read the same object.
 */
using System;
using System.Data.SqlTypes;
using System.Resources;


namespace SolneVio.Types.SQLString
{
    /// <summary>
    /// Nvarchar column with the non-max length limit of 4000.
    /// </summary>
    public class SQLNVarChar : SQLStringType
    {
        private static volatile SQLNVarChar instance;
        private static object syncRoot = new Object();
        /// <summary>
        /// Unlike the max variants, this TypeName is declared without new.
        /// </summary>
        public const string TypeName = "nvarchar";

        private SQLNVarChar() {
            MaxLength = 4000;
        }

        public static SQLNVarChar Instance {
            get{
                if (instance == null)
                {
                    lock(syncRoot)
                    {
                        if(instance == null){
                            instance = new SQLNVarChar();
                        }
                    }
                }
                return instance;
            }
        }
    }
}

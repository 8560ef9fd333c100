/*
 * Picks the export connection: SqlConnection for MSSQL, an ODBC DSN for MYSQL.
 */
namespace SolneVio.Services
{
    public enum DbEngine
    {
        MSSQL,
        MYSQL
    }
}

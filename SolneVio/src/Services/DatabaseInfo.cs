/*
 * Holds the settings for reaching one database: the engine, server, database name, port, an
 * optional DSN, and either a user id and password or an integrated-security flag. The constructor
 * fills every property once, and all setters stay public, so callers may change any value later.
 */
namespace SolneVio.Services
{
    public class DatabaseInfo
    {
        public DbEngine EngineType{ get; set; }

        public string DatabaseDSN { get; set; }

        public string DatabaseServer { get; set; }

        public string DatabaseName { get; set; }

        public string UserId { get; set; }

        public string Password { get; set; }

        public string Port { get; set; }

        public bool IntegratedSecurity { get; set; }

        /// <summary>
        /// databaseDSN defaults to null when omitted, and port is kept as text without being
        /// checked or parsed.
        /// </summary>
        public DatabaseInfo(DbEngine engineType,string databaseServer, string databaseName, string userId, string password, bool integratedSecurity, string port,string databaseDSN = null)
        {
            EngineType = engineType;
            DatabaseDSN = databaseDSN;
            DatabaseServer = databaseServer;
            DatabaseName = databaseName;
            UserId = userId;
            Password = password;
            IntegratedSecurity = integratedSecurity;
            Port = port;
        }
    }
}

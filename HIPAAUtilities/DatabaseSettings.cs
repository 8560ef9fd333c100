namespace HIPAAUtilities
{
    /// <summary>
    /// Where a program's database is: server type ("SQL Server", "MySQL", "ODBC", "Oracle",
    /// "DB2"), DSN (the ODBC data source, or the server host for a direct connection), database,
    /// user, password and port.
    /// </summary>
    public partial class DatabaseSettings
    {
        public static bool OracleIsSupported { get; set; }
        public static bool Db2IsSupported { get; set; }

        public DatabaseSettings()
        {
        }

        public DatabaseSettings(string serverType, string dsn, string database, string username, string password,
            bool directConnection, string port, bool tested)
        {
            ServerType = serverType ?? "";
            DSN = dsn ?? "";
            Database = database ?? "";
            Username = username ?? "";
            Password = password ?? "";
            DirectConnection = directConnection;
            Port = port ?? "";
            Tested = tested;
        }

        public string ServerType { get; set; } = "";
        public string DSN { get; set; } = "";
        public string Database { get; set; } = "";
        public string Username { get; set; } = "";
        public string Password { get; set; } = "";
        public string Port { get; set; } = "";
        public bool DirectConnection { get; set; }
        public bool Tested { get; set; }

        /// <summary>
        /// The connection settings stored for a program ("" = the running program), group
        /// "Database Server"; a password stored encrypted is decrypted.
        /// </summary>
        public static DatabaseSettings GetCommonDatabaseSettings(string programHive)
        {
            var reg = new CommonSettingsRegistry(programHive);
            var password = reg.RegistryValue("Password");
            if (reg.BooleanValue("PasswordEncrypted"))
                password = EncryptionUtil.GetDecryptedString(password);
            return new DatabaseSettings(reg.RegistryValue("Type"), reg.RegistryValue("DSN"), reg.RegistryValue("Database"),
                reg.RegistryValue("Username"), password, reg.BooleanValue("DirectConnection"), reg.RegistryValue("Port"),
                reg.BooleanValue("Tested"));
        }

        private sealed class CommonSettingsRegistry : RegistryUtil
        {
            public CommonSettingsRegistry(string programHive) : base(programHive)
            {
                CommonDatabaseKeys();
            }
        }
    }
}

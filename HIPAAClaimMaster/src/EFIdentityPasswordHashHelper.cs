/*
 * Checks sign-in credentials against an AspNetUsers table in SQL Server and looks up a user whose
 * ProviderNPI is NULL. BuildConnectionString turns DatabaseSettings into a connection string,
 * which both query methods open through SqlConnection. ValidateUser reads the stored PasswordHash
 * and ProviderNPI for a user name and passes the hash to VerifyHashedPassword. That method checks
 * the marker byte, then VerifyHashedPasswordV3 parses the header, reruns PBKDF2 through Pbkdf2 and
 * compares the bytes with ByteArraysEqual. No state is kept between calls, and each query method
 * opens and disposes its own connection.
 */
using HIPAAUtilities;
using System;
using System.Data.SqlClient;
using System.Security.Cryptography;

namespace HIPAAClaimMaster
{
    public class EFIdentityPasswordHashHelper
    {
        /// <summary>
        /// Picks one of three connection string formats from ServerType; the string is built by
        /// plain concatenation of the settings values.
        /// </summary>
        public static string BuildConnectionString(DatabaseSettings dbsettings)
        {
            string conString = string.Empty;
            // Contains is case-sensitive, so a ServerType of "sql server" does not match here or
            // in the MySQL test and falls through to the DSN branch.
            if (dbsettings.ServerType.Contains("SQL Server"))
            {
                if (string.IsNullOrEmpty(dbsettings.Username) && string.IsNullOrEmpty(dbsettings.Password))
                {
                    // With no credentials, an empty Port or 1433 gives
                    // "Server=host;Database=db;Integrated Security=True;", while Port 1500 gives
                    // "Server=host,1500;…".
                    if (string.IsNullOrEmpty(dbsettings.Port) || dbsettings.Port == "1433" || dbsettings.ServerType.ToLower().Contains("integrated"))
                        conString = "Server=" + dbsettings.DSN + ";Database=" + dbsettings.Database + ";Integrated Security=True;";
                    else
                        conString = "Server=" + dbsettings.DSN + "," + dbsettings.Port + ";Database=" + dbsettings.Database + ";Integrated Security=True;";
                }
                else
                {
                    // With credentials the port is appended only when one is given, so an empty
                    // Port leaves the server name as it is.
                    conString = "Server=" + dbsettings.DSN + (string.IsNullOrEmpty(dbsettings.Port) ? "" : "," + dbsettings.Port) + ";Database=" + dbsettings.Database + ";User Id=" + dbsettings.Username + ";Password=" + dbsettings.Password + ";";
                }
            }
            else if (dbsettings.ServerType.Contains("MySQL"))
            {
                // The MySQL form always writes a Port key, even when Port is empty.
                conString
                      = "Server=" + dbsettings.DSN + ";" +
                      "Port=" + dbsettings.Port + ";" +
                      "Database=" + dbsettings.Database + ";" +
                      "Uid=" + dbsettings.Username + ";" +
                      "Pwd=" + dbsettings.Password + ";";
            }
            else
            {
                // Any other server type is addressed by DSN name instead of by host.
                conString
                    = "DSN=" + dbsettings.DSN + ";" +
                    "Database=" + dbsettings.Database + ";" +
                    "Uid=" + dbsettings.Username + ";" +
                    "Pwd=" + dbsettings.Password + ";";
            }
            return conString;
        }
        /// <summary>
        /// The return value is either an email or a message text, so callers must check found
        /// before using it as an address.
        /// </summary>
        public static string GetFirstSuperAdmin( DatabaseSettings dbsettings, out bool found)
        {
            // Connection string to the database (adjust as needed)

            string connectionString = BuildConnectionString(dbsettings);

            using (var connection = new SqlConnection(connectionString))
            {
                connection.Open();

                // Check if the table 'AspNetUsers' exists
                var tableCheckQuery = "IF OBJECT_ID('AspNetUsers', 'U') IS NOT NULL SELECT 1 ELSE SELECT 0";
                var tableCheckCommand = new SqlCommand(tableCheckQuery, connection);
                // The check query selects the literal 1 or 0, so the scalar casts straight to int.
                var tableExists = (int)tableCheckCommand.ExecuteScalar() == 1;

                if (!tableExists)
                {
                    found = false;
                    return "Table 'AspNetUsers' does not exist.";
                }

                // Check if the column 'ProviderNPI' exists
                var columnCheckQuery = @"
                        SELECT COUNT(*) 
                        FROM INFORMATION_SCHEMA.COLUMNS 
                        WHERE TABLE_NAME = 'AspNetUsers' AND COLUMN_NAME = 'ProviderNPI'";
                var columnCheckCommand = new SqlCommand(columnCheckQuery, connection);
                // COUNT(*) yields an int, and the column counts as present only when exactly one
                // matching row comes back.
                var columnExists = (int)columnCheckCommand.ExecuteScalar() == 1;

                if (!columnExists)
                {
                    found = false;
                    return "Column 'ProviderNPI' does not exist in 'AspNetUsers' table.";
                }

                // Query to Get First Super Admin email


                var selectQuery1 = "SELECT Email FROM AspNetUsers WHERE ProviderNPI IS NULL";

                var selectCommand = new SqlCommand(selectQuery1, connection);

                using (var reader = selectCommand.ExecuteReader())
                {
                    // Only the first row is read; with several NULL-NPI users, the one returned is
                    // whichever row the server sends first.
                    if (reader.Read())
                    {
                        found = true;
                        return reader["Email"].ToString();
                    }
                    else
                    {
                        found = false;
                        return "No Super Admin Emails Found.";
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only when the user exists, the password matches the stored hash, and
        /// ProviderNPI is NULL; an unknown user name returns false before any hashing.
        /// </summary>
        public static bool ValidateUser(string username, string inputPassword, DatabaseSettings dbsettings)
        {
            // Connection string to the database (adjust as needed)

            string connectionString = BuildConnectionString(dbsettings);

            // SQL query to retrieve the stored PasswordHash for the given username
            string storedPasswordHash = null;
            bool isNPINull = false;
            using (var connection = new SqlConnection(connectionString))
            {
                connection.Open();
                var selectQuery = "SELECT PasswordHash, ProviderNPI FROM AspNetUsers WHERE UserName = @UserName";
                var selectCommand = new SqlCommand(selectQuery, connection);
                selectCommand.Parameters.AddWithValue("@UserName", username);

                using (var reader = selectCommand.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        storedPasswordHash = reader["PasswordHash"].ToString();
                        // A NULL PasswordHash becomes an empty string via DBNull.ToString, which
                        // decodes to an empty array and fails the length check in
                        // VerifyHashedPassword.
                        isNPINull = reader["ProviderNPI"] == DBNull.Value;
                    }
                    else
                    {
                        // User not found
                        return false;
                    }
                }
            }

            // Verify the password
            return VerifyHashedPassword(storedPasswordHash, inputPassword) && isNPINull;
        }

        // Verify the hashed password (based on the Identity V3 algorithm)
        public static bool VerifyHashedPassword(string storedPasswordHash, string providedPassword)
        {
            // Convert stored password hash from Base64 string
            var hashedPassword = Convert.FromBase64String(storedPasswordHash);

            // First byte is the version, must be 1 for ASP.NET Identity 3.0+
            if (hashedPassword.Length == 0 || hashedPassword[0] != 1)
                return false;

            // Call VerifyHashedPasswordV3 to handle the password verification
            return VerifyHashedPasswordV3(hashedPassword, providedPassword);
        }

        // Verify the V3 hashed password using PBKDF2
        private static bool VerifyHashedPasswordV3(byte[] hashedPassword, string password)
        {
            // Any exception from a short or malformed array, such as an index past the end or an
            // oversized salt length in BlockCopy, is caught and reported as a failed match.
            try
            {
                // Extract parameters from the hashed password
                var iterationCount = (int)ReadNetworkByteOrder(hashedPassword, 5);
                // The header is byte 0 as marker, bytes 1 to 4 unread, bytes 5 to 8 the iteration
                // count and bytes 9 to 12 the salt length, so the salt starts at offset 13.
                var saltLength = (int)ReadNetworkByteOrder(hashedPassword, 9);

                // Validate salt length
                if (saltLength < 16)
                    return false;

                // Extract salt
                var salt = new byte[saltLength];
                Buffer.BlockCopy(hashedPassword, 13, salt, 0, salt.Length);

                // Extract hash from stored password
                var storedHashLength = hashedPassword.Length - 13 - salt.Length;
                // For example, a 61-byte array with a 16-byte salt leaves 61 - 13 - 16 = 32 hash
                // bytes; fewer than 16 bytes is rejected.
                if (storedHashLength < 16)
                    return false;

                var storedHash = new byte[storedHashLength];
                Buffer.BlockCopy(hashedPassword, 13 + salt.Length, storedHash, 0, storedHash.Length);

                // Compute hash for provided password
                var computedHash = Pbkdf2(password, salt, iterationCount, storedHashLength);

                // Compare stored hash with computed hash
                return ByteArraysEqual(storedHash, computedHash);
            }
            catch
            {
                return false;
            }
        }

        // PBKDF2 key derivation
        private static byte[] Pbkdf2(string password, byte[] salt, int iterationCount, int numBytesRequested)
        {
            // The PRF is fixed to HMAC-SHA256, and requesting storedHashLength bytes makes the
            // derived key the same length as the stored one for the comparison.
            using (var deriveBytes = new Rfc2898DeriveBytes(password, salt, iterationCount, HashAlgorithmName.SHA256))
            {
                return deriveBytes.GetBytes(numBytesRequested);
            }
        }

        // Helper to read network byte order (big-endian)
        private static uint ReadNetworkByteOrder(byte[] buffer, int offset)
        {
            // Combines four bytes with the first as most significant; bytes 00 00 27 10 give
            // 10000.
            return ((uint)buffer[offset] << 24)
                 | ((uint)buffer[offset + 1] << 16)
                 | ((uint)buffer[offset + 2] << 8)
                 | ((uint)buffer[offset + 3]);
        }

        // Compare two byte arrays safely
        private static bool ByteArraysEqual(byte[] a, byte[] b)
        {
            // Differing lengths return at once, but equal-length arrays are always walked to the
            // end.
            if (a.Length != b.Length)
                return false;

            var result = true;
            // Mismatches are folded into result with &= rather than returning early, so every byte
            // is compared whatever the first difference is.
            for (int i = 0; i < a.Length; i++)
            {
                result &= (a[i] == b[i]);
            }
            return result;
        }
    }
}

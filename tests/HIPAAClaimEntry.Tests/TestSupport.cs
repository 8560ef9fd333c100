using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using HIPAAUtilities;
using MySqlConnector;

namespace HIPAAClaimEntry.Tests
{
    /// <summary>
    /// What the tests share: the test database (MariaDB on 127.0.0.1, schema of the stored
    /// entities), ClaimEntry.xml where the claim entry looks for it, and message boxes answered
    /// automatically with what they said recorded.
    /// </summary>
    internal static class TestSupport
    {
        public const string Database = "hipaa004_test";
        private static bool _ready;

        public static DatabaseSettings Settings =>
            new DatabaseSettings("MySQL", "127.0.0.1", Database, "hipaa", "hipaa", true, "3306", true);

        public static void Prepare()
        {
            if (_ready) return;
            string dir = Path.GetDirectoryName(typeof(TestSupport).Assembly.Location);
            using (var connection = new MySqlConnection("Server=127.0.0.1;Port=3306;User ID=hipaa;Password=hipaa"))
            {
                connection.Open();
                Execute(connection, "DROP DATABASE IF EXISTS " + Database + "; CREATE DATABASE " + Database + "; USE " + Database + ";");
                Execute(connection, File.ReadAllText(Path.Combine(dir, "StoredEntities.MySQL.sql")));
                // The program's database holds the code tables too; a claim entry opened after another one looks its codes up there.
                Execute(connection, "CREATE TABLE ProcedureCodes (CODE VARCHAR(20) NOT NULL, DESCRIPTION VARCHAR(1000), SHORT_DESC VARCHAR(100), TYPE VARCHAR(10) NOT NULL, PRIMARY KEY (CODE, TYPE))");
            }
            // DictionariesEntry reads ClaimEntry.xml from <CommonAppData>\HIPAASuite\<ProductName>\Configuration.
            string config = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                "HIPAASuite", Application.ProductName, "Configuration");
            Directory.CreateDirectory(config);
            File.Copy(Path.Combine(dir, "Configuration", "ClaimEntry.xml"), Path.Combine(config, "ClaimEntry.xml"), true);
            _ready = true;
        }

        public static void Execute(MySqlConnection connection, string sql)
        {
            using (var command = new MySqlCommand(sql, connection)) command.ExecuteNonQuery();
        }

        public static object Scalar(string sql)
        {
            using (var connection = new MySqlConnection("Server=127.0.0.1;Port=3306;User ID=hipaa;Password=hipaa;Database=" + Database))
            using (var command = new MySqlCommand(sql, connection))
            {
                connection.Open();
                return command.ExecuteScalar();
            }
        }

        /// <summary>
        /// Runs the action while every dialog that opens is closed with the given answer; returns
        /// the captions and texts of the dialogs.
        /// </summary>
        public static List<string> AnswerDialogs(DialogResult answer, Action action)
        {
            var seen = new List<string>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!form.Modal) continue;
                    seen.Add(form.Text + ": " + string.Join(" ", form.Controls.Cast<Control>().Select(c => c.Text)) + DialogText(form));
                    form.DialogResult = answer;
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return seen;
        }

        private static string DialogText(Form form)
        {
            // Mono's message box keeps its text in a private field.
            var field = form.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            return field == null ? "" : " " + field.GetValue(form);
        }

        public static T Field<T>(object owner, string name) where T : class =>
            owner.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance)?.GetValue(owner) as T;
    }
}

/*
 * Extends DatabaseUtil to open connections in test, production, alternate-program, bare and
 * image-index modes, each taking its settings from registry wrappers. The test and production
 * opens first load the header and detail field-name maps (mDictHeader, mDictDetail), then open the
 * connection, then read the header and detail table names. The program hive stored on the instance
 * decides which registry and which field maps production uses. A process-wide code lookup keeps
 * one static connection and provider, opened lazily through a production wrapper. The
 * canCodeLookup flag turns lookups off after missing configuration or an error, and
 * CloseCodeLookupConnection releases the connection and turns them back on.
 */
using System;
using System.Data.Common;
using System.Collections.Generic;
using System.Windows.Forms;

using HIPAAUtilities;
using HIPAAUtilities.Database;
using HIPAABase;

namespace HIPAAClaimMaster.Classes
{
    public class DatabaseWrapper : DatabaseUtil
    {
        /// <summary>
        /// Only the Open*SQLConnection methods below assign these, through the protected setters;
        /// they stay null until one of those calls returns.
        /// </summary>
        string headerTable;
        string detailTable;

        public string HeaderTable
        {
            get { return headerTable; }
            protected set { headerTable = value; }
        }

        public string DetailTable
        {
            get { return detailTable; }
            protected set { detailTable = value; }
        }

        /// <summary>
        /// Registry used by OpenProductionSQLConnection when no program hive is set.
        /// </summary>
        private readonly RegistryUtil _reg;

        private readonly string _headerFieldsHive;
        private readonly string _detailFieldsHive;

        /// <summary>
        /// Public maps filled by the Load*Collections methods; null until one of them runs, and
        /// replaced with new instances on each load.
        /// </summary>
        public Dictionary<string, string> mDictHeader;
        public Dictionary<string, string> mDictDetail;

        /// <summary>
        /// Once set, by either the constructor or OpenProductionSQLConnection, it stays set; a
        /// later production open with an empty programHive keeps using it.
        /// </summary>
        private string _programHive;
        /// <summary>
        /// "T" after OpenTestSQLConnection and "P" after OpenProductionSQLConnection; the bare,
        /// data and image-index opens leave it unchanged.
        /// </summary>
        protected string ConnectionType;

        /// <summary>
        /// Both constructors set the header and detail field hives.
        /// </summary>
        public DatabaseWrapper()
            : base(true, true, true)
        {
            _headerFieldsHive = "ClaimFields";
            _detailFieldsHive = "ClaimDetailFields";
            // The default constructor takes its registry from RegistryWrapper.GetRegistryWrapper
            // and leaves _programHive null, so production opens use the standard field maps.
            _reg = RegistryWrapper.GetRegistryWrapper();
        }

        /// <summary>
        /// The program hive is stored here; a non-empty hive makes OpenProductionSQLConnection
        /// use the alt registry and alt field maps.
        /// </summary>
        public DatabaseWrapper(RegistryUtil reg, string programHive)
            : base(true, true, true)
        {
            _headerFieldsHive = "ClaimFields";
            _detailFieldsHive = "ClaimDetailFields";
            _reg = reg;
            _programHive = programHive;
        }

        public void OpenTestSQLConnection(bool _closeConnection = false)
        {
            ConnectionType = "T";
            // The maps load before the connection opens, but the table names are read only after
            // OpenSQLConnection returns. They come from the standard registry's
            // "ClaimHeaderT"/"ClaimDetailT" keys, not from _reg.
            LoadCollectionsTest();
            DbSettings = GetTestDbSettins();
            ServerType = DbSettings.ServerType;
            base.OpenSQLConnection(DbSettings, _closeConnection);

            RegistryWrapper reg = RegistryWrapper.GetRegistryWrapper();
            HeaderTable = reg.RegistryValue("ClaimHeaderT");
            DetailTable = reg.RegistryValue("ClaimDetailT");
        }

        public void OpenProductionSQLConnection(bool _closeConnection = false, string programHive = "", bool updateReg = false)
        {
            // when we're directed to connect to the alt program, we have to set _programHive then
            // connect to SQL and let it know this is the alt program
            if (!string.IsNullOrEmpty(programHive))
            {
                // Overwrites the stored hive rather than using it for this call only.
                _programHive = programHive;
            }

            this.ConnectionType = "P";

            // The registry chosen here is used for UpdateItems and for the table-name keys after
            // the connection opens.
            RegistryUtil reg = string.IsNullOrEmpty(_programHive)
                ? this._reg
                : RegistryWrapper.GetAltRegistryWrapper();

            if (updateReg) reg.UpdateItems();

            // The same hive test picks the field maps, and the hive is also passed to
            // GetCommonDatabaseSettings; an empty or null hive means standard settings.
            if (string.IsNullOrEmpty(_programHive))
            {
                LoadCollections();
            }
            else
            {
                LoadAltCollections(_programHive);
            }

            DbSettings = DatabaseSettings.GetCommonDatabaseSettings(_programHive);
            ServerType = DbSettings.ServerType;

            base.OpenSQLConnection(DbSettings, _closeConnection);

            HeaderTable = reg.RegistryValue("ClaimHeader");
            DetailTable = reg.RegistryValue("ClaimDetail");
        }

        /// <summary>
        /// Opens with production settings only: no field maps, table names or ConnectionType are
        /// loaded, so those keep whatever an earlier open left.
        /// </summary>
        public void OpenBareSQLConnection()
        {
            DbSettings = GetProductionDbSettins();
            ServerType = DbSettings.ServerType;
            base.OpenSQLConnection(DbSettings);
        }

        /// <summary>A wrapper not opened before connects with the program's production settings.</summary>
        public override bool OpenDataConnection(bool closeConnection = false)
        {
            // Keeps settings from any earlier open; for example, after OpenTestSQLConnection this
            // reuses the test settings.
            DbSettings = DbSettings ?? GetProductionDbSettins();
            return OpenDataConnectionWithOracle(Classes.Log.GetLog(), closeConnection);
        }

        public void OpenImageIndexConnection()
        {
            RegistryWrapper reg = RegistryWrapper.GetRegistryWrapper();
            string imageIndexDB = "";
            string imageIndexType = "";
            string imageIndexDSN = "";
            string imageIndexUsername = "";
            string imageIndexPassword = "";
            // Each image-index setting falls back to "" when its registry key returns null.
            if (reg["ImageIndexDatabase"] != null)
            {
                imageIndexDB = (string)reg["ImageIndexDatabase"];
            }
            if (reg["ImageIndexType"] != null)
            {
                imageIndexType = (string)reg["ImageIndexType"];
            }
            if (reg["ImageIndexDSN"] != null)
            {
                imageIndexDSN = (string)reg["ImageIndexDSN"];
            }
            if (reg["ImageIndexUsername"] != null)
            {
                imageIndexUsername = (string)reg["ImageIndexUsername"];
            }
            if (reg["ImageIndexPassword"] != null)
            {
                imageIndexPassword = (string)reg["ImageIndexPassword"];
            }
            bool directConnection = reg.BooleanValue("ImageIndexDirectConnection");
            string imageIndexPort = reg.RegistryValue("ImageIndexPort");

            try
            {
                base.OpenSQLConnection(imageIndexDB, imageIndexType, imageIndexDSN,
                    imageIndexUsername, imageIndexPassword, false, directConnection, imageIndexPort);
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so this method returns normally even when the
                // connection did not open.
                Classes.Log.GetLog().ErrorMessage(ex);
            }
        }

        public void LoadCollections()
        {
            mDictHeader = new Dictionary<string, string>();
            LoadDictionary(_headerFieldsHive, mDictHeader);
            if (mDictHeader.ContainsKey("K3"))
            {
                // Adds ten derived header entries; with "K3" mapped to "CLM_K3", the loop adds
                // "K3_1" -> "CLM_K3_1" through "K3_10" -> "CLM_K3_10". Dictionary.Add throws if
                // the hive already supplied one of these keys.
                for (int j = 1; j <= 10; j++)
                {
                    mDictHeader.Add("K3_" + j.ToString(), (mDictHeader["K3"] + "_" + j.ToString()));
                }
            }

            mDictDetail = new Dictionary<string, string>();
            LoadDictionary(_detailFieldsHive, mDictDetail);
            if (mDictDetail.ContainsKey("LineK3"))
            {
                for (int j = 1; j <= 10; j++)
                {
                    // Detail entries use two-digit suffixes: with "LineK3" mapped to "LN_K3", it
                    // adds "LineK3_01" -> "LN_K3_01" through "LineK3_10" -> "LN_K3_10".
                    mDictDetail.Add("LineK3_" + j.ToString("00"), (mDictDetail["LineK3"] + "_" + j.ToString("00")));
                }
            }
        }

        public void LoadAltCollections(string altProgramHub)
        {
            mDictHeader = new Dictionary<string, string>();
            // Same expansion as LoadCollections, but the fixed hive names are looked up under the
            // alternate program hub.
            LoadAltDictionary("ClaimFields", altProgramHub, mDictHeader);
            if (mDictHeader.ContainsKey("K3"))
            {
                for (int j = 1; j <= 10; j++)
                {
                    mDictHeader.Add("K3_" + j.ToString(), (mDictHeader["K3"] + "_" + j.ToString()));
                }
            }

            mDictDetail = new Dictionary<string, string>();
            LoadAltDictionary("ClaimDetailFields", altProgramHub, mDictDetail);
            if (mDictDetail.ContainsKey("LineK3"))
            {
                for (int j = 1; j <= 10; j++)
                {
                    mDictDetail.Add("LineK3_" + j.ToString("00"), (mDictDetail["LineK3"] + "_" + j.ToString("00")));
                }
            }
        }

        public void LoadCollectionsTest()
        {
            mDictHeader = new Dictionary<string, string>();
            // The "T"-suffixed hives hold the test field maps; the K3 expansion is the same as in
            // production.
            LoadDictionary("ClaimFieldsT", mDictHeader);
            if (mDictHeader.ContainsKey("K3"))
            {
                for (int j = 1; j <= 10; j++)
                {
                    mDictHeader.Add("K3_" + j.ToString(), (mDictHeader["K3"] + "_" + j.ToString()));
                }
            }

            mDictDetail = new Dictionary<string, string>();
            LoadDictionary("ClaimDetailFieldsT", mDictDetail);
            if (mDictDetail.ContainsKey("LineK3"))
            {
                for (int j = 1; j <= 10; j++)
                {
                    mDictDetail.Add("LineK3_" + j.ToString("00"), (mDictDetail["LineK3"] + "_" + j.ToString("00")));
                }
            }
        }

        #region Code Lookup
        /// <summary>
        /// Static state shared by every caller in the process; once false, CodeLookup returns ""
        /// without touching the database.
        /// </summary>
        public static bool canCodeLookup = true;
        static DbConnection codeLookupConnection;
        static DbProviderFactory codeLookupProvider;

        public static string CodeLookup(string code)
        {
            // if the shared connection failed, just return early.
            if (!canCodeLookup)
            {
                return "";
            }

            RegistryWrapper reg = RegistryWrapper.GetRegistryWrapper();

            if (reg["CodeTable"] == null || reg["CodeTable"].ToString() == "" ||
                reg["CodeField"] == null || reg["CodeField"].ToString() == "" ||
                reg["CodeDescription"] == null || reg["CodeDescription"].ToString() == "")
            {
                // Missing configuration turns lookups off with no connection open, so
                // CloseCodeLookupConnection cannot turn them back on; only setting canCodeLookup
                // directly does.
                canCodeLookup = false;
                return "";
            }

            try
            {
                if (codeLookupConnection == null)
                {
                    // The first successful call opens a production connection and keeps it and its
                    // provider for later calls; the temporary wrapper itself is not kept.
                    DatabaseWrapper db = new DatabaseWrapper();
                    db.OpenProductionSQLConnection();
                    if (db.CurrentConnection == null)
                    {
                        // If opening the connection failed, just return early.
                        canCodeLookup = false;
                        return "";
                    }

                    codeLookupConnection = db.CurrentConnection;
                    codeLookupProvider = db.provider;
                }

                // A null code becomes ""; single quotes are doubled, so O'Neil is sent as
                // 'O''Neil'.
                string safeCode = (code ?? "").Replace("'", "''");

                DbCommand dbCmd = codeLookupProvider.CreateCommand();
                dbCmd.Connection = codeLookupConnection;
                dbCmd.CommandText = "SELECT " + reg["CodeDescription"]?.ToString() + " FROM " + reg["CodeTable"]?.ToString() + " where " + reg["CodeField"]?.ToString() + "='" + safeCode + "'";
                DbDataReader dbReader = dbCmd.ExecuteReader();
                string desc = "";
                // If several rows match, the last row's first column wins; no match returns "".
                while (dbReader.Read())
                {
                    desc = dbReader[0].ToString();
                }

                dbReader.Close();
                dbReader.Dispose();
                dbCmd.Dispose();

                return desc;
            }
            catch (Exception ex)
            {
                Classes.Log.GetLog().ErrorMessage("Error in CodeLookup :" + Environment.NewLine + ex.Message, "Error");
                // Closing first resets canCodeLookup to true, so the assignment after it must
                // follow to keep lookups off after an error.
                CloseCodeLookupConnection();
                canCodeLookup = false;
                return "";
            }
        }


        /// <summary>
        /// Does nothing when no connection is open, and in that case canCodeLookup is left as it
        /// is.
        /// </summary>
        public static void CloseCodeLookupConnection()
        {
            if (codeLookupConnection != null)
            {
                codeLookupConnection.Close();
                codeLookupConnection.Dispose();
                codeLookupConnection = null;
                canCodeLookup = true;
            }
        }
        #endregion

        #region Private methods

        internal static DatabaseSettings GetProductionDbSettins()
        {
            // An empty hive gives the same standard settings that OpenProductionSQLConnection uses
            // when no program hive is set.
            return DatabaseSettings.GetCommonDatabaseSettings("");
        }

        internal static DatabaseSettings GetTestDbSettins()
        {
            RegistryWrapper reg = RegistryWrapper.GetRegistryWrapper();

            // Test settings come from "T"-suffixed keys in the standard registry.
            return new DatabaseSettings(reg.RegistryValue("TypeT"), reg.RegistryValue("DSNT"), reg.RegistryValue("DatabaseT"),
                reg.RegistryValue("UsernameT"), reg.RegistryValue("PasswordT"), reg.BooleanValue("DirectConnectionT"), reg.RegistryValue("PortT"),
                reg.BooleanValue("TestedT"));
        }

        #endregion

    }
}

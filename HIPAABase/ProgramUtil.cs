using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using HIPAAUtilities;

namespace HIPAABase
{
    public static partial class ProgramUtil
    {
        /// <summary>Visual styles and GDI+ text rendering for every window the program opens.</summary>
        public static void SetDefaultAppSettings(LogUtil log)
        {
            Application.EnableVisualStyles();
            try {
                Application.SetCompatibleTextRenderingDefault(false);
            } catch (InvalidOperationException ex) {
                log.LogEvent(ex.Message);
            }
        }
    }

    public static partial class HDPIWrapper
    {
        [DllImport("user32.dll")]
        private static extern bool SetProcessDPIAware();

        /// <summary>Makes the process DPI aware on Windows; other platforms scale on their own.</summary>
        public static void SetHDPI()
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                SetProcessDPIAware();
        }
    }

    public static partial class RegistryMigrationWrapper
    {
        /// <summary>
        /// Settings of this build are written at the top level from the start (RegistryUtil), so
        /// there is no older layout to move.
        /// </summary>
        public static void CheckIfRegistryUsingTopLevel()
        {
        }
    }

    public static partial class HandlingPBKDF2
    {
        /// <summary>
        /// This build stores no password hashed the old way (the database password is encrypted
        /// by EncryptionUtil), so there is nothing to re-hash.
        /// </summary>
        public static void MigrateIfNecessary()
        {
        }
    }
}

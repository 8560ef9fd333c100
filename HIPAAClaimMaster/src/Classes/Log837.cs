/*
 * Gives the program one shared logger, built when the class loads, whose logging and records-only
 * switches come from the registry's "Log" and "RecordsOnlyInLog" flags.
 */
#region

using HIPAABase;
using HIPAAUtilities;

#endregion

namespace HIPAAClaimMaster.Classes;

public class Log837 : LogUtil
{
    public static readonly Log837 _instance = new();

    public Log837()
        : base((DatabaseSettings)null, null)
    {
        FileIsOpen = false;
        var reg = RegistryWrapper.GetRegistryWrapper();

        WriteLog = reg.BooleanValue("Log");
        WithoutMessage = reg.BooleanValue("RecordsOnlyInLog");
    }


    public static Log837 GetLog()
    {
        return _instance;
    }
}

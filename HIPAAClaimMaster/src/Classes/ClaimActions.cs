/*
 * Holds single-character claim action codes as public static, non-readonly char fields: letters,
 * plus the digits '1' and '2'.
 */
namespace HIPAAClaimMaster.Classes
{
    public class ClaimActions
    {
        public static char ClaimWithNoChanges = 'N';
        public static char ErrorsInProcess = 'E';
        public static char ClaimStatusSent = 'S';
        public static char EligibilitySent = 'L';

        public static char ClaimReadyForExport = '1';
        public static char ClaimFileCreated = '2';
    }
}

/*
 * Two notification kinds, where Warning is 0 and Info is 1.
 */
namespace HIPAADashboardLicensingStd.Data.Enums
{
    public enum NotificationTypeEnum
    {
        Warning,
        Info
    }
}

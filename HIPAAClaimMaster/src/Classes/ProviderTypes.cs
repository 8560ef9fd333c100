/*
 * Fourteen provider roles with values 0 to 13 in the order declared. BillingProvider is set to 13
 * explicitly, so adding members before it cannot change its value.
 */
namespace HIPAAClaimMaster.Classes
{
    internal enum ProviderTypes
    {
        ReferringProvider,     
        PrimaryCareProvider, 
          RenderingProvider,
            PurchasedServise,
            ServiceFacility,
            SupervisingProvider,
            AttendingProvider,
            OperatingPhysician,
            OtherProvider,
        OrderingProvider,
        AssistantSurgeon,
        AmbulancePickUp,
        AmbulanceDropOff,
        BillingProvider = 13

    }
}

/*
 * Implicitly numbered subscription outcomes from OK at 0 to UserIsStillSubscribedToSatellite at
 * 12, so default(SubscriptionRequestStatus) is OK.
 */
namespace CalneFen
{
    public enum SubscriptionRequestStatus
    {
        OK,
        UserAlreadySubribed,
        EventIsFull,
        InvalidRanking,
        EventLocked,
        InvalidPassword,
        SSNAlreadySubscribed,
        EventIsInMaintenance,
        IPAddressIsAlreadySubscribed,
        UserIsBlocked,
        EventIsReserved,
        RPCAddressIsAlreadySubscribed,
        UserIsStillSubscribedToSatellite
    }
}

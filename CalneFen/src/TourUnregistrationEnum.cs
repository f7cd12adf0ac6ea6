/*
 * Explicit unregistration results, from SuccessfullUnregistration at 0 to
 * CannotUnregisterWonSatellite at 3.
 */
namespace CalneFen
{
    public enum TourUnregistrationEnum
    {
        SuccessfullUnregistration = 0,
        GenericError = 1,
        CannotUnregisterFromFullSitGo = 2,
        CannotUnregisterWonSatellite = 3
    }
}

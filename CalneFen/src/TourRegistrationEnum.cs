/*
 * Codes 9 to 12 match ServerReplyCode's tournament registration replies; WrongPassword is 77.
 */
namespace CalneFen
{
    public enum TourRegistrationEnum
    {
        Registered = 9,
        AlreadyRegistered = 10,
        NotCredit = 11,
        RegistrationClosed = 12,
        WrongPassword = 77
    }
}

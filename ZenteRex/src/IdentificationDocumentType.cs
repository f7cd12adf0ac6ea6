/*
 * Lists document kinds, 0 to 3; Undefined, at 0, is what an unset field holds.
 */
namespace ZenteRex
{
    public enum IdentificationDocumentType
    {
        Undefined = 0,
        DriverLicence = 1,
        Passport = 2,
        ID = 3
    }
}

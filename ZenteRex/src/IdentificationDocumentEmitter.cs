/*
 * Lists issuers with fixed values 0 to 6; Undefined is 0, the default for an unset field.
 */
namespace ZenteRex
{
    public enum IdentificationDocumentEmitter
    {
        Undefined = 0,
        RegistryOffice = 1,
        MinistryOfTransport = 2,
        RoadTrafficOffice = 3,
        Prefecture = 4,
        PoliceHeadquarters = 5,
        Other = 6
    }
}

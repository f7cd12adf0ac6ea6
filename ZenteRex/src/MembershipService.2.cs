using ZenteRex.Enum;
using Newtonsoft.Json;

namespace ZenteRex
{
    /// <summary>
    /// Endpoint addresses. All except Brand use https, and Logo is a relative path, not a full
    /// address. The hosting app may set the endpoints before it calls the services.
    /// </summary>
    public static class MembershipUrl
    {
        public static string OAuth = "https://staging-sts.authservice.example/OAuth.svc";
        public static string MembershipSecure = "https://staging-www.gamingportal.example/MembershipSecure.svc";
        public static string GetSSNState = "https://staging-www.gamingportal.example/MembershipSecure.svc/GetSSNState";
        public static string GetProvinces = "https://staging-www.gamingportal.example/MembershipSecure.svc/GetProvinces";
        public static string GetCities = "https://staging-www.gamingportal.example/MembershipSecure.svc/GetCities";
        public static string CreateAccount = "https://staging-www.gamingportal.example/MembershipSecure.svc/CreateAccount";
        public static string UsernameExists = "https://staging-www.gamingportal.example/MembershipSecure.svc/UsernameExists";
        public static string NicknameExists = "https://staging-www.gamingportal.example/MembershipSecure.svc/NicknameExists";
        public static string Brand = "http://poker.cardroom.example/membership.svc/GetUrlsForService?serviceCode=Poker&client=mobile";
        public const string Logo = "l.ashx?u=res/logo.png";
    }

    /// <summary>
    /// Has three document kinds plus Undefined, while GetDocumentDataType lists six labels, so list
    /// index does not map onto these values.
    /// </summary>
    public enum IdentificationDocumentType
    {
        Undefined = 0,
        DriverLicence = 1,
        Passport = 2,
        ID = 3
    }

    /// <summary>
    /// Values 1 to 6 follow the order of the GetDocumentEmitter labels. For example, "Prefettura"
    /// at index 3 matches Prefecture, which is 4.
    /// </summary>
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

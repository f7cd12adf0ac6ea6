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
}

/*
 * Namespace URIs for the lobby, cash and tournament data contracts; the lobby one equals the
 * literal in ILobbyService's ServiceContract attribute, so both need editing together.
 */
namespace CalneFen
{
    public static class SoapConstants
    {
        public const string LOBBYDATACONTRACTNAMESPACE = "http://services.pokerhost.example/lobby/";
        public const string CASHDATACONTRACTNAMESPACE = "http://services.pokerhost.example/cash/";
        public const string TOURNAMENTDATACONTRACTNAMESPACE = "http://services.pokerhost.example/tournament/";
    }
}

/*
 * Fixed action identifiers; receivers must match these exact strings.
 */
namespace CalneFen
{
	public static class ActionIntentString
	{
		public const string LoginResponse = "contoso.poker.action.LoginResponse";
		public const string LobbyInfoEnet = "contoso.poker.action.LobbyInfoEnet";
	}
}

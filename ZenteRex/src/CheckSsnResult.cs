using Newtonsoft.Json;
using ZenteRex.Enum;

namespace ZenteRex
{
	/// <summary>
	/// -1 marks a generic failure. Values 0 to 10 are specific outcomes.
	/// </summary>
	public enum CheckSsnResult
	{
		SsnGenericError = -1,
		SsnExistsForCustomer = 0,
		SsnNotExists = 1,
		SSNBanned = 2,
		SsnExistsForPlatform = 3,
		SSNExistsForSite = 4,
		PlayerExclusionForCustomer = 5,
		AccountExpiredAndOpen = 6,
		AccountExpiredAndClosed = 7,
		AccountClosedLess15Day = 8,
		SsnInvalidData = 9,
		SsnSuspendedAccount = 10,
	}
}

using Newtonsoft.Json;
using ZenteRex.Enum;

namespace ZenteRex
{
	/// <summary>
	/// Ok is 0, Error 1 and OtherError 2, by declaration order.
	/// </summary>
	public enum CreateAccountStatus
	{
		Ok, Error, OtherError
	}

	/// <summary>
	/// -1 marks a generic failure. Values 0 to 10 are specific outcomes, and each hex comment
	/// equals its decimal value.
	/// </summary>
	public enum CheckSsnResult
	{
		SsnGenericError = -1, //0xFFFFFFFF
		SsnExistsForCustomer = 0, //0x00000000
		SsnNotExists = 1, //0x00000001
		SSNBanned = 2, //0x00000002
		SsnExistsForPlatform = 3, //0x00000003
		SSNExistsForSite = 4, //0x00000004
		PlayerExclusionForCustomer = 5, //0x00000005
		AccountExpiredAndOpen = 6, //0x00000006
		AccountExpiredAndClosed = 7, //0x00000007
		AccountClosedLess15Day = 8, //0x00000008
		SsnInvalidData = 9, //0x00000009
		SsnSuspendedAccount = 10, //0x0000000A
	}
}

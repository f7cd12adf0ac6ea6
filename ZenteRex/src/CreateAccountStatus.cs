/*
 * Three account creation outcomes: Ok is 0, Error 1 and OtherError 2.
 */
namespace ZenteRex
{
	public enum CreateAccountStatus
	{
		Ok, Error, OtherError
	}
}

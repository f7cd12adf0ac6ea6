/*
 * Codes start at 1; a zero value matches no member.
 */
namespace CalneFen
{
	public enum CashStack
	{
		Normal = 1,
		Deep = 2
	}
}

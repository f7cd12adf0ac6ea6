/*
 * Real is 1 and ForFun is 2; default 0 matches no member.
 */
namespace CalneFen
{
    public enum MoneyType
    {
        Real = 1,
        ForFun = 2
    }
}

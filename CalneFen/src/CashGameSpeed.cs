/*
 * Numbering starts at 1, so the default value 0 names no member.
 */
namespace CalneFen
{
    public enum CashGameSpeed
    {
        Normal = 1,
        Speed,
        Turbo
    }
}

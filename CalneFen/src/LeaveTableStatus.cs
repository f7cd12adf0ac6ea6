/*
 * Leave-table outcomes numbered 0 to 4, with Success as 0 and default.
 */
namespace CalneFen
{
    public enum LeaveTableStatus
    {
        Success,
        InvalidPosition,
        InvalidPlayer,
        CantSitUp,
        GenericError
    }
}

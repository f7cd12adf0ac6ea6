/*
 * NotOnTable is first, so it is the default value 0.
 */
namespace CalneFen
{
    public enum CashPlayerStatus
    {
        NotOnTable,
        Seated,
        WaitingInQueue
    }
}

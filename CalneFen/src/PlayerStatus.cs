/*
 * Statuses 0 to 4, then GENERICERROR at 99 and POKERINMAINTENANCE at 900.
 */
namespace CalneFen
{
    public enum PlayerStatus 
    {
        OK,
        GAMENOTALLOW,
        PLAYERBANNED,
        INVALIDACCESSDATA,
        TIMEOUT,
        GENERICERROR = 99,
        POKERINMAINTENANCE = 900
    }
}

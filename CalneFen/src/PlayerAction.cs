/*
 * Player actions numbered implicitly from Fold at 0 to Antepost at 9.
 */
namespace CalneFen
{
    public enum PlayerAction
    {
        Fold,
        Check,
        Bet,
        Call,
        Raise,
        SmallBlind,
        BigBlind,
        ChipsCount,
        StartHand,
        Antepost
    }
}

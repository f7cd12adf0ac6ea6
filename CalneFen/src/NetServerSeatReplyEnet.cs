/*
 * Seat actions a client sends through ILobbyService.GetClientActionReply, numbered implicitly from
 * SREPLY_NOTHING at 0 to FAST_FOLD at 19, so inserting a member renumbers every later one.
 */
namespace CalneFen
{
    public enum NetServerSeatReplyEnet
    {
        SREPLY_NOTHING,
        SREPLY_SB,
        SREPLY_BB,
        SREPLY_BBDB,
        SREPLY_FOLD,
        SREPLY_CHECK,
        SREPLY_CALL,
        SREPLY_BET,
        SREPLY_RAISE,
        SREPLY_ALLIN,
        SREPLY_SITOUT,
        SREPLY_SITIN,
        SREPLY_WAITBB,
        SREPLY_REQUESTTIME,
        SREPLY_SHOWCARDS,
        SREPLY_MUCKCARDS,
        SREPLY_ANTE,
        SREPLY_DISCARD,
        SREPLY_REBUY,
        FAST_FOLD
    }
}

/*
 * Reply kinds numbered with gaps: REPLY_WAIT_BB is 12, 13 is skipped, REPLY_SHOW_CARD is 14,
 * REPLY_DISCARD is 17, and REPLY_SITIN jumps to 20.
 */
namespace CalneFen
{
    public enum PlayerReplyType
    {
        REPLY_NOTHING,
        REPLY_SMALL_BLIND,
        REPLY_BIG_BLIND,
        REPLY_DEAD_BLIND,
        REPLY_FOLD,
        REPLY_CHECK,
        REPLY_CALL,
        REPLY_BET,
        REPLY_RAISE,
        REPLY_ALLIN,
        REPLY_SITOUT,
        REPLY_CANCEL_BET,
        REPLY_WAIT_BB,
        REPLY_SHOW_CARD = 14,
        REPLY_MUCK = 15,
        REPLY_ANTE,
        REPLY_DISCARD,
        REPLY_SITIN = 20
    }
}

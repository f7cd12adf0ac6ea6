/*
 * Chat message kinds 0 to 4, passed to ILobbyCallback.AdminChatMessage.
 */
namespace CalneFen
{
    public enum MessageTypeEnet
    {
        ADMIN,
        DEALER,
        DEALER_IMPORTANT,
        PLAYER,
        OBSERVER
    }
}

/*
 * Lists the kinds of GameMessage, numbered from 1, so a message whose MessageType is unset holds
 * 0, which matches none of them.
 */
namespace TorlaNex.Social.Models
{
    public enum MessageTypes
    {
        EXPIRED_LISTING = 1,
        COMPLETED_LISTING = 2,
        GIFTED_PORTAL = 3,
        EMAIL_VERIFIED = 4,
        FRIEND_REQUEST = 5,
        GM_MESSAGE = 6,
        CHAT_MESSAGE = 7,
        PRIVATE_MESSAGE = 8,
        SYSTEM_MESSAGE = 9
    }
}

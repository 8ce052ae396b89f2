/*
 * Lists the relationship kinds that AccountFriendship records, numbered from 1, so an unset value
 * of 0 matches none of them.
 */
namespace TorlaNex.Social.Models
{
    public enum FriendshipTypes
    {
        Friend = 1,
        Ignored = 2,
        Pending = 3,
        PendingSource = 4,
        SocialFriend = 5
    }
}

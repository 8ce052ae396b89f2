/*
 * Lists the social networks used in the bind, unbind and friend-list requests, numbered from 1.
 */
namespace TorlaNex.Social.Models
{
    public enum SocialNetworkProviders
    {
        Selrolin = 1,
        Facebook = 2,
        AppleGameCenter = 3,
        GooglePlus = 4
    }
}

/*
 * Request to remove an account's link to a social network, naming the provider and the social
 * account id to unlink.
 */
using ProtoBuf;
using System;

namespace TorlaNex.Social.Models
{
    [ProtoContract]
    public class UnbindSocialTokenRequest
    {
        [ProtoMember(1)]
        public Guid AccountGuid { get; set; }

        [ProtoMember(2)]
        public SocialNetworkProviders Provider { get; set; }

        [ProtoMember(3)]
        public string SocialAccountID { get; set; }
    }
}

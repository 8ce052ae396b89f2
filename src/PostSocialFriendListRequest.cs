/*
 * Sends the friend ids of one account from a single social network provider.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace TorlaNex.Social.Models
{
    [ProtoContract]
    public class PostSocialFriendListRequest
    {
        [ProtoMember(1)]
        public Guid AccountGuid { get; set; }

        [ProtoMember(2)]
        public SocialNetworkProviders Provider { get; set; }

        /// <summary>
        /// No constructor sets this list, so a new instance holds null here.
        /// </summary>
        [ProtoMember(3)]
        public List<string> SocialAccountIDs { get; set; }
    }
}

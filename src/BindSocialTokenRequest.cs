/*
 * Request to link an account to a social network login, carrying the provider's token and account
 * id along with a display name and its language id.
 */
using ProtoBuf;
using System;

namespace TorlaNex.Social.Models
{
    [ProtoContract]
    public class BindSocialTokenRequest
    {
        [ProtoMember(1)]
        public Guid AccountGuid { get; set; }

        /// <summary>
        /// Defaults to 0, which names no SocialNetworkProviders member.
        /// </summary>
        [ProtoMember(2)]
        public SocialNetworkProviders Provider { get; set; }

        [ProtoMember(3)]
        public string SocialToken { get; set; }

        [ProtoMember(4)]
        public string SocialAccountID { get; set; }

        [ProtoMember(5)]
        public string DisplayName { get; set; }

        [ProtoMember(6)]
        public int DisplayNameLanguageId { get; set; }
    }
}

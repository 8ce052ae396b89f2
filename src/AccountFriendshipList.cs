/*
 * Carries the friend entries of one account as a single protobuf-net message.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace TorlaNex.Social.Models
{
    [ProtoContract]
    public class AccountFriendshipList
    {
        [ProtoMember(1)]
        public int AccountID { get; set; }

        [ProtoMember(2)]
        public List<AccountFriendship> Friends { get; set; }

        /// <summary>
        /// Friends starts as an empty list, so a new instance can be added to without a null check.
        /// </summary>
        public AccountFriendshipList()
        {
            Friends = new List<AccountFriendship>();
        }
    }
}

/*
 * Response carrying one friendship record for an account; DestinationServer is marked ProtoIgnore,
 * so it is kept only in memory.
 */
using ProtoBuf;
using System;

namespace TorlaNex.Social.Models
{
    [ProtoContract]
    public class FriendshipManagementResponse
    {
        [ProtoMember(1)]
        public Guid AccountGuid { get; set; }

        [ProtoMember(3)]
        public AccountFriendship FriendshipRecord { get; set; }

        [ProtoIgnore]
        public Guid DestinationServer { get; set; }
    }
}

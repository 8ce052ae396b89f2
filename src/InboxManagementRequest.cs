/*
 * Inbox request for an account, carrying a whole GameMessage and a separate message id field.
 */
using ProtoBuf;
using System;

namespace TorlaNex.Social.Models
{
    [ProtoContract]
    public class InboxManagementRequest
    {
        [ProtoMember(1)]
        public Guid AccountGuid { get; set; }

        [ProtoMember(2)]
        public GameMessage Message { get; set; }

        [ProtoMember(3)]
        public string MessageId { get; set; }
    }
}

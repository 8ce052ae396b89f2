/*
 * Returns the inbox messages of one account as a single protobuf-net message.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace TorlaNex.Social.Models
{
    [ProtoContract]
    public class InboxManagementResponse
    {
        [ProtoMember(1)]
        public Guid AccountGuid { get; set; }

        [ProtoMember(2)]
        public List<GameMessage> Messages { get; set; }

        /// <summary>
        /// Messages starts empty rather than null, so callers can add to it straight away.
        /// </summary>
        public InboxManagementResponse()
        {
            Messages = new List<GameMessage>();
        }
    }
}

/*
 * Holds timestamped, already-localized text with its language id, serialized under protobuf field
 * numbers 2 to 4.
 */
using ProtoBuf;
using System;

namespace TorlaNex.Social.Models
{
    [ProtoContract]
    public class SystemMessage
    {
        [ProtoMember(2)]
        public DateTime Timestamp { get; set; }

        [ProtoMember(3)]
        public int LanguageId { get; set; }

        [ProtoMember(4)]
        public string LocalizedMessage { get; set; }
    }
}

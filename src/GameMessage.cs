/*
 * Inbox message from a source id to a destination id, with a title, a body, a read flag and
 * language ids for its localizable text, serialized by protobuf-net.
 */
using ProtoBuf;
using System;

namespace TorlaNex.Social.Models
{
    [ProtoContract]
    public class GameMessage
    {
        [ProtoMember(1)]
        public string MessageId { get; set; }

        [ProtoMember(2)]
        public int DestinationId { get; set; }

        [ProtoMember(3)]
        public int SourceId { get; set; }

        [ProtoMember(4)]
        public MessageTypes MessageType { get; set; }

        [ProtoMember(5)]
        public string SourceName { get; set; }

        [ProtoMember(6)]
        public DateTime Timestamp { get; set; }

        [ProtoMember(7)]
        public string Title { get; set; }

        [ProtoMember(8)]
        public string Message { get; set; }

        /// <summary>
        /// False until set, so a newly built message counts as unread.
        /// </summary>
        [ProtoMember(9)]
        public bool HasViewed { get; set; }

        /// <summary>
        /// Language id for SourceName, while MessageLanguageId below plays the same role for
        /// Message.
        /// </summary>
        [ProtoMember(10)]
        public int SourceNameLanguageId { get; set; }

        [ProtoMember(11)]
        public int MessageLanguageId { get; set; }
    }
}

/*
 * Request to act on the friendship between AccountID and TargetAccountID, with an optional
 * message; the protobuf fields go on the wire, while the ignored ones stay within the process.
 */
using ProtoBuf;
using System;

namespace TorlaNex.Social.Models
{
    [ProtoContract]
    public class FriendshipManagementRequest
    {
        /// <summary>
        /// Because this is a const, other assemblies compile the value 100 into their own code.
        /// </summary>
        public const int MaxFriendCount = 100;

        [ProtoMember(1)]
        public int AccountID { get; set; }

        [ProtoMember(3)]
        public int TargetAccountID { get; set; }

        [ProtoMember(4)]
        public string Message { get; set; }

        [ProtoMember(5)]
        public SocialNetworkProviders SocialProvider { get; set; }

        [ProtoMember(6)]
        public int MessageLanguageId { get; set; }

        /// <summary>
        /// Not serialized, so this and SourceTaskID come back with default values after a protobuf
        /// round trip.
        /// </summary>
        [ProtoIgnore]
        public Guid SourceServer { get; set; }

        [ProtoIgnore]
        public long SourceTaskID { get; set; }
    }
}

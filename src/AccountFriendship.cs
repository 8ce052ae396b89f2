/*
 * One friend entry for an account, serialized with protobuf-net under the field numbers shown
 * below.
 */
using ProtoBuf;

namespace TorlaNex.Social.Models
{
    [ProtoContract]
    public class AccountFriendship
    {
        [ProtoMember(1)]
        public string DisplayName { get; set; }

        [ProtoMember(2)]
        public int AccountID { get; set; }

        [ProtoMember(3)]
        public FriendshipTypes FriendshipType { get; set; }

        [ProtoMember(4)]
        public bool IsOnline { get; set; }

        [ProtoMember(5)]
        public int DisplayNameLanguageId { get; set; }
    }
}

/*
 * Checks the social contracts by encoding them with protobuf-net and reading them back, mostly
 * through DeepClone, then comparing the copies field by field as value tuples. Besides plain round
 * trips, the tests pin down behaviour that callers rely on. Merging appends to a list already
 * held, and routing members such as source and destination server do not travel. An empty list of
 * social IDs reads back null while an empty inbox reads back empty, and hand-built byte sequences
 * decode into the expected members.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ProtoBuf;
using TorlaNex.Social.Models;
using Xunit;

namespace TorlaNex.Social.Models.Tests
{
    /// <summary>
    /// One round trip through protobuf-net for each job, then the wire rule that they all rest on.
    /// </summary>
    public class ContractTests
    {
        /// <summary>
        /// A fixed UTC instant rather than the current time, so that timestamp asserts compare one
        /// exact value shared by the written and the read copy.
        /// </summary>
        private static readonly DateTime When = new DateTime(2026, 12, 13, 8, 30, 15, DateTimeKind.Utc);

        [Fact]
        public void FriendListComesBackAndReceivedFriendsAreAppended()
        {
            var list = new AccountFriendshipList { AccountID = 7 };
            list.Friends.Add(new AccountFriendship { DisplayName = "Ada", AccountID = 11, FriendshipType = FriendshipTypes.Friend, IsOnline = true, DisplayNameLanguageId = 1 });
            list.Friends.Add(new AccountFriendship { DisplayName = "Bo", AccountID = 12, FriendshipType = FriendshipTypes.SocialFriend, DisplayNameLanguageId = 2 });

            // DeepClone writes the list to a buffer and reads a fresh instance from it, so back
            // shares no objects with list.
            var back = Serializer.DeepClone(list);

            Assert.Equal(7, back.AccountID);
            Assert.Equal(new[] { ("Ada", 11, FriendshipTypes.Friend, true, 1), ("Bo", 12, FriendshipTypes.SocialFriend, false, 2) },
                back.Friends.ConvertAll(f => (f.DisplayName, f.AccountID, f.FriendshipType, f.IsOnline, f.DisplayNameLanguageId)));

            var held = new AccountFriendshipList();
            held.Friends.Add(new AccountFriendship { DisplayName = "Cy" });
            // Merge reads into the existing instance, and its repeated Friends field is appended
            // to rather than replaced, so Cy stays first and the two read entries follow in wire
            // order.
            Serializer.Merge(new MemoryStream(Bytes(list)), held);
            Assert.Equal(new[] { "Cy", "Ada", "Bo" }, held.Friends.ConvertAll(f => f.DisplayName));
        }

        [Fact]
        public void FriendshipManagementComesBackWithoutRoutingFields()
        {
            var request = Serializer.DeepClone(new FriendshipManagementRequest
            {
                AccountID = 7, TargetAccountID = 11, Message = "Add me?", SocialProvider = SocialNetworkProviders.Facebook,
                MessageLanguageId = 3, SourceServer = Guid.NewGuid(), SourceTaskID = 42
            });
            var guid = Guid.NewGuid();
            var response = Serializer.DeepClone(new FriendshipManagementResponse
            {
                AccountGuid = guid, DestinationServer = Guid.NewGuid(),
                FriendshipRecord = new AccountFriendship { DisplayName = "Ada", AccountID = 11, FriendshipType = FriendshipTypes.PendingSource, IsOnline = true, DisplayNameLanguageId = 4 }
            });

            Assert.Equal((7, 11, "Add me?", SocialNetworkProviders.Facebook, 3), (request.AccountID, request.TargetAccountID, request.Message, request.SocialProvider, request.MessageLanguageId));
            // The routing values set above come back as Guid.Empty and zero, which shows they are
            // left off the wire; giving them contract members would break this assert.
            Assert.Equal((Guid.Empty, 0L), (request.SourceServer, request.SourceTaskID));
            var record = response.FriendshipRecord;
            Assert.Equal((guid, Guid.Empty), (response.AccountGuid, response.DestinationServer));
            Assert.Equal(("Ada", 11, FriendshipTypes.PendingSource, true, 4), (record.DisplayName, record.AccountID, record.FriendshipType, record.IsOnline, record.DisplayNameLanguageId));
        }

        [Fact]
        public void SocialTokenBindingComesBack()
        {
            var guid = Guid.NewGuid();
            var bind = Serializer.DeepClone(new BindSocialTokenRequest
            {
                AccountGuid = guid, Provider = SocialNetworkProviders.AppleGameCenter, SocialToken = "token", SocialAccountID = "G:1", DisplayName = "Ada", DisplayNameLanguageId = 5
            });
            var unbind = Serializer.DeepClone(new UnbindSocialTokenRequest { AccountGuid = guid, Provider = SocialNetworkProviders.GooglePlus, SocialAccountID = "g+1" });

            Assert.Equal((guid, SocialNetworkProviders.AppleGameCenter, "token", "G:1", "Ada", 5), (bind.AccountGuid, bind.Provider, bind.SocialToken, bind.SocialAccountID, bind.DisplayName, bind.DisplayNameLanguageId));
            Assert.Equal((guid, SocialNetworkProviders.GooglePlus, "g+1"), (unbind.AccountGuid, unbind.Provider, unbind.SocialAccountID));
        }

        [Fact]
        public void SocialFriendListComesBackAndAnEmptyOneReadsBackNull()
        {
            var guid = Guid.NewGuid();
            var back = Serializer.DeepClone(new PostSocialFriendListRequest { AccountGuid = guid, Provider = SocialNetworkProviders.Selrolin, SocialAccountIDs = new List<string> { "a", "b" } });
            var empty = Serializer.DeepClone(new PostSocialFriendListRequest { SocialAccountIDs = new List<string>() });

            Assert.Equal((guid, SocialNetworkProviders.Selrolin), (back.AccountGuid, back.Provider));
            Assert.Equal(new[] { "a", "b" }, back.SocialAccountIDs);
            // An empty list writes no bytes, so the reader never creates SocialAccountIDs and it
            // stays null; code reading this request must check for null rather than for an empty
            // list.
            Assert.Null(empty.SocialAccountIDs);
        }

        [Fact]
        public void InboxComesBackAndAnEmptyOneReadsBackEmpty()
        {
            var guid = Guid.NewGuid();
            var first = new GameMessage
            {
                MessageId = "m1", DestinationId = 7, SourceId = 11, MessageType = MessageTypes.FRIEND_REQUEST, SourceName = "Ada",
                Timestamp = When, Title = "Hello", Message = "Add me?", HasViewed = true, SourceNameLanguageId = 1, MessageLanguageId = 2
            };
            var response = new InboxManagementResponse { AccountGuid = guid };
            response.Messages.Add(first);
            response.Messages.Add(new GameMessage { MessageId = "m2", MessageType = MessageTypes.SYSTEM_MESSAGE });

            var back = Serializer.DeepClone(response);
            var whole = Serializer.DeepClone(new InboxManagementRequest { AccountGuid = guid, Message = first });
            // The request is read twice, once carrying the whole message and once carrying only an
            // ID, so that each shape is checked on its own.
            var byId = Serializer.DeepClone(new InboxManagementRequest { AccountGuid = guid, MessageId = "m2" });

            Assert.Equal(guid, back.AccountGuid);
            Assert.Equal(new[] { ("m1", MessageTypes.FRIEND_REQUEST), ("m2", MessageTypes.SYSTEM_MESSAGE) }, back.Messages.ConvertAll(m => (m.MessageId, m.MessageType)));
            // The same expected tuple is matched against the message read from the list and
            // against the one read from the single Message field, so both paths must keep all
            // eleven values, including the exact timestamp.
            foreach (var m in new[] { back.Messages[0], whole.Message })
            {
                Assert.Equal(("m1", 7, 11, MessageTypes.FRIEND_REQUEST, "Ada", When, "Hello", "Add me?", true, 1, 2),
                    (m.MessageId, m.DestinationId, m.SourceId, m.MessageType, m.SourceName, m.Timestamp, m.Title, m.Message, m.HasViewed, m.SourceNameLanguageId, m.MessageLanguageId));
            }
            Assert.Equal((guid, null, "m2"), (byId.AccountGuid, byId.Message, byId.MessageId));
            // Unlike SocialAccountIDs, Messages already exists on a new instance, so an inbox with
            // no messages reads back as an empty list rather than null.
            Assert.Empty(Serializer.DeepClone(new InboxManagementResponse()).Messages);
        }

        [Fact]
        public void SystemMessageComesBack()
        {
            var back = Serializer.DeepClone(new SystemMessage { Timestamp = When, LanguageId = 3, LocalizedMessage = "Servers restart soon." });

            Assert.Equal((When, 3, "Servers restart soon."), (back.Timestamp, back.LanguageId, back.LocalizedMessage));
        }

        /// <summary>
        /// Reads hand-built byte sequences instead of round trips, so renumbering a member or
        /// changing an enum value breaks these asserts. The DeepClone tests would still pass in
        /// that case, because they encode and decode with the same new numbers.
        /// </summary>
        [Fact]
        public void DeclaredFieldNumbersAndEnumValuesAreTheWireFormat()
        {
            // FriendshipRecord in field 3 carrying AccountID 9 and FriendshipType Ignored (2).
            var response = Read<FriendshipManagementResponse>(0x1A, 0x04, 0x10, 0x09, 0x18, 0x02);
            Assert.Equal((9, FriendshipTypes.Ignored), (response.FriendshipRecord.AccountID, response.FriendshipRecord.FriendshipType));

            // Timestamp in field 2 as one day after 1970-01-01, LanguageId 4 in field 3.
            var system = Read<SystemMessage>(0x12, 0x02, 0x08, 0x02, 0x18, 0x04);
            // DateTime equality compares ticks only, so the Kind the reader gives the timestamp
            // does not affect this check.
            Assert.Equal((new DateTime(1970, 1, 2), 4), (system.Timestamp, system.LanguageId));

            // TargetAccountID in field 3, SocialProvider AppleGameCenter (3) in field 5.
            var request = Read<FriendshipManagementRequest>(0x18, 0x0B, 0x28, 0x03);
            Assert.Equal((11, SocialNetworkProviders.AppleGameCenter), (request.TargetAccountID, request.SocialProvider));

            // A message in field 2 with MessageType GM_MESSAGE (6) in field 4, then MessageId "x" in field 3.
            var inbox = Read<InboxManagementRequest>(0x12, 0x02, 0x20, 0x06, 0x1A, 0x01, (byte)'x');
            Assert.Equal((MessageTypes.GM_MESSAGE, "x"), (inbox.Message.MessageType, inbox.MessageId));
        }

        private static byte[] Bytes<T>(T value)
        {
            // ToArray copies everything written regardless of the current position, so the stream
            // needs no rewind before the bytes are taken.
            var stream = new MemoryStream();
            Serializer.Serialize(stream, value);
            return stream.ToArray();
        }

        private static T Read<T>(params byte[] bytes) => Serializer.Deserialize<T>(new MemoryStream(bytes));
    }
}

/*
 * Builds a friend list and an inbox in memory, then passes each through RoundTrip, which writes it
 * with protobuf-net into a memory stream, prints the encoded size, rewinds and reads a new copy
 * back. Main prints only the copies, so every printed value has been through serialization, and
 * fields that were never set, such as Bo's online flag, print as their defaults.
 */
using System;
using System.IO;
using ProtoBuf;
using TorlaNex.Social.Models;

namespace TorlaNex.Social.Models.Example
{
    /// <summary>
    /// Fills a friend list and an inbox, sends each through protobuf-net and prints what came back.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            var list = new AccountFriendshipList { AccountID = 7 };
            list.Friends.Add(new AccountFriendship { DisplayName = "Ada", AccountID = 11, FriendshipType = FriendshipTypes.Friend, IsOnline = true });
            list.Friends.Add(new AccountFriendship { DisplayName = "Bo", AccountID = 12, FriendshipType = FriendshipTypes.Pending });

            var inbox = new InboxManagementResponse { AccountGuid = Guid.NewGuid() };
            inbox.Messages.Add(new GameMessage { MessageId = "m1", SourceName = "Ada", MessageType = MessageTypes.FRIEND_REQUEST, Title = "Hello", Message = "Add me?", Timestamp = DateTime.UtcNow });
            inbox.Messages.Add(new GameMessage { MessageId = "m2", SourceName = "GM", MessageType = MessageTypes.GM_MESSAGE, Title = "Welcome", Message = "Have fun.", Timestamp = DateTime.UtcNow });

            var friends = RoundTrip(list);
            Console.WriteLine($"Friends of account {friends.AccountID}:");
            foreach (var friend in friends.Friends)
            {
                // IsOnline was left unset for Bo, so it reads back false and his line ends without
                // the online suffix.
                Console.WriteLine($"  {friend.DisplayName} ({friend.AccountID}) {friend.FriendshipType}{(friend.IsOnline ? ", online" : "")}");
            }

            var messages = RoundTrip(inbox);
            Console.WriteLine($"Inbox of {messages.AccountGuid}:");
            foreach (var message in messages.Messages)
            {
                Console.WriteLine($"  [{message.MessageType}] {message.MessageId} from {message.SourceName}: {message.Title} - {message.Message}");
            }
        }

        private static T RoundTrip<T>(T value)
        {
            using (var stream = new MemoryStream())
            {
                Serializer.Serialize(stream, value);
                Console.WriteLine($"{typeof(T).Name}: {stream.Length} bytes");
                // Serialize leaves the position at the end of what it wrote; without rewinding,
                // Deserialize would start at the end and find no fields to read.
                stream.Position = 0;
                return Serializer.Deserialize<T>(stream);
            }
        }
    }
}

/*
 * Builds a job, a feed post, a comment and a friend request, each with a fresh ObjectId, and
 * passes each through RoundTrip. RoundTrip serializes the entity to a BSON document, prints that
 * document as JSON and deserializes a new instance from it. Main then prints one field of each
 * copy to show that the value came back.
 */
using System;
using DataMongo.Entities;
using MongoDB.Bson;
using MongoDB.Bson.Serialization;

namespace DataMongo.Example
{
    /// <summary>
    /// Turns a few entities into the documents MongoDB stores, prints them and reads them back.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            var job = new Jobs { _id = ObjectId.GenerateNewId(), JobId = 1, ProjectTitle = "Line cook", CompanyName = "Acme", PostDate = DateTime.UtcNow, PostExpireDate = DateTime.UtcNow.AddDays(30), isInterested = true };
            var post = new FeedPost { _id = ObjectId.GenerateNewId(), FeedPostId = 2, Title = "We are hiring", PostByUserId = 7, IsActive = true };
            var comment = new FeedComment { _id = ObjectId.GenerateNewId(), CommentId = 3, FeedId = post.FeedPostId, UserId = 8, Description = "Applied!", CommentedOn = DateTime.UtcNow };
            var request = new FriendRequest { _id = ObjectId.GenerateNewId(), FriendRequestId = 4, SenderId = 8, ReceiverId = 7, RequestDate = DateTime.UtcNow };

            Console.WriteLine("Job title read back: " + RoundTrip(job).ProjectTitle);
            Console.WriteLine("Post title read back: " + RoundTrip(post).Title);
            Console.WriteLine("Comment read back: " + RoundTrip(comment).Description);
            Console.WriteLine("Request receiver read back: " + RoundTrip(request).ReceiverId);
        }

        private static T RoundTrip<T>(T entity)
        {
            var document = entity.ToBsonDocument();
            Console.WriteLine(document.ToJson());
            // T is inferred from the argument's static type, so the document is read through that
            // type's class map; the result is a new instance, not the entity passed in.
            return BsonSerializer.Deserialize<T>(document);
        }
    }
}

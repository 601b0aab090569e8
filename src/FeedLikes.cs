/*
 * Records one user's like state for a feed post, using integer ids alongside a MongoDB ObjectId.
 */
using System.ComponentModel.DataAnnotations;
using MongoDB.Bson;

namespace DataMongo.Entities
{
    public class FeedLikes
    {
        public MongoDB.Bson.ObjectId _id { get; set; }
        public int FeedLikesId { get; set; }
        public int FeedPostId { get; set; }
        public int UserId { get; set; }
        public bool isLiked { get; set; }
    }
}

/*
 * Holds the title, description, body, image link and embed text for a user post, linked by
 * UserPostId and stored with a MongoDB ObjectId.
 */
using System.ComponentModel.DataAnnotations;
using MongoDB.Bson;

namespace DataMongo.Entities
{
    public class FeedSourceDetail
    {
        public MongoDB.Bson.ObjectId _id { get; set; }    
        public string Title { get; set; }
        public string Description { get; set; }
        public string Body { get; set; }
        public int UserPostId { get; set; }
        public string  ImageUrl { get; set; }
        public string Embed { get; set; }
    }
}

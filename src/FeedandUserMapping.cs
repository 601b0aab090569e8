/*
 * Pairs one user id with one category id in each stored document.
 */
using System.ComponentModel.DataAnnotations;
using MongoDB.Bson;

namespace DataMongo.Entities
{
    public class FeedandUserMapping
    {
        public MongoDB.Bson.ObjectId _id { get; set; }    
        public int CategoryId { get; set; }
        public int UserID { get; set; }
    }
}

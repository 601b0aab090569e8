/*
 * Personality option with a MongoDB _id key, numeric PersonalityId, title and IsActive flag.
 */
using System.ComponentModel.DataAnnotations;
using MongoDB.Bson;

namespace DataMongo.Entities
{
    public class Personality
    {
        public ObjectId _id { get; set; }
        public int PersonalityId { get; set; }
        public string Title { get; set; }
        public bool IsActive { get; set; }
    }
}

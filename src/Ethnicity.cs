/*
 * Plain data record for an ethnicity entry: a MongoDB ObjectId, its own integer id, a title and an
 * active flag.
 */
using System.ComponentModel.DataAnnotations;
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;

namespace DataMongo.Entities
{
    public class Ethnicity
    {        
        public MongoDB.Bson.ObjectId _id { get; set; }
        public int EthnicityId { get; set; }
        public string Title { get; set; }
        public bool IsActive { get; set; }
    }
}

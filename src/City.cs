/*
 * City option with a MongoDB _id, a numeric CityId, a StateId linking it to a state by number
 * only, a title and an active flag.
 */
using MongoDB.Bson;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataMongo.Entities
{
    public class City
    {
        public ObjectId _id { get; set; }
        public int CityId { get; set; }
        public int StateId { get; set; }
        public string Title { get; set; }
        public bool IsActive { get; set; }
    }
}

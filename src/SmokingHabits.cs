/*
 * Smoking-habits option holding a MongoDB _id key, a numeric SmokingHabitsId, a display title and
 * an IsActive flag.
 */
using MongoDB.Bson;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataMongo.Entities
{
    public class SmokingHabits
    {
        public ObjectId _id { get; set; }
        public int SmokingHabitsId { get; set; }
        public string Title { get; set; }
        public bool IsActive { get; set; }
    }
}

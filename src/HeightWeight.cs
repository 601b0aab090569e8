/*
 * HeightWeight option with a MongoDB _id, numeric HeightWeightId, title and active flag; Type is
 * free text, so its values are not checked here.
 */
using MongoDB.Bson;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataMongo.Entities
{
    public class HeightWeight
    {
        public ObjectId _id { get; set; }
        public int HeightWeightId { get; set; }
        public string Title { get; set; }
        public bool IsActive { get; set; }
        public string Type { get; set; }
    }
}

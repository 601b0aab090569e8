/*
 * Data record for a group: integer id, name, a free-text Type string and creation time, plus a
 * MongoDB ObjectId.
 */
using System;
using System.ComponentModel.DataAnnotations;
using MongoDB.Bson;

namespace DataMongo.Entities
{
    public class Group
    {
        public MongoDB.Bson.ObjectId _id { get; set; }
        public int GroupId { get; set; }
        public string GroupName { get; set; }
        public string Type { get; set; }
        public DateTime CreatedDate { get; set; }
    }
}

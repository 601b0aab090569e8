/*
 * Unfriend record pairing the numeric FriendId and MyId with the UnAccpetDate, stored under a
 * MongoDB _id.
 */
using MongoDB.Bson;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace DataMongo.Entities
{
    public class UnFriendList
    {
        public ObjectId _id { get; set; }
        /// <summary>
        /// [Key] marks UnFriendListId for Entity Framework, while _id stays the MongoDB document
        /// key.
        /// </summary>
        [Key]
        public int UnFriendListId { get; set; }
        public int FriendId { get; set; }
        public int MyId { get; set; }
        public DateTime UnAccpetDate { get; set; }
    }
}

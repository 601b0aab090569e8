/*
 * Stores one friendship as a pair of user ids, MyId and FriendId, with an AccpetDate timestamp.
 */
using System;
using System.ComponentModel.DataAnnotations;
using MongoDB.Bson;

namespace DataMongo.Entities
{
    public class FriendList
    {
        public MongoDB.Bson.ObjectId _id { get; set; }
        [Key]
        public int FriendListId { get; set; }
        public int FriendId { get; set; }
        public int MyId { get; set; }
        public DateTime AccpetDate { get; set; }
    }
}

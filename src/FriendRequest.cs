/*
 * Records a friend request from SenderId to ReceiverId with its time and read and deleted flags;
 * FriendRequestId carries the Key attribute alongside the MongoDB ObjectId.
 */
using System;
using System.ComponentModel.DataAnnotations;
using MongoDB.Bson;

namespace DataMongo.Entities
{
    public class FriendRequest
    {
        public MongoDB.Bson.ObjectId _id { get; set; }
        [Key]
        public int FriendRequestId { get; set; }
        public int SenderId { get; set; }
        public int ReceiverId { get; set; }
        public bool IsRead { get; set; }
        public DateTime RequestDate { get; set; }
        public bool IsDeleted       { get; set; }
    }
}

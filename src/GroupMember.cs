/*
 * Links one member id to a group id, with an admin flag and join time for that membership.
 */
using System;
using System.ComponentModel.DataAnnotations;
using MongoDB.Bson;

namespace DataMongo.Entities
{
    public class GroupMember
    {
        public MongoDB.Bson.ObjectId _id { get; set; }
        public int GroupId { get; set; }
        public int MemberID { get; set; }
        public bool IsAdmin { get; set; }
        public DateTime JoinDate { get; set; }
    }
}

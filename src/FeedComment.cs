/*
 * Holds one comment on a feed item, stored with a MongoDB ObjectId, while CommentId carries the
 * Key attribute for data-annotation tooling.
 */
using System;
using System.ComponentModel.DataAnnotations;
using MongoDB.Bson;

namespace DataMongo.Entities
{
    public class FeedComment
    {
        public MongoDB.Bson.ObjectId _id { get; set; }
        [Key]
        public int CommentId { get; set; }
        public int UserId { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
        public string Description { get; set; }
        public DateTime CommentedOn { get; set; }
        public int FeedId { get; set; }
        /// <summary>
        /// Integer reference to another comment; stays zero, the int default, unless set.
        /// </summary>
        public int ReplyCommentId { get; set; }
    }
}

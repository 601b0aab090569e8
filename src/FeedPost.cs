/*
 * Data record for a feed post, holding its text, source and category ids, image links, share and
 * view counters, and flags. The two SelectListItem lists are marked NotMapped, so Entity Framework
 * leaves them out of the table; they carry dropdown options for MVC forms.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using MongoDB.Bson;

namespace DataMongo.Entities
{
    public class FeedPost
    {
        public MongoDB.Bson.ObjectId _id { get; set; }    
        public int FeedPostId { get; set; }
         public string Title { get; set; }
        public string ShortDescription { get; set; }
        public string FullDescription { get; set; }
        public int SourceId { get; set; }
        public int CategoryId { get; set; }
        /// <summary>
        /// The publish date is kept as a string rather than a DateTime, so its format depends on
        /// what callers store.
        /// </summary>
        public string PublishDate { get; set; }
        public string ImageURL1 { get; set; }
        public string ImageURL2 { get; set; }
        public string SourceLink { get; set; }
        public int FacebookCount { get; set; }
        public int TwitterCount { get; set; }
        public int GooglePlusCount { get; set; }
        public int NumberofViews { get; set; }
        public string Tags { get; set; }
        public int BreakCount { get; set; }
        public bool IsUpcoming { get; set; }
        public bool IsActive { get; set; }
        public string PostType { get; set; }
        public int PostByUserId { get; set; }
        [NotMapped]
        public List<SelectListItem> CategoryList { get; set; }
        [NotMapped]
        public List<SelectListItem> SourceList { get; set; }
    }
}

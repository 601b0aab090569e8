using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using MongoDB.Bson;

namespace DataMongo.Entities
{
    public class Industries
    {
        public MongoDB.Bson.ObjectId _id { get; set; }
        public int IndustriesId { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public bool IsActive { get; set; }
        /// <summary>
        /// Dropdown entries for web forms; NotMapped keeps them out of Entity Framework tables.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public List<SelectListItem> IndustriesList { get; set; }
    }
}

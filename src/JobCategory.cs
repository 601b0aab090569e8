/*
 * Data record for a job category with a title, description and active flag. JobCategoryList is
 * NotMapped, so Entity Framework skips it; it carries SelectListItem dropdown options for MVC
 * views.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using MongoDB.Bson;

namespace DataMongo.Entities
{
    public class JobCategory
    {
        public MongoDB.Bson.ObjectId _id { get; set; }
        public int JobCategoryId { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public bool isActive { get; set; }
        [NotMapped]
        public List<SelectListItem> JobCategoryList { get; set; }
    }
}

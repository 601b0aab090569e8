/*
 * Data record for a job function with an integer CategoryId, title, description and active flag.
 * JobFunctionList is NotMapped, which keeps it out of Entity Framework tables, and holds
 * SelectListItem dropdown options for MVC views.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using MongoDB.Bson;

namespace DataMongo.Entities
{
    public class JobFunction
    {
        public MongoDB.Bson.ObjectId _id { get; set; }
        public int JobFunctionId { get; set; }
        public int  CategoryId { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public bool isActive { get; set; }
        [NotMapped]
        public List<SelectListItem> JobFunctionList { get; set; }
    }
}

/*
 * One education entry for a UserId, holding school location ids, type, name, optional start and
 * end values, a degree id, description and status. The [NotMapped] members carry view data, select
 * lists and a year list, rather than stored fields.
 */
using MongoDB.Bson;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Web.Mvc;

namespace DataMongo.Entities
{
    public class UserAcademyInfo
    {
        public ObjectId _id { get; set; }
        public int UserAcademyInfoId { get; set; }
        public int UserId { get; set; }
        public int ScCountryId { get; set; }
        /// <summary>
        /// ScState and ScCity are numeric ids, while ScType and ScName are plain text.
        /// </summary>
        public int ScState { get; set; }
        public int ScCity { get; set; }
        public string ScType { get; set; }
        public string ScName { get; set; }
        /// <summary>
        /// Nullable, so an unknown start or end stays null instead of defaulting to 0.
        /// </summary>
        public int? ScStartDate { get; set; }
        public int? ScEndDate { get; set; }
        public int ScDegreeId { get; set; }
        public string Description { get; set; }
        public string Status { get; set; }

        /// <summary>
        /// SelectList comes from ASP.NET MVC and feeds dropdowns; [NotMapped] keeps Entity
        /// Framework from mapping these lists to columns.
        /// </summary>
        [NotMapped]
        public SelectList CountryList { get; set; }
        [NotMapped]
        public SelectList StateList { get; set; }
        [NotMapped]
        public SelectList CityList { get; set; }
        [NotMapped]
        public SelectList DegreeList { get; set; }
        [NotMapped]
        public List<int> YearList { get; set; }
    }
}

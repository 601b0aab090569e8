/*
 * One company entry tied to a UserId, with company name, division, description and optional start
 * and end values.
 */
using MongoDB.Bson;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataMongo.Entities
{
    public class UserCompanyInfo
    {
        public ObjectId _id { get; set; }
        public int UserCompanyInfoId { get; set; }
        public int UserId { get; set; }
        public string CompanyName { get; set; }
        /// <summary>
        /// Nullable ints, so a missing start or end is null rather than 0.
        /// </summary>
        public int? CompanyStartDate { get; set; }
        public string CompanyDivision { get; set; }
        public int? CompanyEndDate { get; set; }
        public string Description { get; set; }

        /// <summary>
        /// [NotMapped] leaves YearList out of the Entity Framework mapping, so it is not part of
        /// the stored entry.
        /// </summary>
        [NotMapped]
        public List<int> YearList { get; set; }
    }
}

/*
 * Profile details for one UserId, mixing free-text fields with numeric ids for options such as
 * height, weight, religion and habits. None of the int ids is nullable, so each reads 0 when
 * unset.
 */
using MongoDB.Bson;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace DataMongo.Entities
{
    public class UserDetails
    {
        public ObjectId _id { get; set; }
        public int UserDetailsId { get; set; }
        public int UserId { get; set; }
        /// <summary>
        /// Country and City are stored as text, not as numeric ids like those of the City entries.
        /// </summary>
        public string Country { get; set; }
        public string City { get; set; }
        public string MobileNo { get; set; }
        //personal info
        public string CytarelUserName { get; set; }
        /// <summary>
        /// Religion text and ReligionId are both kept; nothing in this class keeps them in step.
        /// </summary>
        public string Religion { get; set; }
        public string FavQuotation { get; set; }
        public string AboutYout { get; set; }
        public int SexualOrientationId { get; set; }
        public int EthnicityId { get; set; }
        public int HeightId { get; set; }
        public int BloodTypeId { get; set; }
        public int WeightId { get; set; }
        public int EyeColorId { get; set; }
        /// <summary>
        /// Language is a single string, not a LanguageId.
        /// </summary>
        public string Language { get; set; }
        public int LivingId { get; set; }
        public int ReligionId { get; set; }
        public int SmokingHabitId { get; set; }
        public int DrinkingHabitId { get; set; }
        public string ClubsAndOrg { get; set; }
        public string PlacesAndTrav { get; set; }
        /// <summary>
        /// UserName sits beside CytarelUserName; this class sets no rule linking the two.
        /// </summary>
        public string UserName { get; set; }
    }
}

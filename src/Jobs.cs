/*
 * Plain data classes holding job postings, projects and related records, each wrapping private
 * fields in get/set properties with no checks, so null strings, zero ids and default dates are all
 * accepted as is. Every class except LoginViewModel carries an ObjectId _id, which the MongoDB
 * driver maps by convention to the document id, while several also mark an int property with [Key]
 * for Entity Framework. Records point at each other only through int ids such as JobId or
 * ProjectId, and nothing here checks that the record they name exists. The classes share no state
 * and need no call order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using MongoDB.Bson;

namespace DataMongo.Entities
{ 
    /// <summary>
    /// One job posting. Lookup values such as type, category, function, currency, industry and
    /// country are held only as int ids, while skills, keywords and the reply option are free
    /// strings. A new instance starts with every id at 0, strings null, flags false and both dates
    /// at DateTime.MinValue.
    /// </summary>
    public class Jobs
    {
        /// <summary>
        /// Kept apart from the numeric jobId, so the two can differ, and code that looks a posting
        /// up by JobId cannot assume it equals _id.
        /// </summary>
        private ObjectId id;
        private int jobId;
        private string projectTitle;
        private int jobTypeId;
        private int jobCategoryId;
        private int jobFunctionId;
        /// <summary>
        /// Whole units only, since it is an int, and the amount means nothing without currencyId:
        /// 50000 under one currency id is not comparable to 50000 under another.
        /// </summary>
        private int approxSalary;
        private int currencyId;
        private string jobDescription;
        private string requiredSkill;
        private string keywords;
        private string jobCode;
        private string companyName;
        private int industryId;
        private string address;
        private string postCode;
        private string location;
        private int countryId;
        private string state;
        private string replyOption;
        /// <summary>
        /// BSON stores dates as UTC milliseconds, so a value read back through the MongoDB driver
        /// may come back with Kind Utc and without the sub-millisecond ticks it was assigned with.
        /// </summary>
        private DateTime postDate;
        /// <summary>
        /// Nothing ties this to postDate, so an expire date earlier than the post date is accepted
        /// as is.
        /// </summary>
        private DateTime postExpireDate;
        private int postedById;
        private bool isShared;
        private bool interested;
        /// <summary>
        /// False by default, so a Jobs built without setting it starts out inactive.
        /// </summary>
        private bool isActive;

        public ObjectId _id
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// Entity Framework key only; the MongoDB driver identifies the document by _id, so nothing
        /// in this class keeps two documents from sharing a JobId.
        /// </summary>
        [Key]
        public int JobId
        {
            get { return jobId; }
            set { jobId = value; }
        }

        public string ProjectTitle
        {
            get { return projectTitle; }
            set { projectTitle = value; }
        }

        public int JobTypeId
        {
            get { return jobTypeId; }
            set { jobTypeId = value; }
        }

        public int JobCategoryId
        {
            get { return jobCategoryId; }
            set { jobCategoryId = value; }
        }

        public int JobFunctionId
        {
            get { return jobFunctionId; }
            set { jobFunctionId = value; }
        }

        public int ApproxSalary
        {
            get { return approxSalary; }
            set { approxSalary = value; }
        }

        public int CurrencyId
        {
            get { return currencyId; }
            set { currencyId = value; }
        }

        public string JobDescription
        {
            get { return jobDescription; }
            set { jobDescription = value; }
        }

        public string RequiredSkill
        {
            get { return requiredSkill; }
            set { requiredSkill = value; }
        }

        public string Keywords
        {
            get { return keywords; }
            set { keywords = value; }
        }

        public string JobCode
        {
            get { return jobCode; }
            set { jobCode = value; }
        }

        public string CompanyName
        {
            get { return companyName; }
            set { companyName = value; }
        }

        public int IndustryId
        {
            get { return industryId; }
            set { industryId = value; }
        }

        public string Address
        {
            get { return address; }
            set { address = value; }
        }

        public string PostCode
        {
            get { return postCode; }
            set { postCode = value; }
        }

        public string Location
        {
            get { return location; }
            set { location = value; }
        }

        public int CountryId
        {
            get { return countryId; }
            set { countryId = value; }
        }

        public string State
        {
            get { return state; }
            set { state = value; }
        }

        public string ReplyOption
        {
            get { return replyOption; }
            set { replyOption = value; }
        }

        public DateTime PostDate
        {
            get { return postDate; }
            set { postDate = value; }
        }

        public DateTime PostExpireDate
        {
            get { return postExpireDate; }
            set { postExpireDate = value; }
        }

        public int PostedById
        {
            get { return postedById; }
            set { postedById = value; }
        }

        public bool IsShared
        {
            get { return isShared; }
            set { isShared = value; }
        }

        /// <summary>
        /// Named with a lowercase first letter and backed by the field interested; the MongoDB
        /// driver by default names the stored element after the property, so renaming it changes
        /// the element name read from and written to documents.
        /// </summary>
        public bool isInterested
        {
            get { return interested; }
            set { interested = value; }
        }

        public bool IsActive
        {
            get { return isActive; }
            set { isActive = value; }
        }
    }


    /// <summary>
    /// Links a user to a job they bookmarked through two int ids; nothing here stops the same pair
    /// from being stored twice.
    /// </summary>
    public class JobBookMark
    {
        private ObjectId id;
        private int markId;
        private int jobId;
        private int markedByUserId;

        public ObjectId _id
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// The key under Entity Framework. The MongoDB driver ignores [Key] and identifies
        /// documents by _id.
        /// </summary>
        [Key]
        public int MarkId
        {
            get { return markId; }
            set { markId = value; }
        }

        public int JobId
        {
            get { return jobId; }
            set { jobId = value; }
        }

        public int MarkedByUserId
        {
            get { return markedByUserId; }
            set { markedByUserId = value; }
        }
    }

    /// <summary>
    /// Same shape as JobBookMark, differing only in type and property names, so code that handles
    /// one does not cover the other.
    /// </summary>
    public class JobMarkInterest
    {
        private ObjectId id;
        private int interestId;
        private int jobId;
        private int interestByUserId;

        public ObjectId _id
        {
            get { return id; }
            set { id = value; }
        }

        [Key]
        public int InterestId
        {
            get { return interestId; }
            set { interestId = value; }
        }

        public int JobId
        {
            get { return jobId; }
            set { jobId = value; }
        }

        public int InterestByUserId
        {
            get { return interestByUserId; }
            set { interestByUserId = value; }
        }
    }

    /// <summary>
    /// MVC view model that combines login input with contact details. It has no _id and is not a
    /// stored document.
    /// </summary>
    public class LoginViewModel
    {
        /// <summary>
        /// Null until assigned; nothing here creates a LoginModel.
        /// </summary>
        private LoginModel loginModel;
        /// <summary>
        /// Typed as IEnumerable, so it may be handed a lazy query that runs again each time a view
        /// enumerates it; null until set.
        /// </summary>
        private IEnumerable<ContactDetail> contactDetails;


        public LoginModel LoginModel
        {
            get { return loginModel; }
            set { loginModel = value; }
        }

        public IEnumerable<ContactDetail> ContactDetails
        {
            get { return contactDetails; }
            set { contactDetails = value; }
        }
    }

    /// <summary>
    /// Ties a member id to a group id with an admin flag and a join date; unlike most classes here
    /// it has no [Key] attribute.
    /// </summary>
    public class Member
    {
        private ObjectId id;
        private int groupId;
        private int memberId;
        private bool isAdmin;
        private DateTime joinDate;

        public ObjectId _id
        {
            get { return id; }
            set { id = value; }
        }

        public int GroupId
        {
            get { return groupId; }
            set { groupId = value; }
        }

        /// <summary>
        /// Spelled MemberID with a capital D, and that exact casing is the element name the MongoDB
        /// driver uses by default, so queries by element name must match it.
        /// </summary>
        public int MemberID
        {
            get { return memberId; }
            set { memberId = value; }
        }

        public bool IsAdmin
        {
            get { return isAdmin; }
            set { isAdmin = value; }
        }

        public DateTime JoinDate
        {

            get { return joinDate; }
            set { joinDate = value; }
        }
    }

    /// <summary>
    /// Name and picture for a department, with no [Key] attribute; Picture is a free string and
    /// nothing here checks its form.
    /// </summary>
    public class Department
    { 
        private ObjectId id;
        private int departmentId;
        private string departmentName;
        private string picture;

        public ObjectId _id
        {
            get { return id; }
            set { id = value; }
        }

        public int DepartmentId
        {
            get { return departmentId; }
            set { departmentId = value; }
        }

        public string DepartmentName
        {
            get { return departmentName; }
            set { departmentName = value; }
        }

        public string Picture
        {
            get { return picture; }
            set { picture = value; }
        }
    }

    /// <summary>
    /// Occupation record that also carries a dropdown list for MVC views, which ties this type to
    /// System.Web.Mvc.
    /// </summary>
    public class Occupation
    {
        private ObjectId id;
        private int occupationId;
        private string title;
        private string description;
        private bool isActive;
        /// <summary>
        /// Holds SelectListItem entries for rendering a select box rather than occupation data of
        /// its own.
        /// </summary>
        private List<System.Web.Mvc.SelectListItem> occupationList;

        public ObjectId _id
        {

            get { return id; }
            set { id = value; }
        }

        public int OccupationId
        {
            get { return occupationId; }
            set { occupationId = value; }
        }

        public string Title

        {
            get { return title; }
            set { title = value; }
        }

        public string Description
        {
            get { return description; }
            set { description= value; }
        }

        public bool IsActive
        {
            get { return isActive; }
            set { isActive = value; }
        }

        /// <summary>
        /// NotMapped keeps Entity Framework from treating the list as a column or relation; it is a
        /// Data Annotations attribute, not a MongoDB one.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public List<System.Web.Mvc.SelectListItem> OccupationList
        {
            get { return occupationList; }
            set { occupationList = value; }
        }
    }

    /// <summary>
    /// Places one photo URL in an album by AlbumId; the URL is a plain string stored as given.
    /// </summary>
    public class Photos
    {
        private ObjectId id;
        private int photoId;
        private int albumId;
        private string photoUrl;

        public ObjectId _id
        {

            get { return id; }
            set { id = value; }
        }

        public int PhotoId
        {
            get { return photoId; }
            set { photoId = value; }
        }

        public int AlbumId
        {
            get { return albumId; }
            set { albumId = value; }
        }

        public string PhotoUrl
        {
            get { return photoUrl; }
            set { photoUrl = value; }
        }

    }


    /// <summary>
    /// Same fields as Occupation minus the dropdown list, and no [Key] attribute.
    /// </summary>
    public class ProductServiceCategory
    {
        private ObjectId id;
        private int productServiceCategoryId;
        private string title;
        private string description;
        private bool isActive;

        public ObjectId _id
        {

            get { return id; }
            set { id = value; }
        }

        public int ProductServiceCategoryId
        {
            get { return productServiceCategoryId; }
            set { productServiceCategoryId = value; }
        }

        public string Title

        {
            get { return title; }
            set { title = value; }
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        public bool IsActive
        {
            get { return isActive; }
            set { isActive = value; }
        }
    }


    /// <summary>
    /// One project posting; countryId is the only location held directly, while the mapping classes
    /// below each carry a ProjectId int that points back at a project.
    /// </summary>
    public class Project
    {
        private ObjectId id;
        private int projectId;
        private string projectTitle;
        private int countryId;
        private DateTime projectStartDate;
        /// <summary>
        /// An int count paired with the free string numberOfType; neither is checked against the
        /// other.
        /// </summary>
        private int numberOf;
        private string numberOfType;
        /// <summary>
        /// Held as text, so hours cannot be summed or compared without parsing first.
        /// </summary>
        private string wokingHrs;
        private string projectDescription;
        private string skills;
        /// <summary>
        /// Starts at 0 for a new instance; any counting happens outside this class.
        /// </summary>
        private int viewCount;
        /// <summary>
        /// Not compared with projectStartDate here, so a project may expire before it starts as far
        /// as this class is concerned.
        /// </summary>
        private DateTime projectExpireOn;
        private int projectOwenerId;
        private bool isActive;

        public ObjectId _id
        {
            get { return id; }
            set { id = value; }
        }

        [Key]
        public int ProjectId
        {
            get { return projectId; }
            set { projectId = value; }
        }

        public string ProjectTitle
        {
            get { return projectTitle; }
            set { projectTitle = value; }
        }

        public int CountryId
        {
            get { return countryId; }
            set { countryId = value; }
        }

        public DateTime ProjectStartDate
        {
            get { return projectStartDate; }
            set { projectStartDate = value; }
        }

        public int NumberOf
        {
            get { return numberOf; }
            set { numberOf= value; }
        }

        public string NumberOfType
        {
            get { return numberOfType; }
            set { numberOfType = value; }
        }

        public string WokingHrs
        {
            get { return wokingHrs; }
            set { wokingHrs = value; }
        }

        public string ProjectDescription
        {
            get { return projectDescription; }
            set { projectDescription = value; }
        }

        public string Skills
        {
            get { return skills; }
            set { skills = value; }
        }

        public int ViewCount
        {
            get { return viewCount; }
            set { viewCount = value; }
        }

        public DateTime ProjectExpireOn
        {
            get { return projectExpireOn; }
            set { projectExpireOn = value;}
        }

        public int ProjectOwenerId
        {
            get { return projectOwenerId; }
            set { projectOwenerId = value; }
        }

        public bool IsActive
        {
            get { return isActive; }
            set { isActive = value; }
        }
    }

    /// <summary>
    /// One row per project-category pair, so a project with three categories needs three instances
    /// sharing one ProjectId with different CategoryId values.
    /// </summary>
    public class ProjectCategoryMapping
    {
        private ObjectId id;
        private int mapId;
        private int projectId;
        private int categoryId;

        public ObjectId _id
        {

            get { return id; }
            set { id = value; }
        }

        [Key]
        public int MapId
        {
            get { return mapId; }
            set { mapId = value; }
        }

        public int ProjectId
        {
            get { return projectId; }
            set { projectId = value; }
        }

        public int CategoryId
        {
            get { return categoryId; }
            set { categoryId= value; }
        }
    }

    /// <summary>
    /// Same pattern for locations: LocId is this row's own key while LocationId is the location it
    /// points at, so swapping the two links the wrong row.
    /// </summary>
    public class ProjectLocationMapping
    {
        private ObjectId id;
        private int locId;
        private int projectId;
        private int locationId;

        public ObjectId _id
        {
            get { return id; }
            set { id = value; }
        }

        [Key]
        public int LocId
        {
            get { return locId; }
            set { locId = value; }
        }

        public int ProjectId
        {
            get { return projectId; }
            set { projectId = value; }
        }

        public int LocationId
        {
            get { return locationId; }
            set { locationId= value; }
        }
    }

    /// <summary>
    /// Mirror of JobBookMark for projects, with ProjectId in place of JobId.
    /// </summary>
    public class ProjectBookMark
    {
        private ObjectId id;
        private int markId;
        private int projectId;
        private int markedByUserId;

        public ObjectId _id
        {
            get { return id; }
            set { id = value; }
        }

        [Key]
        public int MarkId
        {
            get { return markId; }
            set { markId = value; }
        }

        public int ProjectId
        {
            get { return projectId; }
            set { projectId = value; }
        }

        public int MarkedByUserId
        {
            get { return markedByUserId; }
            set { markedByUserId = value; }
        }
    }

    /// <summary>
    /// One message sent by a user about a project; several replies to the same project share
    /// ProjectId and differ by RepId.
    /// </summary>
    public class ProjectReplied
    {
        private ObjectId id;
        private int repId;
        private int projectId;
        private int messageByUserId;
        /// <summary>
        /// Free text with no length limit or check here, and null if never set.
        /// </summary>
        private string  projectMessage;

        public ObjectId _id
        {
            get { return id; }
            set { id = value; }
        }

        [Key]
        public int RepId
        {
            get { return repId; }
            set { repId = value; }
        }

        public int ProjectId
        {
            get { return projectId; }
            set { projectId = value; }
        }

        public int MessageByUserId
        {
            get { return messageByUserId; }
            set { messageByUserId = value; }
        }

        public string ProjectMessage
        {
            get { return projectMessage; }
            set { projectMessage = value; }
        }
    }
}

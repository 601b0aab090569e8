/*
 * Checks that entity classes survive MongoDB's BSON serialization. Each test writes entities with
 * ToBsonDocument, inspects element names or values in the stored document, and deserializes them
 * back. Store returns the read-back copy and hands out the document. AssertStoredAndRead also
 * fixes the exact ordered element names and requires the reserialized copy to equal the first
 * document. TrackBoth attaches pairs to an Entity Framework context built from a compiled model,
 * which checks the relational key mapping apart from the BSON one.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.SqlClient;
using System.Linq;
using System.Web.Mvc;
using DataMongo.Entities;
using MongoDB.Bson;
using MongoDB.Bson.Serialization;
using Xunit;

namespace DataMongo.Tests
{
    /// <summary>
    /// Each job's entities are stored the way MongoDB stores them and read back from the documents.
    /// </summary>
    public class DocumentTests
    {
        /// <summary>
        /// Serializes through the static type T and deserializes from that same document, so the
        /// copy holds only what the stored elements carry; the document is handed out so a test can
        /// check element names and raw BSON types.
        /// </summary>
        private static T Store<T>(T entity, out BsonDocument document)
        {
            document = entity.ToBsonDocument();
            return BsonSerializer.Deserialize<T>(document);
        }

        /// <summary>
        /// Takes object so one helper covers every entity type; the name check is an ordered
        /// sequence comparison, so adding, removing, renaming or reordering a member changes the
        /// expected list.
        /// </summary>
        private static void AssertStoredAndRead(object entity, params string[] names)
        {
            var type = entity.GetType();
            // Passing the runtime type as the nominal type keeps the document to the class's own
            // members; with object as the nominal type the driver could add a discriminator
            // element, and the names would no longer match.
            var document = entity.ToBsonDocument(type);
            Assert.Equal(names, document.Names);
            var back = BsonSerializer.Deserialize(document, type);
            // Comparing documents rather than objects checks every element at once, including
            // nested lists, without relying on how the entity compares instances.
            Assert.Equal(document, back.ToBsonDocument(type));
        }

        /// <summary>
        /// Tracks two rows under the Entity Framework mapping; a key conflict throws.
        /// </summary>
        private static void TrackBoth<T>(T first, T second) where T : class
        {
            // The model is built for the provider named by DbProviderInfo, so compiling needs no
            // open connection; if EF finds no key for the type, Build throws before any Attach.
            var builder = new DbModelBuilder();
            builder.Entity<T>();
            var model = builder.Build(new DbProviderInfo("System.Data.SqlClient", "2008")).Compile();
            // Clearing the initializer keeps the context from creating or checking a database on
            // the empty SqlConnection. This setting applies process-wide to DbContext. Attach only
            // adds entities to the change tracker, so no query is sent.
            Database.SetInitializer<DbContext>(null);
            using (var context = new DbContext(new SqlConnection(), model, true))
            {
                context.Set<T>().Attach(first);
                // Every call site passes two instances that share the job or project id but differ
                // in their own id, so this second Attach succeeds only while the mapped key
                // includes the differing member.
                context.Set<T>().Attach(second);
            }
        }

        [Fact]
        public void ProfileLookupListsKeepIdTitleAndActiveFlag()
        {
            // Only this call sets _id, yet every expected list starts with _id, so it is written
            // first either way; entities given no IsActive value, such as CurrentlyLivingWith,
            // still store that element.
            AssertStoredAndRead(new BodyType { _id = ObjectId.GenerateNewId(), BodyTypeId = 1, Title = "Slim", IsActive = true }, "_id", "BodyTypeId", "Title", "IsActive");
            AssertStoredAndRead(new City { CityId = 7, StateId = 3, Title = "Leeds", IsActive = true }, "_id", "CityId", "StateId", "Title", "IsActive");
            AssertStoredAndRead(new CurrentlyLivingWith { CurrentlyLivingWithId = 2, Title = "Family" }, "_id", "CurrentlyLivingWithId", "Title", "IsActive");
            AssertStoredAndRead(new DrinkingHabits { DrinkingHabitsId = 3, Title = "Never", IsActive = true }, "_id", "DrinkingHabitsId", "Title", "IsActive");
            AssertStoredAndRead(new Ethnicity { EthnicityId = 4, Title = "Mixed", IsActive = true }, "_id", "EthnicityId", "Title", "IsActive");
            AssertStoredAndRead(new HeightWeight { HeightWeightId = 5, Title = "180 cm", IsActive = true, Type = "Height" }, "_id", "HeightWeightId", "Title", "IsActive", "Type");
            AssertStoredAndRead(new Language { LanguageId = 6, Title = "Welsh", IsActive = true }, "_id", "LanguageId", "Title", "IsActive");
            AssertStoredAndRead(new LivingStatus { LivingStatusId = 7, Title = "Renting" }, "_id", "LivingStatusId", "Title", "IsActive");
            AssertStoredAndRead(new Personality { PersonalityId = 8, Title = "Calm", IsActive = true }, "_id", "PersonalityId", "Title", "IsActive");
            AssertStoredAndRead(new Religion { ReligionId = 9, Title = "None", IsActive = true }, "_id", "ReligionId", "Title", "IsActive");
            AssertStoredAndRead(new SmokingHabits { SmokingHabitsId = 10, Title = "Never", IsActive = true }, "_id", "SmokingHabitsId", "Title", "IsActive");
            AssertStoredAndRead(new SocialSetting { SocialSettingId = 11, Title = "Friends only", IsActive = true }, "_id", "SocialSettingId", "Title", "IsActive");
        }

        [Fact]
        public void StoredLookupTextIsReadByElementName()
        {
            // Parses shell-style JSON with single quotes and ObjectId(...) into City, so these
            // rows are documents as they might already sit in a collection, not ones this code
            // wrote.
            var cities = new[]
            {
                "{ _id : ObjectId('5f1d7f0c2a4b3c0012345678'), CityId : 12, StateId : 4, Title : 'York', IsActive : true }",
                "{ _id : ObjectId('5f1d7f0c2a4b3c0012345679'), CityId : 13, StateId : 4, Title : 'Hull', IsActive : false }"
            }.Select(json => BsonSerializer.Deserialize<City>(json)).ToList();

            Assert.Equal(new ObjectId("5f1d7f0c2a4b3c0012345678"), cities[0]._id);
            Assert.Equal(new[] { 12, 13 }, cities.Select(c => c.CityId));
            Assert.All(cities, c => Assert.Equal(4, c.StateId));
            Assert.Equal(new[] { "York", "Hull" }, cities.Select(c => c.Title));
            // Members are matched to elements by name; the second row's false shows that a stored
            // false is kept.
            Assert.Equal(new[] { true, false }, cities.Select(c => c.IsActive));
        }

        [Fact]
        public void StoredElementWithNoMemberIsRefused()
        {
            // CityID differs from the member CityId only by case, so this element has no matching
            // member and deserializing City throws FormatException; renaming a member would make
            // existing documents unreadable the same way.
            var json = "{ _id : ObjectId('5f1d7f0c2a4b3c0012345678'), CityID : 12, Title : 'York' }";
            Assert.Throws<FormatException>(() => BsonSerializer.Deserialize<City>(json));
        }

        [Fact]
        public void MemberProfileKeepsBlankYearsAsNullAndWritesDropdownLists()
        {
            // HeightId is never assigned yet is written as Int32 0, so unset value-type members
            // are stored with their defaults rather than left out.
            var details = Store(new UserDetails { UserDetailsId = 1, UserId = 42, CytarelUserName = "ann", AboutYout = "Hi", EthnicityId = 4, Language = "Welsh" }, out var detailsDocument);
            Assert.Equal(42, details.UserId);
            Assert.Equal("Hi", details.AboutYout);
            Assert.Equal(0, detailsDocument["HeightId"].AsInt32);
            Assert.Equal("ann", detailsDocument["CytarelUserName"].AsString);

            // ScEndDate is left unset and reads back as null. Both it and the unset CountryList
            // are written as BSON null rather than omitted. YearList becomes an Int32 array in
            // list order.
            var school = Store(new UserAcademyInfo { UserId = 42, ScName = "Hill School", ScStartDate = 2001, YearList = new List<int> { 2001, 2002 } }, out var schoolDocument);
            Assert.Equal(2001, school.ScStartDate);
            Assert.Null(school.ScEndDate);
            Assert.Equal(BsonNull.Value, schoolDocument["ScEndDate"]);
            Assert.Equal(BsonNull.Value, schoolDocument["CountryList"]);
            Assert.Equal(new BsonArray { 2001, 2002 }, schoolDocument["YearList"]);
            Assert.Equal(new[] { 2001, 2002 }, school.YearList);

            var work = Store(new UserCompanyInfo { UserId = 42, CompanyName = "Acme", CompanyStartDate = 2010, YearList = new List<int> { 2010 } }, out var workDocument);
            Assert.Equal("Acme", work.CompanyName);
            Assert.Null(work.CompanyEndDate);
            Assert.Equal(BsonNull.Value, workDocument["CompanyEndDate"]);
            Assert.Equal(new BsonArray { 2010 }, workDocument["YearList"]);
        }

        [Fact]
        public void NewsFeedKeepsPostsWithTheirListsCommentsLikesAndSources()
        {
            var post = Store(new FeedPost
            {
                FeedPostId = 5,
                Title = "Launch",
                PublishDate = "2020-01-02",
                IsActive = true,
                PostByUserId = 42,
                CategoryList = new List<SelectListItem> { new SelectListItem { Text = "News", Value = "1", Selected = true }, new SelectListItem { Text = "Tech", Value = "2" } },
                SourceList = new List<SelectListItem> { new SelectListItem { Text = "Blog", Value = "9" } }
            }, out var postDocument);
            // PublishDate is a string member, so the text is stored as given and is not converted
            // to a BSON date.
            Assert.Equal("2020-01-02", postDocument["PublishDate"].AsString);
            // The System.Web.Mvc SelectListItem entries come back with Text, Value and Selected;
            // the second item keeps Selected false.
            Assert.Equal(new[] { "News", "Tech" }, post.CategoryList.Select(i => i.Text));
            Assert.True(post.CategoryList[0].Selected);
            Assert.Equal("9", post.SourceList.Single().Value);

            // Kind is Utc and the time has no sub-millisecond part, so the read-back value equals
            // it exactly; BSON dates hold UTC milliseconds.
            var commentedOn = new DateTime(2020, 1, 2, 10, 30, 0, DateTimeKind.Utc);
            var comment = Store(new FeedComment { CommentId = 8, UserId = 42, Description = "Nice", CommentedOn = commentedOn, FeedId = 5, ReplyCommentId = 0 }, out var commentDocument);
            Assert.Equal(commentedOn, comment.CommentedOn);
            Assert.Equal(5, commentDocument["FeedId"].AsInt32);

            var like = Store(new FeedLikes { FeedLikesId = 1, FeedPostId = 5, UserId = 42, isLiked = true }, out var likeDocument);
            Assert.True(like.isLiked);
            Assert.True(likeDocument["isLiked"].AsBoolean);

            // Description and Body are never set yet appear in the expected names, so they are
            // written as elements even when unset.
            AssertStoredAndRead(new FeedSourceDetail { Title = "Blog", UserPostId = 5, ImageUrl = "a.png", Embed = "<i/>" }, "_id", "Title", "Description", "Body", "UserPostId", "ImageUrl", "Embed");
            AssertStoredAndRead(new FeedandUserMapping { CategoryId = 1, UserID = 42 }, "_id", "CategoryId", "UserID");
        }

        [Fact]
        public void FriendsKeepRequestsFriendshipsAndRemovals()
        {
            var sent = new DateTime(2021, 3, 4, 5, 6, 7, DateTimeKind.Utc);
            var request = Store(new FriendRequest { FriendRequestId = 1, SenderId = 2, ReceiverId = 3, RequestDate = sent, IsDeleted = true }, out var requestDocument);
            Assert.Equal(3, request.ReceiverId);
            Assert.True(request.IsDeleted);
            // ToUniversalTime on the stored BsonValue yields a UTC DateTime, which matches sent
            // because sent is already UTC.
            Assert.Equal(sent, requestDocument["RequestDate"].ToUniversalTime());

            var friend = Store(new FriendList { FriendListId = 4, FriendId = 3, MyId = 2, AccpetDate = sent }, out var friendDocument);
            Assert.Equal(sent, friend.AccpetDate);
            Assert.True(friendDocument.Contains("AccpetDate"));

            var removed = Store(new UnFriendList { UnFriendListId = 5, FriendId = 3, MyId = 2, UnAccpetDate = sent }, out var removedDocument);
            Assert.Equal(2, removed.MyId);
            Assert.Equal(sent, removedDocument["UnAccpetDate"].ToUniversalTime());
        }

        [Fact]
        public void GroupsKeepGroupsAndTheirMembers()
        {
            var created = new DateTime(2019, 6, 1, 0, 0, 0, DateTimeKind.Utc);
            var group = Store(new Group { GroupId = 7, GroupName = "Runners", Type = "Public", CreatedDate = created }, out _);
            Assert.Equal("Runners", group.GroupName);
            Assert.Equal(created, group.CreatedDate);

            AssertStoredAndRead(new GroupMember { GroupId = 7, MemberID = 42, IsAdmin = true, JoinDate = created }, "_id", "GroupId", "MemberID", "IsAdmin", "JoinDate");

            // Member writes the same element names, in the same order, as GroupMember; IsAdmin is
            // not set, so false is stored and read back.
            var member = Store(new Member { GroupId = 7, MemberID = 43, JoinDate = created }, out var memberDocument);
            Assert.Equal(new[] { "_id", "GroupId", "MemberID", "IsAdmin", "JoinDate" }, memberDocument.Names);
            Assert.Equal(43, member.MemberID);
            Assert.False(member.IsAdmin);
        }

        [Fact]
        public void JobBoardKeepsPostingsAndTheirLookups()
        {
            // With Kind Local, the serializer stores the instant in UTC and reads it back with
            // Kind Utc, so the copy equals posted.ToUniversalTime() and not posted; at an offset
            // of +1 hour, 9:00 local comes back as 8:00 UTC.
            var posted = new DateTime(2022, 5, 6, 9, 0, 0, DateTimeKind.Local);
            var job = Store(new Jobs
            {
                JobId = 11,
                ProjectTitle = "Cook",
                JobCategoryId = 2,
                ApproxSalary = 30000,
                CompanyName = "Acme",
                PostDate = posted,
                PostExpireDate = posted.AddDays(30),
                isInterested = true,
                IsActive = true
            }, out var jobDocument);
            Assert.True(jobDocument["isInterested"].AsBoolean);
            // The element keeps the member name isInterested exactly as spelled.
            Assert.False(jobDocument.Contains("interested"));
            Assert.True(job.isInterested);
            Assert.Equal(DateTimeKind.Utc, job.PostDate.Kind);
            Assert.Equal(posted.ToUniversalTime(), job.PostDate);
            Assert.Equal(posted.AddDays(30).ToUniversalTime(), job.PostExpireDate);
            Assert.Equal(30000, job.ApproxSalary);
            Assert.Equal("Acme", job.CompanyName);

            AssertStoredAndRead(new JobBookMark { MarkId = 1, JobId = 11, MarkedByUserId = 42 }, "_id", "MarkId", "JobId", "MarkedByUserId");
            AssertStoredAndRead(new JobMarkInterest { InterestId = 2, JobId = 11, InterestByUserId = 42 }, "_id", "InterestId", "JobId", "InterestByUserId");
            TrackBoth(new JobBookMark { MarkId = 1, JobId = 11, MarkedByUserId = 42 }, new JobBookMark { MarkId = 2, JobId = 11, MarkedByUserId = 43 });
            TrackBoth(new JobMarkInterest { InterestId = 1, JobId = 11, InterestByUserId = 42 }, new JobMarkInterest { InterestId = 2, JobId = 11, InterestByUserId = 43 });
            // Unset members such as Description and JobCategoryList or JobFunctionList still
            // appear as elements; these two types store a lower-case isActive, while Industries
            // and Occupation store IsActive.
            AssertStoredAndRead(new JobCategory { JobCategoryId = 2, Title = "Kitchen", isActive = true }, "_id", "JobCategoryId", "Title", "Description", "isActive", "JobCategoryList");
            AssertStoredAndRead(new JobFunction { JobFunctionId = 3, CategoryId = 2, Title = "Chef", isActive = true }, "_id", "JobFunctionId", "CategoryId", "Title", "Description", "isActive", "JobFunctionList");
            AssertStoredAndRead(new Industries { IndustriesId = 4, Title = "Food", IsActive = true, IndustriesList = new List<SelectListItem> { new SelectListItem { Text = "Food", Value = "4" } } }, "_id", "IndustriesId", "Title", "Description", "IsActive", "IndustriesList");
            AssertStoredAndRead(new Occupation { OccupationId = 5, Title = "Baker", IsActive = true }, "_id", "OccupationId", "Title", "Description", "IsActive", "OccupationList");
            AssertStoredAndRead(new ProductServiceCategory { ProductServiceCategoryId = 6, Title = "Catering" }, "_id", "ProductServiceCategoryId", "Title", "Description", "IsActive");
            AssertStoredAndRead(new Department { DepartmentId = 7, DepartmentName = "Sales", Picture = "sales.png" }, "_id", "DepartmentId", "DepartmentName", "Picture");
        }

        [Fact]
        public void ProjectsKeepTheirStoredNamesAndMappings()
        {
            var expires = new DateTime(2023, 1, 31, 0, 0, 0, DateTimeKind.Utc);
            // Element names follow member names exactly as spelled, as WokingHrs and
            // ProjectOwenerId show, so correcting a spelling in the class changes the stored name
            // and, as with City, makes older documents unreadable.
            var project = Store(new Project { ProjectId = 3, ProjectTitle = "Site", NumberOf = 2, NumberOfType = "Weeks", WokingHrs = "20 a week", ViewCount = 9, ProjectExpireOn = expires, ProjectOwenerId = 42, IsActive = true }, out var projectDocument);
            Assert.Equal("20 a week", projectDocument["WokingHrs"].AsString);
            Assert.Equal(42, projectDocument["ProjectOwenerId"].AsInt32);
            Assert.Equal("Weeks", project.NumberOfType);
            Assert.Equal(expires, project.ProjectExpireOn);
            Assert.Equal(9, project.ViewCount);

            AssertStoredAndRead(new ProjectCategoryMapping { MapId = 1, ProjectId = 3, CategoryId = 4 }, "_id", "MapId", "ProjectId", "CategoryId");
            AssertStoredAndRead(new ProjectLocationMapping { LocId = 2, ProjectId = 3, LocationId = 5 }, "_id", "LocId", "ProjectId", "LocationId");
            AssertStoredAndRead(new ProjectBookMark { MarkId = 3, ProjectId = 3, MarkedByUserId = 42 }, "_id", "MarkId", "ProjectId", "MarkedByUserId");
            AssertStoredAndRead(new ProjectReplied { RepId = 4, ProjectId = 3, MessageByUserId = 43, ProjectMessage = "Keen" }, "_id", "RepId", "ProjectId", "MessageByUserId", "ProjectMessage");

            TrackBoth(new ProjectCategoryMapping { MapId = 1, ProjectId = 3, CategoryId = 4 }, new ProjectCategoryMapping { MapId = 2, ProjectId = 3, CategoryId = 5 });
            TrackBoth(new ProjectLocationMapping { LocId = 1, ProjectId = 3, LocationId = 5 }, new ProjectLocationMapping { LocId = 2, ProjectId = 3, LocationId = 6 });
            TrackBoth(new ProjectBookMark { MarkId = 1, ProjectId = 3, MarkedByUserId = 42 }, new ProjectBookMark { MarkId = 2, ProjectId = 3, MarkedByUserId = 43 });
            TrackBoth(new ProjectReplied { RepId = 1, ProjectId = 3, MessageByUserId = 42 }, new ProjectReplied { RepId = 2, ProjectId = 3, MessageByUserId = 43 });
        }

        [Fact]
        public void PhotoAlbumsKeepEachPhoto()
        {
            var photos = new[] { new Photos { PhotoId = 1, AlbumId = 9, PhotoUrl = "a.jpg" }, new Photos { PhotoId = 2, AlbumId = 9, PhotoUrl = "b.jpg" } }
                .Select(p => Store(p, out _)).ToList();
            Assert.Equal(new[] { "a.jpg", "b.jpg" }, photos.Select(p => p.PhotoUrl));
            Assert.All(photos, p => Assert.Equal(9, p.AlbumId));
            // Reserializes a read-back copy, so the names checked are those a second write would
            // store, in the same order.
            Assert.Equal(new[] { "_id", "PhotoId", "AlbumId", "PhotoUrl" }, photos[0].ToBsonDocument().Names);
        }
    }
}

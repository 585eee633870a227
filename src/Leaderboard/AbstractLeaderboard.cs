using Quanevio.Common.Model;
using Quanevio.Serialisation;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Quanevio.Leaderboard
{
    /// <summary>
    /// Base class with attributes between all representations of a leaderboard, i.e. request data and File data.
    /// Super set of the attributes in all classes.
    /// </summary>
    public abstract class AbstractLeaderboard : HasInitialisedData
    {
        private string name;
        private string startDate;
        private string endDate;
        private bool? active;
        private bool? isReverse;
        private bool? autoFilterByTag;
        private bool? stopAtZero;
        private bool? includeInactiveUsers;
        private IList<string> pointIds;
        private IList<string> rankBy;
        private IList<string> filterableByTagIds;
        private IList<string> excludedUsersTagIds;
        private LeaderboardAttrs attrs;
        private IList<LeaderboardTranslationDto> translations;

        /// <summary>
        /// Leaderboard name
        /// </summary>
        public string Name {
            get { return name; }
            // Every setter records its JSON name first; only recorded fields are sent on update,
            // and setting null still counts as set.
            set { InitialisedFields.Add("name"); name = value; }
        }

        /// <summary>
        /// Whether the leaderboard is active.
        /// </summary>
        ///It's possible to change this attribute only during the updates.
        public bool? Active {
            get { return active; }
            set { InitialisedFields.Add("active"); active = value; }
        }

        /// <summary>
        /// The date/time from which the points should calculate from. The leaderboard will calculate positions based on points earned between the start date and the end date.
        /// Example: 2017-10-27T14:24:32.057Z
        /// </summary>
        public string StartDate {
            get { return startDate; }
            set { InitialisedFields.Add("startDate"); startDate = value; }
        }

        /// <summary>
        /// The date/time where the end date is applied. 
        /// The leaderboard will calculate positions based on points earned between the start date and the end date.
        /// Null = Indefinite leaderboard.
        /// Example: 2017-10-27T14:24:32.057Z
        /// </summary>
        public string EndDate {
            get { return endDate; }
            // Setting EndDate to null is recorded, which sends an explicit null and makes the
            // leaderboard indefinite.
            set { InitialisedFields.Add("endDate"); endDate = value; }
        }

        /// <summary>
        /// Point IDs used to rank the users in the leaderboard.
        /// Order matters if there are other "rankBy" options besides "points", like "achievements" or "awards". 
        /// These will only be counted if the user has gained points, i.e., the leaderboard users' rank will be composed first by the number of points gained, 
        /// then by the number of achievements, etc.
        /// </summary>
        public IList<string> RankBy {
            get { return rankBy; }
            // Order is significant: ranking compares by the first entry, then the next.
            set { InitialisedFields.Add("rankBy"); rankBy = value; }
        }

        /// <summary>
        /// Whether the leaderboard is reversed.
        /// Reversed means that users with less points will rank higher.
        /// </summary>
        public bool? IsReverse
        {
            get { return isReverse; }
            set { InitialisedFields.Add("isReverse"); isReverse = value; }
        }

        /// <summary>
        /// Whether the leaderboard shall stop at zero.
        /// Only relevant for reversed leaderboard
        /// </summary>
        public bool? StopAtZero
        {
            get { return stopAtZero; }
            // Only has effect together with IsReverse.
            set { InitialisedFields.Add("stopAtZero"); stopAtZero = value; }
        }

        /// <summary>
        /// Whether the leaderboard AutoFilterByTag is active.
        /// </summary>
        public bool? AutoFilterByTag {
            get { return autoFilterByTag; }
            set { InitialisedFields.Add("autoFilterByTag"); autoFilterByTag = value; }
        }

        /// <summary>
        /// Whether the leaderboard IncludeInactiveUsers is active.
        /// </summary>
        public bool? IncludeInactiveUsers {
            get { return includeInactiveUsers; }
            set { InitialisedFields.Add("includeInactiveUsers"); includeInactiveUsers = value; }
        }

        /// <summary>
        /// A list of tag ids that this leaderboard can be filtered by.
        /// </summary>
        public IList<string> FilterableByTagIds
        {
            get { return filterableByTagIds; }
            set { InitialisedFields.Add("filterableByTagIds"); filterableByTagIds = value; }
        }

        /// <summary>
        ///  Excluded users tags.
        /// </summary>
        public IList<string> ExcludedUsersTagIds
        {
            get { return excludedUsersTagIds; }
            set { InitialisedFields.Add("excludedUsersTagIds"); excludedUsersTagIds = value; }
        }

        /// <summary>
        /// Additional attrs
        /// </summary>
        [JsonConverter(typeof(QuanevioJsonConverter))]
        public LeaderboardAttrs Attrs
        {
            // Serialised through a custom converter so the concrete attrs subtype is written out.
            get { return attrs; }
            set { InitialisedFields.Add("attrs"); attrs = value; }
        }


        /// <summary>
        /// Point Ids filter for this leaderboard.
        /// </summary>
        public IList<string> PointIds
        {
            get { return pointIds; }
            set { InitialisedFields.Add("pointIds"); pointIds = value; }
        }

        /// <summary>
        /// Method to be used for adding a point to the list of point ids filter for this leaderboard.
        /// </summary>
        /// <param name="point">point to be added to the leaderboard</param>
        public void AddPointId(PointStoreDto point)
        {
            // Marked as set even if the append below fails on a null point.
            InitialisedFields.Add("pointIds");
            if (PointIds == null)
            {
                // Assigns the backing field directly so the list starts empty instead of replaced
                // by the setter.
                pointIds = new List<string>();
            }
            // A point added twice appears twice; no duplicate check.
            pointIds.Add(point.PointId);
        }

        /// <summary>
        /// List of leaderboard translations
        /// </summary>
        public IList<LeaderboardTranslationDto> Translations {
            get { return translations; }
            set { InitialisedFields.Add("translations"); translations = value; }
        }
        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

    }
}

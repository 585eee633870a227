/*
 * Describes KPI data: per-user KPI states with trackers for each period, KPI definitions, KPI
 * targets, and the nested translation, RAG and tracked-item objects. The nested settable types
 * record the JSON name of each property whose setter runs in a JSON-ignored InitialisedFields
 * list, which their constructors create. The state, definition, target and tracker types are plain
 * auto-property containers. States and targets link back to a KPI by KpiId and carry tag ids
 * alongside the expanded tags.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Quanevio.Behaviour;
using Quanevio.Common.Model;
using Quanevio.Point;
using Quanevio.Reward;
using Quanevio.Tag;

namespace Quanevio.Kpi
{
    /// <summary>
    /// One user's state for one KPI in one Year. Daily through Quarterly each map an int? key to a
    /// tracker, while the whole year has a single tracker in Yearly.
    /// </summary>
    public class KpiStateDto: AggregateDto, HasTags
    {
        public string Id { get; set; }
        public string SiteId { get; set; }
        public string KpiId { get; set; }
        public string UserId { get; set; }
        public int? Year { get; set; }
        public Dictionary<int?, KpiTrackerDto> Daily { get; set; }
        public Dictionary<int?, KpiTrackerDto> Weekly { get; set; }
        public Dictionary<int?, KpiTrackerDto> Monthly { get; set; }
        public Dictionary<int?, KpiTrackerDto> Quarterly { get; set; }
        public KpiTrackerDto Yearly { get; set; }
        /// <summary>
        /// This is the expanded KPI definition, held alongside the plain KpiId.
        /// </summary>
        public KpiDto KPI { get; set; }
        public IList<string> TagIds { get; set; }
        public IList<TagDto> Tags { get; set; }
    }

    /// <summary>
    /// A KPI of the site, as read back, with its translations, RAG ranges and what it tracks.
    /// </summary>
    public class KpiDto : AggregateDto
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public IList<KpiTranslationDto> Translations { get; set; }
        public RedAmberGreenDto RedAmberGreen { get; set; }
        public TrackedDto Tracked { get; set; }
    }

    /// <summary>
    /// Base of the KPI target classes.
    /// </summary>
    public abstract class AbstractKpiTarget
    {
    }

    /// <summary>
    /// Adds no target-specific values of its own. Its members are ids and tags, and none of them
    /// are recorded in an initialised list.
    /// </summary>
    public class KpiTargetDto: AbstractKpiTarget, AggregateDto, HasTags
    {
        public string Id { get; set; }
        public string SiteId { get; set; }
        public string KpiId { get; set; }
        public IList<string> TagIds { get; set; }
        public IList<TagDto> Tags { get; set; }
    }

    /// <summary>
    /// Target and Actual are held as strings, not numbers, and Points maps string keys to string
    /// values.
    /// </summary>
    public class KpiTrackerDto
    {
        public string Target { get; set; }
        public string Actual { get; set; }
        public Dictionary<string, string> Points { get; set; }
    }

    /// <summary>
    /// These setters record into the InitialisedFields list inherited from AbstractTranslationDto,
    /// which must already exist when either one is set.
    /// </summary>
    public class KpiTranslationDto : AbstractTranslationDto
    {
        private string name;
        private string description;

        public string Name { get { return name; } set { InitialisedFields.Add("name"); name = value; } }
        public string Description { get { return description; } set { InitialisedFields.Add("description"); description = value; } }
    }

    public class RedAmberGreenDto : HasInitialisedData
    {
        private string unitsOfMeasure;
        private long? maxPercent;
        private long? minPercent;
        private IList<RedAmberGreenRangeDto> ranges;

        [JsonIgnore]
        public IList<string> InitialisedFields { get; }
        public string UnitsOfMeasure { get { return unitsOfMeasure; } set { InitialisedFields.Add("unitsOfMeasure"); unitsOfMeasure = value; } }
        /// <summary>
        /// MinPercent and MaxPercent are nullable longs, so null means not given and is distinct
        /// from 0.
        /// </summary>
        public long? MinPercent { get { return minPercent; } set { InitialisedFields.Add("minPercent"); minPercent = value; } }
        public long? MaxPercent { get { return maxPercent; } set { InitialisedFields.Add("maxPercent"); maxPercent = value; } }
        /// <summary>
        /// Assigning the list records "ranges" once. Adding items to that list later records
        /// nothing, because only the setter writes to InitialisedFields.
        /// </summary>
        public IList<RedAmberGreenRangeDto> Ranges { get { return ranges; } set { InitialisedFields.Add("ranges"); ranges = value; } }

        public RedAmberGreenDto()
        {
            InitialisedFields = new List<string>();
        }
    }

    /// <summary>
    /// One entry of RedAmberGreenDto.Ranges. Its three setters record into its own list, not into
    /// the parent's.
    /// </summary>
    public class RedAmberGreenRangeDto : HasInitialisedData
    {
        private string state;
        private string colour;
        private long? upTo;

        [JsonIgnore]
        public IList<string> InitialisedFields { get; }
        public string State { get { return state; } set { InitialisedFields.Add("state"); state = value; } }
        public string Colour { get { return colour; } set { InitialisedFields.Add("colour"); colour = value; } }
        public long? UpTo { get { return upTo; } set { InitialisedFields.Add("upTo"); upTo = value; } }

        public RedAmberGreenRangeDto()
        {
            InitialisedFields = new List<string>();
        }
    }

    public class TrackedDto : HasInitialisedData
    {
        private string type;
        private string id;
        private bool? ignoreExpiredPoints;
        private PointDto point;
        private BehaviourDto behaviour;
        private RewardDto reward;

        [JsonIgnore]
        public IList<string> InitialisedFields { get; }
        public string Type { get { return type; } set { InitialisedFields.Add("type"); type = value; } }
        public string Id { get { return id; } set { InitialisedFields.Add("id"); id = value; } }
        public bool? IgnoreExpiredPoints { get { return ignoreExpiredPoints; } set { InitialisedFields.Add("ignoreExpiredPoints"); ignoreExpiredPoints = value; } }
        /// <summary>
        /// Unlike the three properties above, the Point, Behaviour and Reward setters record
        /// nothing, so setting them leaves InitialisedFields unchanged.
        /// </summary>
        public PointDto Point { get { return point; } set => point = value; }
        public BehaviourDto Behaviour { get { return behaviour; } set => behaviour = value; }
        public RewardDto Reward { get { return reward; } set => reward = value; }

        public TrackedDto()
        {
            InitialisedFields = new List<string>();
        }
    }

}

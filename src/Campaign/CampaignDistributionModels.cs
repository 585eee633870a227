/*
 * Models a campaign distribution as a plain DTO (ids, name, flags, date strings) plus a settings
 * object whose every setter records, in InitialisedFields, the camelCase name of the property it
 * assigned. A name is recorded on assignment and not on value, so a property set to null can be
 * told apart from one never set. Assigning the same property twice records its name twice. The
 * Tags setter of the concrete settings class writes to the same list the base class declares.
 */
using System.Collections.Generic;
using Quanevio.Common.Model;
using Quanevio.Serialisation;
using Quanevio.Tag;
using Newtonsoft.Json;
using RestSharp;

namespace Quanevio.Campaign
{
    /// <summary>
    /// Base for distribution settings; derived classes add their own tracked properties to the same
    /// InitialisedFields list. Each recorded name is a string literal kept in step with its
    /// property by hand, so renaming a property leaves the recorded text unchanged.
    /// </summary>
    public abstract class AbstractCampaignDistributionSettings : HasInitialisedData
    {
        private string startDate;
        private string endDate;
        private IList<ResponseLimit> responseLimits;
        private IList<CustomDynamicVariable> customVariableOverrides;
        private CampaignGamificationSettings gamification;
        private bool? enableOnlyIfPersonalizationTagsMatch;
        private bool? requiresAuthenticatedUser;
        private IList<string> tagIds;

        public string StartDate
        {
            get => startDate;
            set
            {
                InitialisedFields.Add("startDate");
                startDate = value;
            }
        }

        public string EndDate
        {
            get => endDate;
            set
            {
                InitialisedFields.Add("endDate");
                endDate = value;
            }
        }

        public IList<ResponseLimit> ResponseLimits
        {
            get => responseLimits;
            set
            {
                InitialisedFields.Add("responseLimits");
                responseLimits = value;
            }
        }

        public IList<CustomDynamicVariable> CustomVariableOverrides
        {
            get => customVariableOverrides;
            set
            {
                InitialisedFields.Add("customVariableOverrides");
                customVariableOverrides = value;
            }
        }

        public CampaignGamificationSettings Gamification
        {
            get => gamification;
            set
            {
                InitialisedFields.Add("gamification");
                gamification = value;
            }
        }

        public bool? EnableOnlyIfPersonalizationTagsMatch
        {
            get => enableOnlyIfPersonalizationTagsMatch;
            set
            {
                InitialisedFields.Add("enableOnlyIfPersonalizationTagsMatch");
                enableOnlyIfPersonalizationTagsMatch = value;
            }
        }

        public bool? RequiresAuthenticatedUser
        {
            get => requiresAuthenticatedUser;
            set
            {
                InitialisedFields.Add("requiresAuthenticatedUser");
                requiresAuthenticatedUser = value;
            }
        }

        public IList<string> TagIds
        {
            get => tagIds;
            set
            {
                InitialisedFields.Add("tagIds");
                tagIds = value;
            }
        }

        /// <summary>
        /// Created by the property initialiser, so it exists before any setter runs, including
        /// setters called while Newtonsoft deserialises; JsonIgnore keeps the list itself out of
        /// both written and read JSON.
        /// </summary>
        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();
    }

    public class CampaignDistributionSettings : AbstractCampaignDistributionSettings
    {
        private IList<TagDto> tags;

        public IList<TagDto> Tags
        {
            get => tags;
            set
            {
                InitialisedFields.Add("tags");
                tags = value;
            }
        }
    }

    /// <summary>
    /// Unlike the settings, these auto-properties track nothing; only the nested Settings keeps a
    /// record of assigned fields.
    /// </summary>
    public class CampaignDistributionDto : AggregateDto
    {
        public string Id { get; set; }
        public string CampaignId { get; set; }
        public string Name { get; set; }
        public bool? Active { get; set; }
        public string CreatedOn { get; set; }
        public string ModifiedOn { get; set; }
        public bool? HasBeenPublished { get; set; }
        public bool? HasUnpublishedChanges { get; set; }
        public bool? MarkedForDeletion { get; set; }
        public CampaignDistributionSettings Settings { get; set; }
    }
}

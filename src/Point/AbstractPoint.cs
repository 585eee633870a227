/*
 * Holds the editable settings of a point definition and remembers which of them were assigned.
 * Every setter appends a fixed camelCase name to InitialisedFields and then stores the value;
 * getters record nothing. JsonIgnore keeps the list itself out of JSON. Nested settings (Decimals,
 * Units, Translations) are stored as given and keep their own separate lists, and PointDto adds
 * the server-side fields on top.
 */
using System.Collections.Generic;
using Quanevio.Common.Model;
using Quanevio.Serialisation;
using Newtonsoft.Json;

namespace Quanevio.Point
{
    public abstract class AbstractPoint : HasInitialisedData
    {
        /// <summary>
        /// The flags are nullable so an unset value can stay null. Together with InitialisedFields,
        /// this tells a value that was never assigned apart from one set to null on purpose.
        /// </summary>
        private bool? active;
        private string description;
        private bool? expirable;
        private DecimalsDto decimals;
        private RecurrenceDto expiration;
        private IList<CustomFieldValueDto> customFields;
        private bool? hideInSummary;
        private bool? giftable;
        private string name;
        private bool? negativeable;
        private bool? redeemable;
        private bool? settable;
        private bool? bountiable;
        private bool? stopAtZero;
        private IList<PointTranslationDto> translations;
        private UnitsDto units;

        public string Name
        {
            get => name;
            // Every property below follows this pattern: record the name, then store the value.
            // Assigning Name twice leaves ["name", "name"] in the list, because List<string> keeps
            // duplicates.
            set
            {
                InitialisedFields.Add("name");
                name = value;
            }
        }

        public bool? Active
        {
            get => active;
            set
            {
                InitialisedFields.Add("active");
                active = value;
            }
        }

        public bool? HideInSummary
        {
            get => hideInSummary;
            set
            {
                InitialisedFields.Add("hideInSummary");
                hideInSummary = value;
            }
        }

        public bool? StopAtZero
        {
            get => stopAtZero;
            set
            {
                InitialisedFields.Add("stopAtZero");
                stopAtZero = value;
            }
        }

        public bool? Settable
        {
            get => settable;
            set
            {
                InitialisedFields.Add("settable");
                settable = value;
            }
        }

        public bool? Negativeable
        {
            get => negativeable;
            set
            {
                InitialisedFields.Add("negativeable");
                negativeable = value;
            }
        }

        public bool? Redeemable
        {
            get => redeemable;
            set
            {
                InitialisedFields.Add("redeemable");
                redeemable = value;
            }
        }

        public bool? Giftable
        {
            get => giftable;
            set
            {
                InitialisedFields.Add("giftable");
                giftable = value;
            }
        }

        public bool? Bountiable
        {
            get => bountiable;
            set
            {
                InitialisedFields.Add("bountiable");
                bountiable = value;
            }
        }

        public bool? Expirable
        {
            get => expirable;
            set
            {
                InitialisedFields.Add("expirable");
                expirable = value;
            }
        }

        /// <summary>
        /// Expiration is read and written through QuanevioJsonConverter rather than the default
        /// serialiser.
        /// </summary>
        [JsonConverter(typeof(QuanevioJsonConverter))]
        public RecurrenceDto Expiration
        {
            get => expiration;
            set
            {
                InitialisedFields.Add("expiration");
                expiration = value;
            }
        }

        public string Description
        {
            get => description;
            set
            {
                InitialisedFields.Add("description");
                description = value;
            }
        }

        public DecimalsDto Decimals
        {
            get => decimals;
            set
            {
                InitialisedFields.Add("decimals");
                decimals = value;
            }
        }

        public UnitsDto Units
        {
            get => units;
            set
            {
                InitialisedFields.Add("units");
                units = value;
            }
        }

        public IList<CustomFieldValueDto> CustomFields
        {
            get => customFields;
            // Only the list reference is stored. Later changes to the caller's list show through
            // CustomFields without adding anything to InitialisedFields.
            set
            {
                InitialisedFields.Add("customFields");
                customFields = value;
            }
        }

        public IList<PointTranslationDto> Translations
        {
            get => translations;
            set
            {
                InitialisedFields.Add("translations");
                translations = value;
            }
        }

        /// <summary>
        /// Created once per instance and only appended to by these setters. This class never clears
        /// it, so an instance reused across requests keeps every earlier entry. Any new property
        /// must add its own name in its setter, or it will not appear here.
        /// </summary>
        [JsonIgnore] public IList<string> InitialisedFields { get; } = new List<string>();
    }
}

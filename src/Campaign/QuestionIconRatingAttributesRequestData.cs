/*
 * Icon rating question attributes: a colour, a Number, the icon and its highlighted form, a
 * highlight mode and options, with Type fixed to "iconRating". Each setter adds the property's
 * camelCase name to InitialisedFields before storing the value.
 */
using Quanevio.Common.Model;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Quanevio.Campaign
{
    public class QuestionIconRatingAttributesRequestData : QuestionAttributesRequestData, HasTypeAttribute, HasInitialisedData
    {
        /// <summary>
        /// Colour, icons and highlight mode are plain strings with no format or allowed-value check
        /// here.
        /// </summary>
        private string color;
        /// <summary>
        /// Nullable int with no range check, so zero or negative values are stored as given.
        /// </summary>
        private int? number;
        private string icon;
        private string highlightedIcon;
        private string highlightMode;
        private IList<QuestionOptionRequestData> options;

        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        /// <summary>
        /// Get-only, so it is never recorded.
        /// </summary>
        public string Type => "iconRating";

        public string Color {
            get => color;
            set
            {
                this.InitialisedFields.Add("color");
                this.color = value;
            }
        }
        public int? Number {
            get => number;
            set
            {
                this.InitialisedFields.Add("number");
                this.number = value;
            }
        }
        public string Icon {
            get => icon;
            set
            {
                this.InitialisedFields.Add("icon");
                this.icon = value;
            }
        }
        public string HighlightedIcon {
            get => highlightedIcon;
            set
            {
                this.InitialisedFields.Add("highlightedIcon");
                this.highlightedIcon = value;
            }
        }
        public string HighlightMode {
            get => highlightMode;
            set
            {
                this.InitialisedFields.Add("highlightMode");
                this.highlightMode = value;
            }
        }
        /// <summary>
        /// Nothing here ties the length of Options to Number; the two are stored separately.
        /// </summary>
        public IList<QuestionOptionRequestData> Options {
            get => options;
            set
            {
                this.InitialisedFields.Add("options");
                this.options = value;
            }
        }
    }
}

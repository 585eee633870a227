/*
 * Shared base for activity payloads that are sent to and read back from the activities API. Every
 * setter records the JSON field name in InitialisedFields before it stores the value, so the list
 * shows which fields a caller assigned, including fields assigned null. InitialisedFields itself
 * is kept out of JSON. Attrs is serialised through QuanevioJsonConverter. The Is* flags compare
 * attrs.Type with the matching ActivityType constant.
 */
using System.Collections.Generic;
using Quanevio.Common.Data;
using Quanevio.Common.Model;
using Quanevio.Serialisation;
using Newtonsoft.Json;

namespace Quanevio.Activity
{
    public abstract class AbstractActivity : RequestData, HasInitialisedData
    {
        private string url;

        private string reason;

        private ContentDto content;

        private ContentDto target;

        private ActivityAttrs attrs;

        public string Url
        {
            get
            {
                return url;
            }
            set
            {
                // InitialisedFields is a list, not a set, so each assignment appends: setting Url
                // twice lists "url" twice.
                InitialisedFields.Add("url");
                url = value;
            }
        }

        public string Reason
        {
            get
            {
                return reason;
            }
            set
            {
                InitialisedFields.Add("reason");
                reason = value;
            }
        }

		public ContentDto Content
		{
			get
			{
				return content;
			}
			set
			{
				InitialisedFields.Add("content");
				content = value;
			}
		}

		public ContentDto Target
		{
			get
			{
				return target;
			}
			set
			{
				InitialisedFields.Add("target");
				target = value;
			}
		}

		/// <summary>
		/// Attrs is serialised by QuanevioJsonConverter rather than by the default Newtonsoft
		/// handling.
		/// </summary>
		[JsonConverter(typeof(QuanevioJsonConverter))]
        public ActivityAttrs Attrs
		{
			get
			{
				return attrs;
			}
			set
			{
				InitialisedFields.Add("attrs");
				attrs = value;
			}
		}

        /// <summary>
        /// The type is nullable, but the value is never null: with no attrs the result is false,
        /// otherwise it is ActivityType.BEHAVIOUR.IsValue(attrs.Type). The other Is* flags below
        /// follow the same pattern, each with its own constant.
        /// </summary>
        public bool? IsBehaviour {
            get
            {
                return attrs == null ? false : ActivityType.BEHAVIOUR.IsValue(attrs.Type);
            }
        }

        public bool? IsCoupon
        {
            get
            {
                return attrs == null ? false : ActivityType.COUPON.IsValue(attrs.Type);
            }
        }

        public bool? IsPoint
        {
            get
            {
                return attrs == null ? false : ActivityType.POINT.IsValue(attrs.Type);
            }
        }

        public bool? IsBounty
        {
            get
            {
                return attrs == null ? false : ActivityType.BOUNTY.IsValue(attrs.Type);
            }
        }

        public bool? IsGifted
        {
            get
            {
                return attrs == null ? false : ActivityType.GIFTED.IsValue(attrs.Type);
            }
        }

        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();
    }
}

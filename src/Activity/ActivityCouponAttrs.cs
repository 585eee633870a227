/*
 * Holds the attributes of a coupon activity: its coupon id, code and action. Each setter appends
 * its field name to the JSON-ignored InitialisedFields list, so assigning null still marks the
 * field as set, and the constructor records "type" because Type is a constant.
 */
using System;
using System.Collections.Generic;
using Quanevio.Common.Model;
using Newtonsoft.Json;

namespace Quanevio.Activity
{
	public class ActivityCouponAttrs : ActivityAttrs, HasTypeAttribute, HasInitialisedData
	{
		[JsonIgnore]
		public IList<string> InitialisedFields { get; } = new List<string>();

		public ActivityCouponAttrs()
		{
			InitialisedFields.Add("type");
		}

		public string Type { get { return "coupon"; } }

		private string couponId;
		public string CouponId
		{
			get { return couponId; }
			set { InitialisedFields.Add("couponId"); couponId = value; }
		}

		private string code;
		public string Code
		{
			get { return code; }
			set { InitialisedFields.Add("code"); code = value; }
		}

		private string action;
		public string Action
		{
			get { return action; }
			set { InitialisedFields.Add("action"); action = value; }
		}
	}
}

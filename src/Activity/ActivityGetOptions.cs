/*
 * Carries the options for fetching one activity: an id that throws ArgumentException when assigned
 * null or empty, and an optional nullable Populated flag.
 */
using System;
using Quanevio.Common.Option;

namespace Quanevio.Activity
{
	public class ActivityGetOptions : ServiceOptions
	{
		public ActivityGetOptions()
		{
		}

		private string activityId;
		public string ActivityId
		{
			get { return activityId; }
			set
			{
				if (string.IsNullOrEmpty(value))
				{
					throw new ArgumentException("activityId must not be null");
				}
				activityId = value;
			}
		}

		public bool? Populated { get; set; }
	}
}

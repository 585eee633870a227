/*
 * Holds the three values shared by custom-field requests and results, and records the JSON name of
 * each property whose setter runs in InitialisedFields, which is left out of JSON output.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Quanevio.Common.Model;

namespace Quanevio.CustomField
{
	public class AbstractCustomField : HasInitialisedData
	{
		private string targetType;
		public string TargetType 
		{
			get
			{
				return targetType;
			} 
			set
			{
				// Every set appends, so setting a property twice lists its name twice.
				InitialisedFields.Add("targetType");
				targetType = value;
			}
		}

		private string fieldName;
		public string FieldName 
		{
			get
			{
				return fieldName;
			} 
			set
			{
				InitialisedFields.Add("fieldName");
				fieldName = value;
			}
		}

		private string fieldType;
		public string FieldType 
		{
			get
			{
				return fieldType;
			} 
			set
			{
				InitialisedFields.Add("fieldType");
				fieldType = value;
			}
		}

		[JsonIgnore]
		public IList<string> InitialisedFields { get; }

		public AbstractCustomField()
		{
			InitialisedFields = new List<string>();
		}
	}
}

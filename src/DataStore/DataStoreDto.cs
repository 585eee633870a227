/*
 * Models a data store in three layers. AbstractDataStore holds the common values and records the
 * JSON name of each property whose setter runs in a JSON-ignored InitialisedFields list. The
 * request type adds owner-UUID and user-UUID values that record into that same list. The result
 * type adds an id, a system flag and expanded user objects as plain properties that are never
 * recorded.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Quanevio.Common.Data;
using Quanevio.Common.Model;
using Quanevio.User;

namespace Quanevio.DataStore
{
	public class DataStoreRequestData: AbstractDataStore, RequestData
	{
		/// <summary>
		/// These are request-only values. Their setters use the list created by the base
		/// constructor, which has already run before any setter can be called.
		/// </summary>
		private string ownedByUuid;
		private IList<string> userUUIDs;

		public string OwnedByUuid 
		{
			get
			{
				return ownedByUuid;
			} 
			set
			{
				InitialisedFields.Add("ownedByUuid");
				ownedByUuid = value;
			}
		}
		public IList<string> UserUUIDs 
		{
			get
			{
				return userUUIDs;
			} 
			set
			{
				InitialisedFields.Add("userUUIDs");
				userUUIDs = value;
			}
		}
	}

	public class AbstractDataStore: HasInitialisedData
	{
		private string name;
		private string type;
		private string data;
		private string ownedBy;
		private string timestamp;
		private IList<string> userIds;

		public string Name 
		{
			get
			{
				return name;
			} 
			set
			{
				InitialisedFields.Add("name");
				name = value;
			}
		}
		public string Type 
		{
			get
			{
				return type;
			} 
			set
			{
				InitialisedFields.Add("type");
				type = value;
			}
		}
		public string Data 
		{
			get
			{
				return data;
			} 
			set
			{
				InitialisedFields.Add("data");
				data = value;
			}
		}
		public string OwnedBy 
		{
			get
			{
				return ownedBy;
			} 
			set
			{
				InitialisedFields.Add("ownedBy");
				ownedBy = value;
			}
		}
		public IList<string> UserIds 
		{
			get
			{
				return userIds;
			} 
			set
			{
				InitialisedFields.Add("userIds");
				userIds = value;
			}
		}
		public string Timestamp 
		{
			get
			{
				return timestamp;
			} 
			set
			{
				InitialisedFields.Add("timestamp");
				timestamp = value;
			}
		}

		[JsonIgnore]
		public IList<string> InitialisedFields { get; }

		public AbstractDataStore()
		{
			InitialisedFields = new List<string>();
		}
	}

	/// <summary>
	/// Id, IsSystemDataStore, OwnedByUser and Users are auto-properties, so setting them leaves
	/// InitialisedFields unchanged.
	/// </summary>
	public class DataStoreDto: AbstractDataStore, AggregateDto
	{
		public string Id { get; set; }
		public bool? IsSystemDataStore { get; set; }
		public UserDto OwnedByUser { get; set; }
		public IList<UserDto> Users { get; set; }
	}
}

/*
 * Collects the parts of an API request: a URL template in Url, query parameters as an ordered list
 * of name/value pairs, and path parameters in a dictionary. The lowercase fluent methods each map
 * one option to a fixed query name and pass it to addItem or addListItems. Those ignore null
 * values and empty lists, and they replace earlier entries of the same name, so a repeated call
 * keeps only its last value. The Set* methods check their arguments through Preconditions, then
 * set Url and fill URIParameters through Add. Each method returns the same instance so that calls
 * can be chained.
 */
using System;
using System.Collections.Generic;
using Quanevio.Common.Option;
using Quanevio.Util;
using Quanevio.Leaderboard;
using Quanevio.Activity;

namespace Quanevio.Http
{
	public class APIUrlBuilder
	{
		public String Url { get; private set; }
		/// <summary>
		/// A list rather than a dictionary so that one name can appear several times, as the list
		/// options need: tags(["a","b"]) yields the pairs tags=a and tags=b. Entries keep their
		/// insertion order.
		/// </summary>
		public IList<KeyValuePair<String, String>> QueryParameters { get; private set; } = new List<KeyValuePair<String, String>>();
		/// <summary>
		/// Path parameter values by name, one value per name; Add writes here, so a later value for
		/// the same name replaces the earlier one.
		/// </summary>
		public Dictionary<String, String> URIParameters { get; private set; } = new Dictionary<String, String>();

		public APIUrlBuilder()
		{
		}

		/// <summary>
		/// Unlike SetUrl, this stores the value with no check, so null or empty is accepted.
		/// </summary>
		public APIUrlBuilder url(String url)
		{
			Url = url;
			return this;
		}

		/// <summary>
		/// A null page adds nothing and leaves any earlier page entry; page(3) stores "3" in place
		/// of any earlier value.
		/// </summary>
		public APIUrlBuilder page(int? page)
		{
			return addItem("page", page);
		}

		public APIUrlBuilder count(int? count)
		{
			return addItem("count", count);
		}

		public APIUrlBuilder pageSize(int? pageSize)
		{
			return addItem("pageSize", pageSize);
		}

		public APIUrlBuilder pageAfter(String pageAfter)
		{
			return addItem("pageAfter", pageAfter);
		}

		public APIUrlBuilder pageBefore(String pageBefore)
		{
			return addItem("pageBefore", pageBefore);
		}

		/// <summary>
		/// Bool flags go through the bool? overload of addItem, so contextual(true) stores "true"
		/// and contextual(null) adds nothing.
		/// </summary>
		public APIUrlBuilder contextual(bool? contextual)
		{
			return addItem("contextual", contextual);
		}

		/// <summary>
		/// List options replace every earlier entry under the same name with one entry per non-null
		/// item; a null or empty list is ignored.
		/// </summary>
		public APIUrlBuilder props(IList<String> props)
		{
			return addListItems("props", props);
		}

		public APIUrlBuilder userProperties(IList<String> userProperties)
		{
			return addListItems("userProperties", userProperties);
		}

		public APIUrlBuilder tags(IList<String> tags)
		{
			return addListItems("tags", tags);
		}

		/// <summary>
		/// A single value, stored under its own name and apart from the tags entries.
		/// </summary>
		public APIUrlBuilder tagsJoin(string tagsJoin)
		{
			return addItem("tagsJoin", tagsJoin);
		}

		public APIUrlBuilder tagUuid(String tagUuid)
		{
			return addItem("tagUuid", tagUuid);
		}

		public APIUrlBuilder tag(String tag)
		{
			return addItem("tag", tag);
		}

		/// <summary>
		/// A null period leaves the query unchanged; otherwise the period's Value is stored through
		/// the string overload.
		/// </summary>
		public APIUrlBuilder period(LeaderboardsService.Period period)
		{
			if (period == null)
			{
				return this;
			}
			return addItem("period", period.Value);
		}

		/// <summary>
		/// Shares the "period" name with the overload above, so whichever is called last wins.
		/// </summary>
		public APIUrlBuilder period(String period)
		{
			return addItem("period", period);
		}

		public APIUrlBuilder year(String year)
		{
			return addItem("year", year);
		}

		public APIUrlBuilder transactionType(String transactionType)
		{
			return addItem("transactionType", transactionType);
		}

		public APIUrlBuilder greaterThan(int? greaterThan)
		{
			return addItem("greaterThan", greaterThan);
		}

		public APIUrlBuilder lowerThan(int? lowerThan)
		{
			return addItem("lowerThan", lowerThan);
		}

		public APIUrlBuilder withUsers(bool? withUsers)
		{
			return addItem("withUsers", withUsers);
		}

		public APIUrlBuilder withPersonalization(bool? withPersonalization)
		{
			return addItem("withPersonalization", withPersonalization);
		}

		public APIUrlBuilder withBehavioursOnly(bool? withBehavioursOnly)
		{
			return addItem("withBehavioursOnly", withBehavioursOnly);
		}

		public APIUrlBuilder withRewardsOnly(bool? withRewardsOnly)
		{
			return addItem("withRewardsOnly", withRewardsOnly);
		}

		public APIUrlBuilder withMissionsOnly(bool? withMissionsOnly)
		{
			return addItem("withMissionsOnly", withMissionsOnly);
		}

		public APIUrlBuilder withLevelsOnly(bool? withLevelsOnly)
		{
			return addItem("withLevelsOnly", withLevelsOnly);
		}

		public APIUrlBuilder withAchievementsOnly(bool? withAchievementsOnly)
		{
			return addItem("withAchievementsOnly", withAchievementsOnly);
		}

		public APIUrlBuilder withGiftsOnly(bool? withGiftsOnly)
		{
			return addItem("withGiftsOnly", withGiftsOnly);
		}

		public APIUrlBuilder withKPIsOnly(bool? withKPIsOnly)
		{
			return addItem("withKPIsOnly", withKPIsOnly);
		}

		public APIUrlBuilder withRejectedOnly(bool? withRejectedOnly)
		{
			return addItem("withRejectedOnly", withRejectedOnly);
		}

		public APIUrlBuilder withExceptions(bool? withExceptions)
		{
			return addItem("withExceptions", withExceptions);
		}

		public APIUrlBuilder withCompensatedOnly(bool? withCompensatedOnly)
		{
			return addItem("withCompensatedOnly", withCompensatedOnly);
		}

		public APIUrlBuilder withStats(bool? withStats)
		{
			return addItem("withStats", withStats);
		}

		public APIUrlBuilder withTargetUser(bool? withTargetUser)
		{
			return addItem("withTargetUser", withTargetUser);
		}

		public APIUrlBuilder withActivities(bool? withActivities)
		{
			return addItem("withActivities", withActivities);
		}

		public APIUrlBuilder withRead(bool? withRead)
		{
			return addItem("withRead", withRead);
		}

		public APIUrlBuilder dataType(string dataType)
		{
			return addItem("dataType", dataType);
		}

		public APIUrlBuilder reportType(string reportType)
		{
			return addItem("reportType", reportType);
		}

		public APIUrlBuilder populated(bool? populated)
		{
			return addItem("populated", populated);
		}

		public APIUrlBuilder startDate(string startDate)
		{
			return addItem("startDate", startDate);
		}

		public APIUrlBuilder endDate(string endDate)
		{
			return addItem("endDate", endDate);
		}

		public APIUrlBuilder withHours(bool? withHours)
		{
			return addItem("withHours", withHours);
		}

		/// <summary>
		/// A null orderBy adds nothing; otherwise its Value is stored under "orderBy". order below
		/// works the same way.
		/// </summary>
		public APIUrlBuilder orderBy(OrderBy orderBy)
		{
			if (orderBy == null)
			{
				return this;
			}
			return addItem("orderBy", orderBy.Value);
		}

		public APIUrlBuilder order(Order order)
		{
			if (order == null)
			{
				return this;
			}
			return addItem("order", order.Value);
		}

		public APIUrlBuilder query(String query)
		{
			return addItem("query", query);
		}

		public APIUrlBuilder pointId(String pointId)
		{
			return addItem("pointId", pointId);
		}

		public APIUrlBuilder searchFields(IList<String> searchFields)
		{
			return addListItems("searchFields", searchFields);
		}

		public APIUrlBuilder pointIds(IList<String> pointIds)
		{
			return addListItems("pointIds", pointIds);
		}

		public APIUrlBuilder rewardIds(IList<String> rewardIds)
		{
			return addListItems("rewardIds", rewardIds);
		}

		public APIUrlBuilder behaviourIds(IList<String> behaviourIds)
		{
			return addListItems("behaviourIds", behaviourIds);
		}

		public APIUrlBuilder kpiIds(IList<String> kpiIds)
		{
			return addListItems("kpiIds", kpiIds);
		}

		public APIUrlBuilder type(String type)
		{
			return addItem("type", type);
		}

		public APIUrlBuilder ownedByIds(IList<String> ownedByIds)
		{
			return addListItems("ownedByIds", ownedByIds);
		}

		public APIUrlBuilder ownedByUuids(IList<String> ownedByUuids)
		{
			return addListItems("ownedByUuids", ownedByUuids);
		}

		public APIUrlBuilder userIds(IList<String> userIds)
		{
			return addListItems("userIds", userIds);
		}

		/// <summary>
		/// The query name is "userUUIDs" in upper case, unlike the method name, so code reading
		/// QueryParameters must look for that key.
		/// </summary>
		public APIUrlBuilder userUuids(IList<String> userUuids)
		{
			return addListItems("userUUIDs", userUuids);
		}

		public APIUrlBuilder includeSystemDataStores(bool? includeSystemDataStores)
		{
			return addItem("includeSystemDataStores", includeSystemDataStores);
		}

		public APIUrlBuilder awardedToUserIds(IList<String> awardedToUserIds)
		{
			return addListItems("awardedToUserIds", awardedToUserIds);
		}

		public APIUrlBuilder awardedToUuids(IList<String> awardedToUuids)
		{
			return addListItems("awardedToUuids", awardedToUuids);
		}

		public APIUrlBuilder couponIds(IList<String> couponIds)
		{
			return addListItems("couponIds", couponIds);
		}

		public APIUrlBuilder activityIds(IList<String> activityIds)
		{
			return addListItems("activityIds", activityIds);
		}

		public APIUrlBuilder expand(IList<String> expand)
		{
			return addListItems("expand", expand);
		}

		public APIUrlBuilder lastSeenOnStart(String lastSeenOnStart)
		{
			return addItem("lastSeenOnStart", lastSeenOnStart);
		}

		public APIUrlBuilder lastSeenOnEnd(String lastSeenOnEnd)
		{
			return addItem("lastSeenOnEnd", lastSeenOnEnd);
		}

		/// <summary>
		/// limit and offset are stored apart from page and count, so setting all four sends all
		/// four.
		/// </summary>
		public APIUrlBuilder limit(int? limit)
		{
			return addItem("limit", limit);
		}

		public APIUrlBuilder offset(int? offset)
		{
			return addItem("offset", offset);
		}

		public APIUrlBuilder published(bool? published)
		{
			return addItem("published", published);
		}

		public APIUrlBuilder keywords(IList<String> keywords)
		{
			return addListItems("keywords", keywords);
		}

		public APIUrlBuilder mimeTypes(IList<String> mimeTypes)
		{
			return addListItems("mimeTypes", mimeTypes);
		}

		public APIUrlBuilder orientation(String orientation)
		{
			return addItem("orientation", orientation);
		}

		public APIUrlBuilder status(String status)
		{
			return addItem("status", status);
		}

		public APIUrlBuilder distributionId(String distributionId)
		{
			return addItem("distributionId", distributionId);
		}

		/// <summary>
		/// A null or empty list returns early and keeps any earlier entries under this name.
		/// Otherwise the earlier entries are removed first, and each non-null item is appended in
		/// order: tags(["a"]) then tags(["b", null, "c"]) leaves tags=b and tags=c. A list holding
		/// only nulls still removes the earlier entries and adds none.
		/// </summary>
		private APIUrlBuilder addListItems(String queryParamName, IList<String> itemsToAdd)
		{
			if (itemsToAdd == null || itemsToAdd.Count == 0)
			{
				return this;
			}
			RemoveQueryParameter(queryParamName);
			foreach (String item in itemsToAdd)
			{
				if (item != null)
				{
					QueryParameters.Add(new KeyValuePair<String,String>(queryParamName, item));
				}
			}
			return this;
		}

		/// <summary>
		/// Walks backward so that RemoveAt shifts only entries already checked; walking forward
		/// would skip the entry after each removal, so two adjacent tags entries would leave one
		/// behind.
		/// </summary>
		private void RemoveQueryParameter(String queryParamName)
		{
			for (int i = QueryParameters.Count - 1; i >= 0; i--)
			{
				if (QueryParameters[i].Key == queryParamName)
				{
					QueryParameters.RemoveAt(i);
				}
			}
		}

		/// <summary>
		/// A null number adds nothing; otherwise its ToString text is stored, so 25 becomes "25".
		/// </summary>
		private APIUrlBuilder addItem(String queryParamName, int? itemToAdd)
		{
			if (itemToAdd == null)
			{
				return this;
			}
			return addItem(queryParamName, itemToAdd.ToString());
		}

		private APIUrlBuilder addItem(String queryParamName, bool? itemToAdd)
		{
			if (itemToAdd == null)
			{
				return this;
			}
			// bool.ToString gives "True" or "False"; lowercasing sends "true" or "false".
			return addItem(queryParamName, itemToAdd.ToString().ToLower());
		}

		/// <summary>
		/// Only null is skipped; an empty string is stored and replaces any earlier value. Removing
		/// before adding keeps at most one entry per name but moves it to the end: page(1),
		/// count(10), page(2) leaves count=10 followed by page=2.
		/// </summary>
		private APIUrlBuilder addItem(String queryParamName, String itemToAdd)
		{
			if (itemToAdd == null)
			{
				return this;
			}
			RemoveQueryParameter(queryParamName);
			QueryParameters.Add(new KeyValuePair<String,String>(queryParamName, itemToAdd));
			return this;
		}

		/**
		 * Sets url in the builder.
		 *
		 * @param {@code url}
		 * @return {@link APIUrlBuilder}
		 */
		public APIUrlBuilder SetUrl(String url)
		{
			// Unlike url, this goes through the Preconditions check on url; query and path
			// parameters already collected are kept.
			Preconditions.CheckNotEmpty(url, "url");
			Url = url;
			return this;
		}

		/**
		 * Sets url in the builder along with additional path parameter.
		 *
		 * @param url
		 * @param name
		 * @param value
		 * @return {@link APIUrlBuilder}
		 */
		public APIUrlBuilder SetUrlAndPathParam(String url, String name, String value)
		{
			// The value check is labelled with name itself, so an error reports the path
			// parameter's own name.
			Preconditions.CheckNotEmpty(url, "url");
			Preconditions.CheckNotBlank(value, name);
			Url = url;

			// Add replaces any earlier value under this name; entries from earlier Set* calls on
			// this builder stay in URIParameters unless they are overwritten.
			Add(URIParameters, name, value);
			return this;
		}

		/**
		 * Sets url in the builder along with additional path parameters for
		 * id and uuid.
		 *
		 * @param url
		 * @param id
		 * @param uuid
		 * @return {@link APIUrlBuilder}
		 */
		public APIUrlBuilder SetIdUuidOnlyUrl(String url, String id, String uuid)
		{
			// All checks come before Url or URIParameters are changed.
			Preconditions.CheckNotEmpty(url, "url");
			Preconditions.CheckNotEmpty(id, "id");
			Preconditions.CheckNotEmpty(uuid, "uuid");
			Url = url;

			Add(URIParameters, "id", id);
			Add(URIParameters, "uuid", uuid);
			return this;
		}

		/**
		 * Sets url in the builder along with additional path parameter for
		 * id.
		 *
		 * @param url
		 * @param id
		 * @return {@link APIUrlBuilder}
		 */
		public APIUrlBuilder SetIdOnlyUrl(String url, String id)
		{
			Preconditions.CheckNotEmpty(url, "url");
			Preconditions.CheckNotEmpty(id, "id");
			Url = url;

			Add(URIParameters, "id", id);
			return this;
		}

		/**
		 * Sets url in the builder along with additional path parameters for
		 * site and uuid.
		 *
		 * @param url
		 * @param siteUrl
		 * @param uuid
		 * @return {@link APIUrlBuilder}
		 */
		public APIUrlBuilder SetUuidUrl(String url, String siteUrl, String uuid)
		{
			Preconditions.CheckNotEmpty(url, "url");
			Preconditions.CheckNotEmpty(siteUrl, "siteUrl");
			Preconditions.CheckNotEmpty(uuid, "uuid");
			Url = url;

			// The site value goes under the path name "site", not "siteUrl".
			Add(URIParameters, "uuid", uuid);
			Add(URIParameters, "site", siteUrl);
			return this;
		}

		/**
		 * Sets url in the builder along with additional path parameters for
		 * site, uuid and id.
		 *
		 * @param url
		 * @param siteUrl
		 * @param uuid
		 * @param id
		 * @return {@link APIUrlBuilder}
		 */
		public APIUrlBuilder SetUrlUuidAndId(String url, String siteUrl, String uuid, String id)
		{
			Preconditions.CheckNotEmpty(url, "url");
			Preconditions.CheckNotEmpty(siteUrl, "siteUrl");
			Preconditions.CheckNotEmpty(uuid, "uuid");
			Preconditions.CheckNotEmpty(id, "id");
			Url = url;

			Add(URIParameters, "uuid", uuid);
			Add(URIParameters, "site", siteUrl);
			if (id != null)
			{
				Add(URIParameters, "id", id);
			}
			return this;
		}

		/**
		 * Sets url in the builder along with additional path parameter for
		 * site.
		 *
		 * @param url
		 * @param siteUrl
		 * @return {@link APIUrlBuilder}
		 */
		public APIUrlBuilder SetSiteUrl(String url, String siteUrl)
		{
			Preconditions.CheckNotEmpty(url, "url");
			Preconditions.CheckNotEmpty(siteUrl, "siteUrl");
			Url = url;

			Add(URIParameters, "site", siteUrl);
			return this;
		}

		/**
		 * Sets url in the builder along with additional path parameters for
		 * site and type.
		 *
		 * @param url
		 * @param siteUrl
		 * @param type
		 * @return {@link APIUrlBuilder}
		 */
		public APIUrlBuilder SetTypeUrl(String url, String siteUrl, String type)
		{
			// Here type is a path value, kept apart from the query parameter that type(String)
			// sets.
			Preconditions.CheckNotEmpty(url, "url");
			Preconditions.CheckNotEmpty(siteUrl, "siteUrl");
			Preconditions.CheckNotEmpty(type, "type");
			Url = url;

			Add(URIParameters, "site", siteUrl);
			Add(URIParameters, "type", type);
			return this;
		}

		/**
		 * Sets url in the builder along with tagTag and site.
		 *
		 * @param url
		 * @param siteUrl
		 * @param tagTag
		 * @return {@link APIUrlBuilder}
		 */
		public APIUrlBuilder SetTagTagUrl(String url, String siteUrl, String tagTag)
		{
			Preconditions.CheckNotEmpty(url, "url");
			Preconditions.CheckNotEmpty(siteUrl, "siteUrl");
			Preconditions.CheckNotEmpty(tagTag, "tagTag");
			Url = url;

			Add(URIParameters, "site", siteUrl);
			Add(URIParameters, "tagTag", tagTag);
			return this;
		}

		/**
		 * Sets url in the builder along with additional path parameters for
		 * site, uuid and the given key and value.
		 *
		 * @param url
		 * @param siteUrl
		 * @param uuid
		 * @param key
		 * @param value
		 * @return {@link APIUrlBuilder}
		 */
		public APIUrlBuilder SetUrlUuidAndKeyValue(String url, String siteUrl, String uuid, String key, String value)
		{
			Preconditions.CheckNotEmpty(url, "url");
			Preconditions.CheckNotEmpty(siteUrl, "siteUrl");
			Preconditions.CheckNotEmpty(uuid, "uuid");
			// key serves both as the label for this check and as the name stored below.
			Preconditions.CheckNotEmpty(value, key);
			Url = url;

			Add(URIParameters, "uuid", uuid);
			Add(URIParameters, "site", siteUrl);
			// Written after uuid and site, so a key of "uuid" or "site" overwrites the value just
			// stored for it.
			Add(URIParameters, key, value);
			return this;
		}

		/// <summary>
		/// A non-null value inserts or overwrites the entry. A null value removes any existing
		/// entry and otherwise does nothing, so null never leaves a key behind: with "id" mapped to
		/// "7", Add(parameters, "id", null) removes it.
		/// </summary>
		private void Add(Dictionary<String, String> parameters, String key, String value)
		{
			if (parameters.ContainsKey(key) && value == null) {
				parameters.Remove(key);
				return;
			}
			if (value != null) {
				parameters[key] = value;
			}
		}
	}
}

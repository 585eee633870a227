using System.Collections.Generic;
using System.IO;
using System.Linq;
using Quanevio.Activity;
using Quanevio.Common.Data;
using Quanevio.Common.Model;
using Quanevio.Coupon;
using Quanevio.Reward;
using Quanevio.User;
using Xunit;

namespace Quanevio.Tests
{
    /// <summary>
    /// This shares the fixture and server with the site tests. Sites users1 to users9 keep tests
    /// apart; users4 is used twice but with different users (cat and fay).
    /// </summary>
    [Collection("stand-in")]
    public class UserServiceTests
    {
        private readonly StandInFixture api;

        public UserServiceTests(StandInFixture api)
        {
            this.api = api;
        }

        /// <summary>
        /// Creates a user with only a uuid and first name on the given site and returns the
        /// server's copy.
        /// </summary>
        private UserDto NewUser(string site, string uuid, string firstName)
        {
            var data = api.Client.Users.NewUserRequestData();
            data.Uuid = uuid;
            data.Details = new UserDetailsDto { FirstName = firstName };
            return api.Client.Users.Create(site, data);
        }

        [Fact]
        public void UsersCreateGetUpdateImageResetListSearchAndDelete()
        {
            var users = api.Client.Users;
            // The Id from this response feeds GetById below, which looks the user up with no site
            // URL.
            var ann = users.Create(new UserCreateOptions { SiteUrl = "users1", WithPersonalization = true },
                new UserRequestData { Uuid = "ann", CustomFields = new List<CustomFieldValueDto> { new CustomFieldValueDto { FieldName = "team", Value = "red" } } });
            NewUser("users1", "bob", "Bob");

            Assert.Equal("red", users.Get("users1", "ann").CustomFields.Single().Value);
            Assert.Equal("ann", users.GetById(ann.Id).Uuid);
            Assert.Equal("Ann", users.Update("users1", "ann", new UserRequestData { Details = new UserDetailsDto { FirstName = "Ann" } }).Details.FirstName);
            // A one-byte stream is enough; the test only checks that Image comes back set.
            Assert.NotNull(users.UploadImage("users1", "ann", new ImageRequestData(new MemoryStream(new byte[] { 7 }))).Image);
            users.Reset("users1", "ann");
            // Reset keeps the user, so both uuids are still listed, in creation order.
            Assert.Equal(new[] { "ann", "bob" }, users.GetUsers("users1").Select(u => u.Uuid));
            // "bo" is matched against the uuid field only, so ann is left out.
            Assert.Equal(new[] { "bob" }, users.SearchUsers(new UserSearchOptions { SiteUrl = "users1", SearchQuery = "bo", SearchFields = new List<string> { "uuid" } }).Select(u => u.Uuid));

            users.Delete("users1", "bob");
            Assert.Equal(new[] { "ann" }, users.GetUsers("users1").Select(u => u.Uuid));
        }

        [Fact]
        public void UserActivitiesListTheUsersActivities()
        {
            NewUser("users2", "cat", "Cat");
            api.Client.Activities.CreateAsync("users2", new ActivityRequestData { Uuid = "cat", Reason = "visit" });
            api.Client.Activities.CreateAsync("users2", new ActivityRequestData { Uuid = "cat", Reason = "share" });
            // "dan" was never created as a user; this activity is there so that filtering by Uuid
            // is checked.
            api.Client.Activities.CreateAsync("users2", new ActivityRequestData { Uuid = "dan", Reason = "other" });

            var activities = api.Client.Users.Activities.GetActivities(new UserGetActivitiesOptions { SiteUrl = "users2", Uuid = "cat", WithTargetUser = true });

            Assert.Equal(new[] { "visit", "share" }, activities.Select(a => a.Reason));
            // LastUrl holds the GetActivities request, so the option must reach its query string.
            Assert.Contains("withTargetUser=true", api.Server.LastUrl.Query);
        }

        [Fact]
        public void UserBlacklistAddsListsAndRemoves()
        {
            var blacklist = api.Client.Users.Blacklist;
            blacklist.AddToBlacklist("users3", "cat");
            blacklist.AddToBlacklist("users3", "dan");
            Assert.Equal(new[] { "cat", "dan" }, blacklist.GetBlacklistedUsers("users3").Select(u => u.Uuid));

            blacklist.RemoveFromBlacklist("users3", "cat");
            Assert.Equal(new[] { "dan" }, blacklist.GetBlacklistedUsers("users3").Select(u => u.Uuid));
        }

        [Fact]
        public void UserCustomFieldsAddUpdateDeleteAndAddWithImage()
        {
            NewUser("users4", "cat", "Cat");
            var fields = api.Client.Users.CustomFields;
            var options = new UserCustomFieldOptions { SiteUrl = "users4", Uuid = "cat" };
            var size = new CustomFieldValueDto { FieldName = "size", Value = "M" };
            fields.AddCustomFields(options, new CustomFieldValueRequestData(size));
            fields.AddCustomFields(options, new CustomFieldValueRequestData(new CustomFieldValueDto { FieldName = "team", Value = "red" }));

            var updated = fields.UpdateCustomFields(options, new CustomFieldValueRequestData(new CustomFieldValueDto { FieldName = "size", Value = "L" }));
            Assert.Equal("L", updated.CustomFields.Single(f => f.FieldName == "size").Value);
            // size still carries the old value "M" after the update to "L". Only team remains, so
            // the field is removed by name. avatar has not been added yet.
            Assert.Equal(new[] { "team" }, fields.DeleteCustomFields(options, new CustomFieldValueRequestData(size)).CustomFields.Select(f => f.FieldName));
            var avatar = fields.AddCustomField(options, new CustomFieldValueDto { FieldName = "avatar" }, new ImageRequestData(new MemoryStream(new byte[] { 1 })));
            Assert.Equal("file.png", avatar.CustomFields.Single(f => f.FieldName == "avatar").Value);
        }

        [Fact]
        public void UserNotificationsListAndClear()
        {
            api.Load("{'/v1/users5/users/dan/notifications': [{'id': 'un1', 'isRead': false}, {'id': 'un2', 'awarded': {'awardedType': 'coupon', 'id': 'c1'}}]}");
            var notifications = api.Client.Users.Notifications;

            var listed = notifications.GetNotifications("users5", "dan");
            Assert.Equal(new[] { "un1", "un2" }, listed.Select(n => n.Id));
            // awardedType 'coupon' selects AwardedCouponDto; un1 has no awarded object at all.
            Assert.IsType<AwardedCouponDto>(listed[1].Awarded);
            // Nothing is asserted here; the call passes as long as it does not throw.
            notifications.ClearNotifications("users5", "dan");
        }

        [Fact]
        public void UserCouponsReadTheUsersCouponsAndAllCoupons()
        {
            api.Load(@"{
                '/v1/users6/users/eve/coupons': [{'state': 'participating', 'coupon': {'id': 'c1', 'name': 'Ten off'}}, {'state': 'completed', 'coupon': {'id': 'c2'}}],
                '/v1/users6/users/eve/coupons/all': {'participating': [{'state': 'participating', 'coupon': {'id': 'c1'}}], 'available': [{'id': 'c1'}, {'id': 'c3'}]}}");
            var coupons = api.Client.Users.Coupons;

            var held = coupons.GetCoupons("users6", "eve");
            Assert.Equal(new[] { "participating", "completed" }, held.Select(c => c.State));
            Assert.Equal("Ten off", held[0].Coupon.Name);
            var all = coupons.GetAllCoupons("users6", "eve");
            // c1 is both participating and available; the two lists are read separately and not
            // merged.
            Assert.Equal(new[] { "c1", "c3" }, all.Available.Select(c => c.Id));
            Assert.Equal("c1", all.Participating.Single().Coupon.Id);
        }

        [Fact]
        public void UserKpisReadTheUsersKpis()
        {
            api.Load("{'/v1/users7/users/eve/kpis': [{'kpiId': 'k1', 'kpi': {'id': 'k1', 'name': 'Visits'}}, {'kpiId': 'k2'}]}");

            var kpis = api.Client.Users.KPIs.GetKpis("users7", "eve");

            Assert.Equal(new[] { "k1", "k2" }, kpis.Select(k => k.KpiId));
            Assert.Equal("Visits", kpis[0].KPI.Name);
        }

        [Fact]
        public void UserLeaderboardsReadOneBoardAsTheUserSeesIt()
        {
            api.Load("{'/v1/users8/users/eve/leaderboards/l1': {'name': 'Weekly', 'contextUser': {'rank': 2}, 'users': [{'rank': 1}, {'rank': 2}]}}");

            var board = api.Client.Users.Leaderboards.GetLeaderboard("users8", "eve", "l1");

            Assert.Equal("Weekly", board.Name);
            // contextUser is a separate object, so Users holds only the two list entries.
            Assert.Equal(2, board.Users.Count);
        }

        [Fact]
        public void UserPointsReadWalletsAndTransactions()
        {
            api.Load(@"{
                '/v1/users9/users/eve/points/wallets': [{'pointId': 'p1', 'balance': '10'}, {'pointId': 'p2', 'balance': '0'}],
                '/v1/users9/users/eve/points/transactions/p1/expired': [{'id': 't3', 'expiryOn': '2026-01-01'}]}");
            var points = api.Client.Users.Points;

            // Balances stay strings, and a wallet with balance "0" is still listed.
            Assert.Equal(new[] { "10", "0" }, points.GetPointWallets("users9", "eve").Data.Select(w => w.Balance));
            Assert.Equal("2026-01-01", points.GetExpiredPointTransactions("users9", "eve", "p1").Data.Single().ExpiryOn);
        }

        [Fact]
        public void UserRewardsReadAwardedRewardsAndAttrsAsTheirClasses()
        {
            // Builds two entries for each path: id and id + "b", each with awarded.id equal to its
            // own id. Only the first has awardedCounter. For example, Awarded("l") yields l and
            // lb.
            string Awarded(string id) =>
                "[{'id': '" + id + "', 'awardedCounter': 1, 'awarded': {'awardedType': 'reward', 'id': '" + id + "'}}," +
                " {'id': '" + id + "b', 'awarded': {'awardedType': 'reward', 'id': '" + id + "b'}}]";
            // Builds one completed entry "done" and one available entry "open" whose attrs.type is
            // the given type.
            string All(string type) =>
                "{'completed': [{'id': 'done'}], 'available': [{'id': 'open', 'attrs': {'type': '" + type + "'}}]}";
            // missions has no /all path loaded; GetAllRewards reads rewards/all, which carries
            // mission attrs.
            api.Load(@"{
                '/v1/users4/users/fay/rewards': " + Awarded("r") + @",
                '/v1/users4/users/fay/rewards/all': " + All("mission") + @",
                '/v1/users4/users/fay/rewards/levels': " + Awarded("l") + @",
                '/v1/users4/users/fay/rewards/levels/all': " + All("level") + @",
                '/v1/users4/users/fay/rewards/achievements': " + Awarded("a") + @",
                '/v1/users4/users/fay/rewards/achievements/all': " + All("achievement") + @",
                '/v1/users4/users/fay/rewards/missions': " + Awarded("m") + @",
                '/v1/users4/users/fay/rewards/gifts': " + Awarded("g") + @",
                '/v1/users4/users/fay/rewards/gifts/all': " + All("gift") + "}");
            var rewards = api.Client.Users.Rewards;

            var held = rewards.GetRewards("users4", "fay");
            Assert.Equal(new[] { "r", "rb" }, held.Select(r => r.Awarded.Id));
            Assert.Equal(1, held[0].AwardedCounter);
            // In entries built by Awarded, Id equals Awarded.Id, so comparing r.Id checks the same
            // values.
            Assert.Equal(new[] { "l", "lb" }, rewards.GetLevels("users4", "fay").Select(r => r.Id));
            Assert.Equal(new[] { "a", "ab" }, rewards.GetAchievements("users4", "fay").Select(r => r.Id));
            Assert.Equal(new[] { "m", "mb" }, rewards.GetMissions("users4", "fay").Select(r => r.Id));
            Assert.Equal(new[] { "g", "gb" }, rewards.GetGifts("users4", "fay").Select(r => r.Id));

            Assert.IsType<MissionAttrs>(rewards.GetAllRewards("users4", "fay").Available.Single().Attrs);
            Assert.IsType<LevelAttrs>(rewards.GetAllLevels("users4", "fay").Available.Single().Attrs);
            Assert.IsType<AchievementAttrs>(rewards.GetAllAchievements("users4", "fay").Available.Single().Attrs);
            var gifts = rewards.GetAllGifts("users4", "fay");
            Assert.IsType<GiftAttrs>(gifts.Available.Single().Attrs);
            Assert.Equal("done", gifts.Completed.Single().Id);
        }
    }
}

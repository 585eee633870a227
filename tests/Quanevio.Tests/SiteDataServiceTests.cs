using System.Linq;
using Quanevio.Analytics;
using Quanevio.Exceptions;
using Quanevio.Kpi;
using Quanevio.Reward;
using Quanevio.Site;
using Quanevio.Tag;
using Xunit;

namespace Quanevio.Tests
{
    [Collection("stand-in")]
    public class SiteDataServiceTests
    {
        private readonly StandInFixture api;

        public SiteDataServiceTests(StandInFixture api)
        {
            this.api = api;
        }

        [Fact]
        public void ConnectsWithTheRightKeyPairOnly()
        {
            api.Load("{'/v1/sites/connect': {'id': 's9'}}");

            Assert.Equal("s9", api.Client.Sites.Get("connect").Id);
            Assert.Equal("Quanevio/1.0.0; DotNet", api.Server.LastHeaders["User-Agent"]);
            // "wrong" does not match the fixture's private key, so the server must reject this
            // second client with AuthenticationException.
            Assert.Throws<AuthenticationException>(() => api.NewClient("test-key", "wrong").Sites.Get("connect"));
        }

        [Fact]
        public void AnInvalidTokenIsRenewedAndTheRequestSentAgain()
        {
            api.Load("{'/v1/sites/renew': {'id': 's8'}}");
            // This first call obtains a token, so ForgetTokens below has one to invalidate.
            api.Client.Sites.Get("renew");

            api.Server.ForgetTokens();

            // This passes only if the client renews the forgotten token and sends the request
            // again, instead of failing.
            Assert.Equal("s8", api.Client.Sites.Get("renew").Id);

            api.Server.ForgetTokens();
            // With renewal refused too, the retry cannot succeed, and the caller must see
            // InvalidTokenException.
            api.Server.RefuseTokens = true;
            try
            {
                Assert.Throws<InvalidTokenException>(() => api.Client.Sites.Get("renew"));
            }
            finally
            {
                // The server is shared with the whole collection; if RefuseTokens stayed on, token
                // renewal would fail in later tests.
                api.Server.RefuseTokens = false;
            }
        }

        [Fact]
        public void SitesGetReadsTheSiteAndItsAuthentication()
        {
            api.Load("{'/v1/sites/sites1': {'id': 's1', 'authentication': {'type': 'jwt'}}}");

            var site = api.Client.Sites.Get("sites1");

            Assert.Equal("s1", site.Id);
            // The 'jwt' type in the authentication object selects JwtAuthenticationContextDto.
            Assert.IsType<JwtAuthenticationContextDto>(site.Authentication);
        }

        [Fact]
        public void KpisListKpisStatesAndTargets()
        {
            api.Load(@"{
                '/v1/kpis1/kpis': [{'id': 'k1', 'name': 'Visits', 'tracked': {'type': 'behaviour', 'id': 'b1'}}, {'id': 'k2', 'name': 'Shares'}],
                '/v1/kpis/k1/states': [{'id': 'st1', 'userId': 'u1', 'year': 2026, 'yearly': {'target': '10', 'actual': '4'}}, {'id': 'st2', 'userId': 'u2', 'year': 2025}],
                '/v1/kpis1/kpis/u7': [{'id': 'st3', 'kpiId': 'k2'}, {'id': 'st4', 'kpiId': 'k1'}],
                '/v1/kpis/k1/targets': [{'id': 't1', 'siteId': 's1'}, {'id': 't2'}]}");
            var kpis = api.Client.Kpis;

            var list = kpis.GetKpis("kpis1");
            Assert.Equal(new[] { "Visits", "Shares" }, list.Select(k => k.Name));
            Assert.Equal("b1", list[0].Tracked.Id);
            // Only st1 has year 2026, so Single() proves the Year filter drops st2 (2025). Year is
            // passed as a string.
            var states = kpis.GetStates(new KpiGetStatesOptions { KpiId = "k1", Year = "2026" });
            Assert.Equal("4", states.Single().Yearly.Actual);
            // The server's order (k2, k1) must be kept; the client does not sort.
            Assert.Equal(new[] { "k2", "k1" }, kpis.GetStatesByUser("kpis1", "u7").Select(s => s.KpiId));
            Assert.Equal(new[] { "t1", "t2" }, kpis.GetTargets("k1").Select(t => t.Id));
        }

        [Fact]
        public void AnalyticsReadsTheReportAsTheClassItsTypeNames()
        {
            api.Load("{'/v1/analytics1/analytics': {'attrs': {'type': 'reward', 'reportType': 'daily', 'nameById': {'r1': 'Gold'}}}}");

            var report = api.Client.Analytics.GetAnalytics(new AnalyticsGetListOptions { SiteUrl = "analytics1", ReportType = "daily" });

            // 'reward' in attrs.type selects AnalyticsRewardAttrs, and the other attrs keys must
            // fill that class's own properties.
            var attrs = Assert.IsType<AnalyticsRewardAttrs>(report.Attrs);
            Assert.Equal("daily", attrs.ReportType);
            Assert.Equal("Gold", attrs.NameById["r1"]);
        }

        [Fact]
        public void TagsCreateGetUpdateListAndDelete()
        {
            var tags = api.Client.Tags;
            var data = tags.NewTagRequestData();
            data.Name = "Gold members";
            data.Tag = "gold";
            tags.Create("tags1", data);
            tags.Create("tags1", new TagRequestData { Name = "Silver", Tag = "silver" });

            Assert.Equal("Gold members", tags.Get("tags1", "gold").Name);
            // Only HideInWidgets is sent. The unchanged Name shows that fields left unset are not
            // cleared.
            var updated = tags.Update("tags1", "gold", new TagRequestData { HideInWidgets = true });
            Assert.Equal("Gold members", updated.Name);
            Assert.True(updated.HideInWidgets);
            Assert.Equal(new[] { "gold", "silver" }, tags.GetTags("tags1").Select(t => t.Tag));

            tags.Delete("tags1", "gold");
            Assert.Equal(new[] { "silver" }, tags.GetTags("tags1").Select(t => t.Tag));
        }

        [Fact]
        public void LanguagesListTheSiteLanguages()
        {
            api.Load("{'/v1/langs1/languages': [{'name': 'English', 'languageCode': 'en', 'isDefault': true}, {'name': 'French', 'languageCode': 'fr'}]}");

            var languages = api.Client.Languages.GetLanguages("langs1");

            Assert.Equal(new[] { "en", "fr" }, languages.Select(l => l.LanguageCode));
            Assert.True(languages[0].IsDefault);
        }

        [Fact]
        public void BehavioursListTheSiteBehaviours()
        {
            api.Load("{'/v1/behaviours1/behaviours': [{'id': 'b1', 'name': 'Visit'}, {'id': 'b2', 'name': 'Share'}]}");

            Assert.Equal(new[] { "Visit", "Share" }, api.Client.Behaviours.GetBehaviours("behaviours1").Select(b => b.Name));
        }

        [Fact]
        public void RewardsListTheSiteRewardsWithTheirAttrsClasses()
        {
            api.Load("{'/v1/rewards1/rewards': [{'id': 'r1', 'attrs': {'type': 'level'}, 'scarcity': {'limit': '5'}}, {'id': 'r2', 'attrs': {'type': 'gift'}}]}");

            var rewards = api.Client.Rewards.GetRewards("rewards1");

            // Each attrs.type picks its class: 'level' gives LevelAttrs and 'gift' gives
            // GiftAttrs.
            Assert.IsType<LevelAttrs>(rewards[0].Attrs);
            Assert.IsType<GiftAttrs>(rewards[1].Attrs);
            Assert.Equal("5", rewards[0].Scarcity.Limit);
        }

        [Fact]
        public void CouponsListTheSiteCoupons()
        {
            api.Load("{'/v1/coupons1/coupons': [{'id': 'c1', 'name': 'Ten off'}, {'id': 'c2', 'name': 'Free tea'}]}");

            Assert.Equal(new[] { "Ten off", "Free tea" }, api.Client.Coupons.GetCoupons("coupons1").Select(c => c.Name));
        }
    }
}

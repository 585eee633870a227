using System.Collections.Generic;
using System.Linq;
using Quanevio.Activity;
using Quanevio.Common.Model;
using Xunit;

namespace Quanevio.Tests
{
    /// <summary>
    /// Every class in this collection shares one StandInFixture. Each test keeps to its own site
    /// name, so list counts here only see what this test created.
    /// </summary>
    [Collection("stand-in")]
    public class ActivityServiceTests
    {
        private readonly StandInFixture api;

        public ActivityServiceTests(StandInFixture api)
        {
            this.api = api;
        }

        [Fact]
        public void ActivitiesCreateGetListRejectAndAwardBounties()
        {
            var activities = api.Client.Activities;
            var data = activities.NewActivityRequestData();
            data.Uuid = "gus";
            var behaviour = new ActivityBehaviourAttrsData { Verb = "visit" };
            behaviour.ClearMetadata();
            behaviour.AddMetadata("term", "shoes");
            data.Attrs = behaviour;
#pragma warning disable CS0618
            var visit = activities.Create("acts1", data);
#pragma warning restore CS0618
            var bounty = activities.CreateAsync("acts1", new ActivityRequestData { Uuid = "hal", Attrs = new ActivityBountyAttrs { State = "open" } });

            var read = Assert.IsType<ActivityBehaviourAttrs>(activities.Get(visit.Id).Attrs);
            Assert.Equal("visit", read.Verb);
            Assert.Equal(new[] { "shoes" }, read.Metadata.Single(m => m.Key == "term").Values);
            Assert.Equal("open", Assert.IsType<ActivityBountyAttrs>(activities.Get(bounty.Id).Attrs).State);
            Assert.Equal(2, activities.GetActivities("acts1").Count);
            Assert.Equal(bounty.Id, activities.GetActivitiesByUser(new ActivityGetListByUserOptions { SiteUrl = "acts1", Uuid = "hal", WithCompensatedOnly = true }).Single().Id);
            // LastUrl holds the most recent request, so this checks that WithCompensatedOnly
            // reached the query string of the by-user call.
            Assert.Contains("withCompensatedOnly=true", api.Server.LastUrl.Query);

            // Seeds a fixed body for the status path, which the fixture then returns for
            // GetProcessingStatus.
            api.Load("{'/v2/activities/" + bounty.Id + "/status': {'status': 'processed'}}");
            Assert.Equal("processed", activities.GetProcessingStatus(bounty.Id).Status);
            activities.BountyAward(bounty.Id, "gus");
            activities.BountyCancel(bounty.Id);
            var reject = activities.NewRejectActivityRequestData();
            reject.Reason = "spam";
            activities.Reject(visit.Id, reject);
            // Only the bounty was created for "hal", so the bulk reject by Uuid is expected to hit
            // exactly that one activity.
            var bulk = activities.RejectBulk("acts1", new RejectActivityCriteriaRequestData { Uuid = "hal", Reason = "cleanup" });
            Assert.Equal(1, bulk.NumOfRejected);
            Assert.Equal(new[] { bounty.Id }, bulk.Rejected.Select(r => r.ActivityId));
        }
    }
}

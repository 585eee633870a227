using System.Collections.Generic;
using System.Linq;
using Quanevio.Campaign;
using Xunit;

namespace Quanevio.Tests
{
    /// <summary>
    /// Tests in one xUnit collection run one at a time against the shared fixture. Each test uses a
    /// distinct site (camps1 to camps5) so listings don't pick up other tests' campaigns.
    /// </summary>
    [Collection("stand-in")]
    public class CampaignServiceTests
    {
        private readonly StandInFixture api;

        public CampaignServiceTests(StandInFixture api)
        {
            this.api = api;
        }

        /// <summary>
        /// Creates a campaign with only a name set, so each test starts from a minimal campaign on
        /// its own site.
        /// </summary>
        private CampaignDto NewCampaign(string site, string name)
        {
            var data = api.Client.Campaigns.NewCampaignRequestData();
            data.Name = name;
            return api.Client.Campaigns.Create(site, data);
        }

        [Fact]
        public void CampaignsCreateGetUpdateListSearchActionsCloneResultsAndDelete()
        {
            var campaigns = api.Client.Campaigns;
            var survey = NewCampaign("camps1", "Survey");
            NewCampaign("camps1", "Quiz");

            Assert.Equal("Survey", campaigns.Get(survey.Id).Name);
            Assert.True(campaigns.Update(survey.Id, new CampaignRequestData { Active = true }).Active);
            // The expected order is creation order: Survey first, then Quiz.
            Assert.Equal(new[] { "Survey", "Quiz" }, campaigns.GetCampaigns("camps1").Data.Select(c => c.Name));
            // "Qu" occurs in Quiz but not in Survey, so the search must return exactly one
            // campaign.
            Assert.Equal(new[] { "Quiz" }, campaigns.Search(new CampaignSearchOptions { SiteUrl = "camps1", Query = "Qu" }).Data.Select(c => c.Name));
            campaigns.Publish(survey.Id);
            campaigns.DiscardChanges(survey.Id);
            campaigns.Reset(survey.Id);
            var clone = campaigns.Clone(survey.Id);
            Assert.Equal("Survey", clone.Name);

            // A new campaign has no results, so a fixed results body with two distributions is
            // seeded for that campaign's path.
            api.Load("{'/v1/campaigns/" + survey.Id + "/results': {'id': 'res1', 'distributionResults': [{'distributionId': 'd1'}, {'distributionId': 'd2'}]}}");
            Assert.Equal(new[] { "d1", "d2" }, campaigns.GetResults(survey.Id).DistributionResults.Select(d => d.DistributionId));

            campaigns.Delete(clone.Id);
            // After the clone is deleted, the listing must match the two campaigns created at the
            // start.
            Assert.Equal(new[] { "Survey", "Quiz" }, campaigns.GetCampaigns("camps1").Data.Select(c => c.Name));
        }

        [Fact]
        public void DistributionsCreateGetUpdateListDeleteRestoreAndClone()
        {
            var campaign = NewCampaign("camps2", "Poll");
            var distributions = api.Client.Campaigns.Distributions;
            var data = distributions.NewCampaignDistributionRequestData();
            data.Name = "Email";
            var email = distributions.Create(campaign.Id, data);
            distributions.Create(campaign.Id, new CampaignDistributionRequestData { Name = "Web" });

            Assert.Equal(campaign.Id, distributions.Get(email.Id).CampaignId);
            // The update sends only Active = false, and the reply must carry that value.
            Assert.False(distributions.Update(email.Id, new CampaignDistributionRequestData { Active = false }).Active);
            Assert.Equal(new[] { "Email", "Web" }, distributions.GetDistributions(campaign.Id).Data.Select(d => d.Name));

            // Deleting Email must drop it from the listing, leaving only Web.
            distributions.Delete(email.Id);
            Assert.Equal(new[] { "Web" }, distributions.GetDistributions(campaign.Id).Data.Select(d => d.Name));
            // Restore brings Email back and Clone adds another copy: Web, Email and the clone make
            // the count of 3 below.
            Assert.Equal("Email", distributions.Restore(email.Id).Name);
            Assert.Equal("Email", distributions.Clone(email.Id).Name);
            Assert.Equal(3, distributions.GetDistributions(campaign.Id).Data.Count);
        }

        [Fact]
        public void PagesCreateGetUpdateListCloneAndDeleteWithTheirAttributesAndLogic()
        {
            var campaign = NewCampaign("camps3", "Form");
            var pages = api.Client.Campaigns.Pages;
            var data = pages.NewCampaignPageRequestData();
            data.Title = "Intro";
            // Nests an AND condition around a text leaf plus a go-to-page action, so the read-back
            // checks every level keeps its concrete type.
            data.Attributes = new CampaignQuestionPageAttributes
            {
                PageLogic = new List<PageLogicRule>
                {
                    new PageLogicRule
                    {
                        Condition = new AndLogicCondition { Conditions = new List<LogicCondition> { new TextLeafLogicCondition { QuestionId = "q1", Value = "yes" } } },
                        Actions = new List<PageLogicAction> { new GoToPagePageLogicAction { GoToPage = "p9" } }
                    }
                }
            };
            var intro = pages.Create(campaign.Id, data);
            pages.Create(campaign.Id, new CampaignPageRequestData { Title = "End", Attributes = new CampaignEndPageAttributes { RedirectUrl = "https://example.com/done" } });

            var read = pages.Get(intro.Id);
            var rule = Assert.IsType<CampaignQuestionPageAttributes>(read.Settings.Attributes).PageLogic.Single();
            var leaf = Assert.IsType<TextLeafLogicCondition>(Assert.IsType<AndLogicCondition>(rule.Condition).Conditions.Single());
            Assert.Equal("yes", leaf.Value);
            Assert.Equal("p9", Assert.IsType<GoToPagePageLogicAction>(rule.Actions.Single()).GoToPage);
            // The update sends only a title; the listing below still expects the End page's
            // redirect URL on the second entry.
            Assert.Equal("Welcome", pages.Update(intro.Id, new CampaignPageRequestData { Title = "Welcome" }).Settings.Title);
            var listed = pages.GetPages(campaign.Id).Data;
            Assert.Equal(new[] { "Welcome", "End" }, listed.Select(p => p.Settings.Title));
            Assert.Equal("https://example.com/done", Assert.IsType<CampaignEndPageAttributes>(listed[1].Settings.Attributes).RedirectUrl);

            var clone = pages.Clone(intro.Id);
            Assert.Equal("Welcome", clone.Settings.Title);
            pages.Delete(clone.Id);
            // Only the clone was deleted, so Welcome and End remain.
            Assert.Equal(2, pages.GetPages(campaign.Id).Data.Count);
        }

        [Fact]
        public void QuestionsCreateGetUpdateListCloneAndDeleteWithTheirAttributesValidatorsAndLogic()
        {
            var campaign = NewCampaign("camps4", "Signup");
            var questions = api.Client.Campaigns.Questions;
            var data = questions.NewCampaignQuestionRequestData();
            data.Text = "Colour?";
            data.PageId = "p1";
            data.Attributes = new QuestionRadioAttributesRequestData { Options = new List<QuestionOptionRequestData> { new QuestionOptionRequestData { Label = "Red" } } };
            data.QuestionLogic = new List<QuestionLogicRule>
            {
                new QuestionLogicRule
                {
                    // The condition and action carry no values, yet they must still come back as
                    // the same concrete types.
                    Condition = new OptionLeafLogicCondition(),
                    Actions = new List<QuestionLogicAction> { new HideQuestionQuestionLogicAction() }
                }
            };
            var colour = questions.Create(campaign.Id, data);
            // The validators' order matters: the checks below read them by index 0 and 1.
            var email = questions.Create(campaign.Id, new CampaignQuestionRequestData
            {
                Text = "Email?",
                Attributes = new QuestionTextBoxAttributes { Validators = new List<TextInputValidator> { new TextInputEmailValidator(), new TextInputLengthValidator() } }
            });

            var read = questions.Get(colour.Id);
            Assert.Equal("p1", read.PageId);
            Assert.IsType<QuestionRadioAttributes>(read.Settings.Attributes);
            Assert.IsType<OptionLeafLogicCondition>(read.Settings.QuestionLogic.Single().Condition);
            Assert.IsType<HideQuestionQuestionLogicAction>(read.Settings.QuestionLogic.Single().Actions.Single());
            var validators = Assert.IsType<QuestionTextBoxAttributes>(questions.Get(email.Id).Settings.Attributes).Validators;
            Assert.IsType<TextInputEmailValidator>(validators[0]);
            Assert.IsType<TextInputLengthValidator>(validators[1]);

            Assert.Equal("Favourite colour?", questions.Update(colour.Id, new CampaignQuestionRequestData { Text = "Favourite colour?" }).Settings.Text);
            // The renamed question keeps its first place in the listing.
            Assert.Equal(new[] { "Favourite colour?", "Email?" }, questions.GetQuestions(campaign.Id).Data.Select(q => q.Settings.Text));
            var clone = questions.Clone(email.Id);
            Assert.Equal("Email?", clone.Settings.Text);
            questions.Delete(clone.Id);
            Assert.Equal(2, questions.GetQuestions(campaign.Id).Data.Count);
        }

        [Fact]
        public void SessionsMoveThroughPagesAndKeepTheAnswersGiven()
        {
            var campaign = NewCampaign("camps5", "Trip");
            var campaigns = api.Client.Campaigns;
            var first = campaigns.Pages.Create(campaign.Id, new CampaignPageRequestData
            {
                Title = "First",
                Attributes = new CampaignQuestionPageAttributes { NextPageButton = new NavigationButton { Label = "On" } }
            });
            campaigns.Pages.Create(campaign.Id, new CampaignPageRequestData { Title = "Second" });
            campaigns.Questions.Create(campaign.Id, new CampaignQuestionRequestData { Text = "Where?", PageId = first.Id, Attributes = new QuestionTextBoxAttributes() });
            var web = campaigns.Distributions.Create(campaign.Id, new CampaignDistributionRequestData { Name = "Web" });
            var sessions = campaigns.Sessions;

            var data = sessions.NewCreateCampaignSessionRequestData();
            data.Uuid = "ivy";
            var active = sessions.Create(web.Id, data);
            // The three values sit in one array so a failure shows all of them together. The page
            // type "question" follows from the CampaignQuestionPageAttributes given to the first
            // page.
            Assert.Equal(new object[] { "First", "question", "On" }, new object[] { active.CurrentPage.Title, active.CurrentPage.Type, active.CurrentPage.NextPageButton.Label });
            var question = active.CurrentPage.Questions.Single();
            Assert.Equal("Where?", question.Text);
            Assert.IsType<RenderedQuestionTextBoxAttributesDto>(question.Attributes);
            var answers = sessions.NewPageResponseData();
            answers.PageId = first.Id;
            // The second response holds only matrix answers and no Response text. The Session
            // check below reads it at index 1.
            answers.Responses = new List<QuestionResponseData>
            {
                new QuestionResponseData { QuestionId = "q1", Response = "Paris" },
                new QuestionResponseData { QuestionId = "q2", MatrixResponses = new List<MatrixResponseData> { new MatrixResponseData { RowId = "r1", SelectedOptions = new List<string> { "o2" } } } }
            };
            var next = sessions.SubmitPage(active.Id, answers);
            Assert.Equal("Second", next.CurrentPage.Title);
            // PreviousAnswers keeps the submitted order, so the text answer is at index 0.
            Assert.Equal("Paris", next.PreviousAnswers[0].Response);
            Assert.Equal("Second", sessions.GetCurrentPage(active.Id).CurrentPage.Title);
            Assert.Equal("First", sessions.GoToPreviousPage(active.Id).CurrentPage.Title);

            var session = sessions.Get(active.Id);
            Assert.Equal(campaign.Id, session.CampaignId);
            Assert.Equal(web.Id, session.DistributionId);
            Assert.Equal("ivy", session.UserIdentification.User.Uuid);
            // The session holds one submitted page whose second response carries the selected
            // matrix option.
            Assert.Equal("o2", session.Responses.Single().Responses[1].MatrixResponses.Single().SelectedOptions.Single());

            // A preview is made from the campaign, not a distribution.
            var preview = sessions.CreatePreview(campaign.Id);
            Assert.Equal("First", preview.CurrentPage.Title);
            // The preview is therefore absent from the per-distribution list but present in the
            // per-campaign list after the real session.
            Assert.Equal(new[] { active.Id }, sessions.GetSessions(web.Id).Data.Select(s => s.Id));
            Assert.Equal(new[] { active.Id, preview.Id }, sessions.GetSessionsByCampaign(campaign.Id).Data.Select(s => s.Id));
            Assert.Single(sessions.ExportSessions(web.Id));
            Assert.Equal(2, sessions.ExportSessionsByCampaign(campaign.Id).Count);
            sessions.Delete(preview.Id);
            // After the preview is deleted, only the Web session is exported for the campaign.
            Assert.Single(sessions.ExportSessionsByCampaign(campaign.Id));
        }
    }
}

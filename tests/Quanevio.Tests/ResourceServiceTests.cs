using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using Quanevio.Common.Data;
using Quanevio.Common.Model;
using Quanevio.CustomField;
using Quanevio.DataStore;
using Quanevio.Exceptions;
using Quanevio.Http;
using Quanevio.Leaderboard;
using Quanevio.Media;
using Quanevio.Notification;
using Quanevio.Point;
using Quanevio.Webhook;
using Xunit;

namespace Quanevio.Tests
{
    /// <summary>
    /// Webhooks and media are not scoped by a site. Their exact lists and the empty checks hold
    /// only while no other test in this collection leaves such items behind.
    /// </summary>
    [Collection("stand-in")]
    public class ResourceServiceTests
    {
        private readonly StandInFixture api;

        public ResourceServiceTests(StandInFixture api)
        {
            this.api = api;
        }

        [Fact]
        public void WebhooksCreateGetUpdateListAndDelete()
        {
            var webhooks = api.Client.Webhooks;
            var first = webhooks.Create(new WebhookRequestData { Name = "one", Events = new List<string> { "user.created" } });
            var second = webhooks.Create(new WebhookRequestData { Name = "two", Active = true });

            Assert.Equal("user.created", webhooks.Get(first.Id).Events.Single());
            // The update sends only EndpointUrl, and the name set at creation must survive it.
            var updated = webhooks.Update(first.Id, new WebhookRequestData { EndpointUrl = "https://hooks.example/in" });
            Assert.Equal("one", updated.Name);
            Assert.Equal("https://hooks.example/in", updated.EndpointUrl);
            Assert.Equal(new[] { "one", "two" }, webhooks.GetWebhooks().Data.Select(w => w.Name));

            webhooks.Delete(second.Id);
            Assert.Equal(new[] { "one" }, webhooks.GetWebhooks().Data.Select(w => w.Name));
            // DeleteRequestData.From takes the DTOs themselves, here the remaining webhook.
            webhooks.DeleteWebhooks(DeleteRequestData.From(new List<WebhookDto> { first }));
            Assert.Empty(webhooks.GetWebhooks().Data);
        }

        [Fact]
        public void DataStoresCreateGetUpdateCloneListAndDelete()
        {
            var stores = api.Client.DataStores;
            var data = stores.NewDataStoreRequestData();
            data.Name = "scores";
            data.Type = "game";
            var created = stores.Create("stores1", data);
            stores.Create("stores1", new DataStoreRequestData { Name = "notes", Type = "memo" });

            Assert.Equal("game", stores.Get(created.Id).Type);
            // Data is a JSON text sent as a plain string, and it must come back unchanged.
            Assert.Equal("{\"top\":3}", stores.Update(created.Id, new DataStoreRequestData { Data = "{\"top\":3}" }).Data);
            var clone = stores.Clone(created.Id);
            Assert.Equal("scores", clone.Name);
            // The clone is listed last, after the two originals, and keeps the name "scores".
            Assert.Equal(new[] { "scores", "notes", "scores" }, stores.GetDataStores("stores1").Select(s => s.Name));
            Assert.Equal(new[] { "notes" }, stores.GetDataStores(new DataStoreGetListOptions { SiteUrl = "stores1", Type = "memo" }).Select(s => s.Name));

            stores.Delete(clone.Id);
            stores.DeleteDataStores(new DeleteRequestData(new List<string> { created.Id }));
            Assert.Equal(new[] { "notes" }, stores.GetDataStores("stores1").Select(s => s.Name));
            // Deleting by criteria with Type "memo" removes the last store, "notes", leaving the
            // site empty.
            stores.DeleteDataStoresByCriteria(new DataStoreDeleteByCriteriaOptions { SiteUrl = "stores1", Type = "memo" });
            Assert.Empty(stores.GetDataStores("stores1"));
        }

        [Fact]
        public void CustomFieldsCreateGetUpdateCloneListAndDelete()
        {
            var fields = api.Client.CustomFields;
            var data = fields.NewCustomFieldRequestData();
            data.FieldName = "shoeSize";
            data.FieldType = "number";
            data.TargetType = "user";
            var created = fields.Create("fields1", data);
            var other = fields.Create("fields1", new CustomFieldRequestData { FieldName = "team", FieldType = "text" });

            Assert.Equal("number", fields.Get(created.Id).FieldType);
            // Only TargetType is sent, and FieldName must survive. The clone below copies the
            // updated TargetType.
            Assert.Equal("shoeSize", fields.Update(created.Id, new CustomFieldRequestData { TargetType = "point" }).FieldName);
            var clone = fields.Clone(created.Id);
            Assert.Equal("point", clone.TargetType);
            Assert.Equal(new[] { "shoeSize", "team", "shoeSize" }, fields.GetCustomFields("fields1").Select(f => f.FieldName));

            fields.Delete(clone.Id);
            fields.DeleteCustomFields(DeleteRequestData.From(new List<CustomFieldDto> { created, other }));
            Assert.Empty(fields.GetCustomFields("fields1"));
        }

        [Fact]
        public void LeaderboardsCreateGetUpdateCloneRankRegenerateListAndDelete()
        {
            var boards = api.Client.Leaderboards;
            var data = boards.NewLeaderboardRequestData();
            data.Name = "Weekly";
            data.Attrs = new LeaderboardPointAttrs();
            var created = boards.Create("boards1", data);
            boards.Create("boards1", new LeaderboardRequestData { Name = "Monthly", Active = false });

            Assert.IsType<LeaderboardPointAttrs>(boards.GetLeaderboardById(created.Id).Attrs);
            Assert.True(boards.Update(created.Id, new LeaderboardRequestData { Active = true }).Active);
            var clone = boards.Clone(created.Id);
            Assert.Equal("Weekly", clone.Name);
            // Rank and Regenerate both return the same leaderboard rather than a new one.
            Assert.Equal(created.Id, boards.Rank(created.Id).Id);
            Assert.Equal(created.Id, boards.Regenerate(created.Id).Id);
            Assert.Equal(new[] { "Weekly", "Monthly", "Weekly" }, boards.GetLeaderboards("boards1").Select(b => b.Name));

            boards.Delete(clone.Id);
            // The listed DTOs are passed straight to From, which removes both remaining boards.
            boards.DeleteLeaderboards(DeleteRequestData.From(boards.GetLeaderboards("boards1")));
            Assert.Empty(boards.GetLeaderboards("boards1"));
        }

        [Fact]
        public void MediaCreateWithAndWithoutFileGetUpdateListKeywordsAndDelete()
        {
            var media = api.Client.Media;
            var photo = media.Create(new MediaDocumentRequestData { Name = "photo", Keywords = new List<string> { "team" } },
                new FileRequestData(new byte[] { 1, 2, 3, 4 }, "photo.jpg", "image/jpeg"));
            var note = media.Create(new MediaDocumentRequestData { Name = "note" });

            Assert.Equal("photo", photo.Name);
            Assert.Equal("image/jpeg", photo.MimeType);
            // Size equals the four bytes uploaded.
            Assert.Equal(4, photo.Size);
            // A document created without a file has no size.
            Assert.Null(media.Get(note.Id).Size);
            Assert.Equal("A note", media.Update(note.Id, new MediaDocumentRequestData { AltText = "A note" }).AltText);
            var replaced = media.Update(note.Id, new MediaDocumentRequestData { Description = "scan" },
                new FileRequestData(new byte[] { 9, 9 }, "scan.png", "image/png"));
            // 2L matters here: the elements are compared as boxed objects, and a boxed int 2 does
            // not equal a boxed long 2. The name and alt text must survive an update that replaces
            // the file.
            Assert.Equal(new object[] { "note", "A note", "scan", "image/png", 2L },
                new object[] { replaced.Name, replaced.AltText, replaced.Description, replaced.MimeType, replaced.Size });

            Assert.Equal(new[] { "photo" }, media.GetMediaDocuments(new MediaGetListOptions { Keywords = new List<string> { "team" } }).Data.Select(m => m.Name));
            api.Load("{'/v1/media/keywords': [{'keyword': 'team', 'count': 1}, {'keyword': 'office', 'count': 4}]}");
            // Count is nullable, so the expected values are long? to compare equal.
            Assert.Equal(new long?[] { 1, 4 }, media.GetMediaKeywords().Select(k => k.Count));

            media.Delete(note.Id);
            media.DeleteMediaDocuments(DeleteRequestData.From(new List<MediaDocumentDto> { photo }));
            Assert.Empty(media.GetMediaDocuments().Data);
        }

        [Fact]
        public void NotificationsGetListByActivityAndClear()
        {
            // Seeds the notification list for site notes1. The lookups below by id and by activity
            // run against these two entries.
            api.Load(@"{'/v1/notes1/notifications': [
                {'id': 'n1', 'userId': 'u1', 'activityId': 'a1', 'awarded': {'awardedType': 'point', 'id': 'p1'}},
                {'id': 'n2', 'userId': 'u2', 'activityId': 'a2', 'isRead': true}]}");
            var notifications = api.Client.Notifications;

            // awardedType "point" selects AwardedPointDto.
            Assert.IsType<AwardedPointDto>(notifications.Get("n1").Awarded);
            Assert.Equal(new[] { "u1", "u2" }, notifications.GetNotifications("notes1").Select(n => n.UserId));
            Assert.Equal("n2", notifications.GetByActivityId("a2").Single().Id);
            notifications.Clear("n1");
            notifications.Clear(ClearNotificationsRequestData.From(notifications.GetNotifications("notes1")));
        }

        [Fact]
        public void PointsCrudImagesCustomFieldsWalletsAndTransactions()
        {
            var points = api.Client.Points;
            var data = points.NewPointRequestData();
            data.Name = "Coins";
            // The date is kept as text, so the milliseconds and the trailing Z must come back
            // exactly.
            data.Expiration = new FixedDateRecurrenceDto { Date = "2025-06-30T10:20:30.000Z" };
            var coins = points.Create("points1", data);
            var gems = points.Create("points1", new PointRequestData { Name = "Gems" });

            Assert.Equal("2025-06-30T10:20:30.000Z", Assert.IsType<FixedDateRecurrenceDto>(points.Get(coins.Id).Expiration).Date);
            Assert.True(points.Update(coins.Id, new PointRequestData { Giftable = true }).Giftable);
            Assert.Equal("Coins", points.Clone(coins.Id).Name);
            // Coins, Gems and the clone of Coins make three.
            Assert.Equal(3, points.GetPoints("points1").Count);
            var image = points.UploadImage(coins.Id, new ImageRequestData(new MemoryStream(new byte[] { 1, 2, 3 })));
            // The image is a bare stream with no type given, so it is expected to go up as
            // application/octet-stream.
            Assert.Equal("application/octet-stream", image.Image.MimeType);

            var size = new CustomFieldValueDto { FieldName = "size", Value = "L" };
            points.AddCustomFields(coins.Id, new CustomFieldValueRequestData(size));
            Assert.Equal("XL", points.UpdateCustomFields(coins.Id, new CustomFieldValueRequestData(new CustomFieldValueDto { FieldName = "size", Value = "XL" })).CustomFields.Single().Value);
            // Deleting the only custom field on Coins leaves its list empty.
            Assert.Empty(points.DeleteCustomFields(coins.Id, new CustomFieldValueRequestData(size)).CustomFields);
            var badged = points.AddCustomField(gems.Id, new CustomFieldValueDto { FieldName = "badge" },
                new ImageRequestData(new MemoryStream(new byte[] { 5 })));
            // No file name is given for the image, yet the field's value is expected to be
            // "file.png".
            Assert.Equal("file.png", badged.CustomFields.Single(f => f.FieldName == "badge").Value);

            points.Delete(gems.Id);
            points.DeletePoints(DeleteRequestData.From(points.GetPoints("points1")));
            Assert.Empty(points.GetPoints("points1"));

            // Balances and totals are strings in these bodies and are compared as strings.
            api.Load(@"{'/v1/points1/points/wallets': [{'userId': 'u1', 'balance': '5'}, {'userId': 'u2', 'balance': '7'}],
                '/v1/points/transactions/a1': [{'id': 't1', 'transactionType': 'credit', 'points': {'total': '5'}}, {'id': 't2', 'transactionType': 'debit'}]}");
            var wallets = points.GetPointWallets(new PointWalletsGetListOptions { SiteUrl = "points1", Expand = new List<string> { "summary" } });
            Assert.Equal(new[] { "5", "7" }, wallets.Data.Select(w => w.Balance));
            // The Expand list must become the query parameter expand=summary.
            Assert.Contains("expand=summary", api.Server.LastUrl.Query);
            var transactions = points.GetTransactionsByActivityId("a1");
            Assert.Equal(new[] { "credit", "debit" }, transactions.Select(t => t.TransactionType));
            Assert.Equal("5", transactions[0].Points.Total);
        }

        [Fact]
        public void UnknownIdComesBackAsApiExceptionWithTheServersTypeAndStatus()
        {
            // An unknown id makes the server answer with an error, and the client throws
            // QuanevioApiException carrying the server's type, status and id.
            var error = Assert.Throws<QuanevioApiException>(() => api.Client.Webhooks.Get("missing"));

            Assert.Equal("NotFoundException", error.Type);
            Assert.Equal(HttpStatusCode.NotFound, error.Status);
            Assert.Contains("missing", error.Message);
        }

        [Fact]
        public void RequestOptionsSendTheIdempotencyKeyAndLanguage()
        {
            var key = Guid.NewGuid();
            api.Client.Tags.Create("headers1", new Quanevio.Tag.TagRequestData { Tag = "keyed" }, new RequestOptions { IdempotencyKey = key, Language = "fr" });

            // The idempotency key is sent in its standard Guid text form.
            Assert.Equal(key.ToString(), api.Server.LastHeaders["Idempotency-Key"]);
            Assert.Equal("fr", api.Server.LastHeaders["Accept-Language"]);

            // RequestOptions apply to one call only. A call without them sends no key, and the
            // language falls back to "en".
            api.Client.Tags.GetTags("headers1");
            Assert.Null(api.Server.LastHeaders["Idempotency-Key"]);
            Assert.Equal("en", api.Server.LastHeaders["Accept-Language"]);
        }
    }
}

using System.Linq;
using System.Net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Quanevio.Activity;
using Quanevio.Analytics;
using Quanevio.Campaign;
using Quanevio.Exceptions;
using Quanevio.Serialisation;
using Quanevio.Webhook;
using Xunit;

namespace Quanevio.Tests
{
    public class SerialisationTests
    {
        [Fact]
        public void SerialiserSendsOnlyTheFieldsThatWereSetAndNullAsNull()
        {
            // Description is set to null on purpose and must go out as JSON null. EndpointUrl is
            // never set and must be left out, so only two keys are sent.
            var data = new WebhookRequestData { Name = "hook", Description = null };

            var json = JObject.Parse(new JsonSerialiser().Serialize(data));

            Assert.Equal("hook", (string)json["name"]);
            Assert.True(json.ContainsKey("description"));
            Assert.Equal(JTokenType.Null, json["description"].Type);
            Assert.False(json.ContainsKey("endpointUrl"));
            Assert.Equal(2, json.Count);
        }

        [Fact]
        public void TypedAttrsAlwaysSendTheirType()
        {
            // The type is never set, yet each attrs class still writes its own discriminator.
            var json = JObject.Parse(new JsonSerialiser().Serialize(new QuestionRadioAttributesRequestData { CustomInputLabel = "Other" }));

            Assert.Equal("radio", (string)json["type"]);
            Assert.Equal("Other", (string)json["customInputLabel"]);
            Assert.Equal("reward", (string)JObject.Parse(new JsonSerialiser().Serialize(new AnalyticsRewardAttrs()))["type"]);
            Assert.Equal("user", (string)JObject.Parse(new JsonSerialiser().Serialize(new AnalyticsUserAttrs()))["type"]);
        }

        [Fact]
        public void ConverterBuildsTheClassTheDiscriminatorNames()
        {
            // The "type" inside attrs picks the attrs class, and "awardedType" picks each entry's
            // class in the awarded list.
            var activity = JsonConvert.DeserializeObject<ActivityDto>(
                "{\"id\":\"a1\",\"attrs\":{\"type\":\"bounty\",\"state\":\"open\"}," +
                "\"awarded\":[{\"awardedType\":\"point\",\"id\":\"p1\"},{\"awardedType\":\"reward\",\"id\":\"r1\"}]}");

            var attrs = Assert.IsType<ActivityBountyAttrs>(activity.Attrs);
            Assert.Equal("open", attrs.State);
            Assert.True(activity.IsBounty);
            Assert.IsType<Quanevio.Common.Model.AwardedPointDto>(activity.Awarded[0]);
            Assert.Equal("r1", Assert.IsType<Quanevio.Common.Model.AwardedRewardDto>(activity.Awarded[1]).Id);
        }

        [Fact]
        public void ConverterRejectsAMissingOrUnknownDiscriminator()
        {
            // Without a "type" key the converter throws. The message names 'type' and Json keeps
            // the raw attrs text.
            var missing = Assert.Throws<JsonProcessingException>(() =>
                JsonConvert.DeserializeObject<ActivityDto>("{\"attrs\":{\"state\":\"open\"}}"));
            Assert.Contains("'type'", missing.Message);
            Assert.Contains("open", missing.Json);

            // A type value that no class is registered for also throws.
            Assert.Throws<JsonProcessingException>(() =>
                JsonConvert.DeserializeObject<ActivityDto>("{\"attrs\":{\"type\":\"nothing\"}}"));
        }

        [Fact]
        public void ExceptionFactoryMapsErrorBodiesToTheirTypes()
        {
            var factory = new QuanevioExceptionFactory();

            // The params of a validation error become ValidationErrors.
            var invalid = factory.CreateQuanevioApiException(
                "{\"error\":{\"type\":\"ValidationException\",\"message\":\"bad\",\"params\":[{\"name\":\"id\",\"message\":\"bad\"}]}}", HttpStatusCode.BadRequest);
            Assert.Equal("id", invalid.ValidationErrors.Single().Name);
            Assert.IsType<IdempotencyException>(factory.CreateQuanevioApiException(
                "{\"error\":{\"type\":\"IdempotencyKeyAlreadyUsedException\",\"message\":\"used\"}}", HttpStatusCode.Conflict));
            // The OAuth2 shape puts the type and error code at the top level, not under "error".
            Assert.IsType<UnsupportedGrantTypeException>(factory.CreateQuanevioApiException(
                "{\"type\":\"OAuth2Exception\",\"error\":\"unsupported_grant_type\"}", HttpStatusCode.BadRequest));
            // An empty body still yields an exception that keeps the HTTP status.
            Assert.Equal(HttpStatusCode.BadGateway, factory.CreateQuanevioApiException("", HttpStatusCode.BadGateway).Status);
            // A body without an error object gives no Type.
            Assert.Null(factory.CreateQuanevioApiException("{\"message\":\"Bad gateway\"}", HttpStatusCode.BadGateway).Type);
        }
    }
}

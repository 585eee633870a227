using System.Net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Quanevio.Activity;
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
            var json = JObject.Parse(new JsonSerialiser().Serialize(new ActivityKpiAttrs { KpiId = "k1" }));

            Assert.Equal("kpi", (string)json["type"]);
            Assert.Equal("k1", (string)json["kpiId"]);
        }

        [Fact]
        public void ConverterBuildsTheClassTheDiscriminatorNames()
        {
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
            var missing = Assert.Throws<JsonProcessingException>(() =>
                JsonConvert.DeserializeObject<ActivityDto>("{\"attrs\":{\"state\":\"open\"}}"));
            Assert.Contains("'type'", missing.Message);
            Assert.Contains("open", missing.Json);
            Assert.Equal(missing.Json, missing.JsonString);

            Assert.Throws<JsonProcessingException>(() =>
                JsonConvert.DeserializeObject<ActivityDto>("{\"attrs\":{\"type\":\"nothing\"}}"));
        }

        [Fact]
        public void ExceptionFactoryMapsErrorBodiesToTheirTypes()
        {
            var factory = new QuanevioExceptionFactory();

            var auth = factory.CreateQuanevioApiException(
                "{\"error\":{\"type\":\"UnauthorizedException\",\"message\":\"no\",\"params\":[]}}", HttpStatusCode.Unauthorized);
            Assert.IsType<AuthenticationException>(auth);
            Assert.Equal("no", auth.Message);

            var other = factory.CreateQuanevioApiException(
                "{\"error\":{\"type\":\"NotFoundException\",\"message\":\"gone\",\"params\":[{\"name\":\"id\",\"message\":\"bad\"}]}}", HttpStatusCode.NotFound);
            Assert.Equal(typeof(QuanevioApiException), other.GetType());
            Assert.Equal("NotFoundException", other.Type);
            Assert.Equal(HttpStatusCode.NotFound, other.Status);
            Assert.Single(other.ValidationErrors);

            Assert.IsType<IdempotencyException>(factory.CreateQuanevioApiException(
                "{\"error\":{\"type\":\"IdempotencyKeyAlreadyUsedException\",\"message\":\"used\"}}", HttpStatusCode.Conflict));

            var token = factory.CreateQuanevioApiException(
                "{\"type\":\"OAuth2Exception\",\"error\":\"invalid_token\",\"error_description\":\"expired\"}", HttpStatusCode.Unauthorized);
            Assert.Equal("expired", Assert.IsType<InvalidTokenException>(token).ErrorDescription);
            Assert.IsType<UnsupportedGrantTypeException>(factory.CreateQuanevioApiException(
                "{\"type\":\"OAuth2Exception\",\"error\":\"unsupported_grant_type\"}", HttpStatusCode.BadRequest));
        }
    }
}

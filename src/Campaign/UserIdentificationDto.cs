/*
 * Wraps a single CampaignSessionUserDto under the property User.
 */
namespace Quanevio.Campaign
{
    public class UserIdentificationDto
    {
        public CampaignSessionUserDto User { get; set; }
    }
}

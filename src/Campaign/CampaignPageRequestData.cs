/*
 * Page request payload that adds nothing to the inherited page settings.
 */
using Quanevio.Common.Data;
using Quanevio.Common.Model;

namespace Quanevio.Campaign
{
    public class CampaignPageRequestData : AbstractCampaignPageSettings, RequestData, HasInitialisedData
    {
    }
}

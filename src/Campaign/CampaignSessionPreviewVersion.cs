/*
 * Holds the two preview version strings, published and draft, as constants.
 */
namespace Quanevio.Campaign
{
    public static class CampaignSessionPreviewVersion
    {
        public const string PUBLISHED = "published";
        public const string DRAFT = "draft";
    }
}

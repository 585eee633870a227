/*
 * Concrete summary classes for activities, behaviours, coupons, KPIs, points and rewards, plus
 * media and user summaries. Unlike the recurrence classes, Type here is a settable property, so it
 * holds whatever was assigned or read instead of a fixed string. Several of them carry an
 * ImageDto.
 */
namespace Quanevio.Common.Model
{
    #region Using Directives

    using System;

    #endregion

    /// <summary>
    /// Mapped from "activity" in SummaryDto; apart from Type it carries only the reason.
    /// </summary>
    public class ActivitySummaryDto : SummaryDto
    {
        public string Type { get; set; }

        public string Reason { get; set; }

        #region ActivitySummary Members

        public ActivitySummaryDto()
        {
        }

        #endregion
    }

    /// <summary>
    /// Mapped from "behaviour", with a name, a message and an image.
    /// </summary>
    public class BehaviourSummaryDto : SummaryDto
    {
        public string Type { get; set; }

        public string Name { get; set; }

        public string Message { get; set; }

        public ImageDto Image { get; set; }

        #region BehaviourSummary Members

        public BehaviourSummaryDto()
        {
        }

        #endregion
    }

    public class CouponSummaryDto : SummaryDto
    {
        public string Type { get; set; }

        public string Name { get; set; }

        public string HelpMessage { get; set; }

        public ImageDto Image { get; set; }

        #region CouponSummary Members

        public CouponSummaryDto()
        {
        }

        #endregion
    }

    public class KpiSummaryDto : SummaryDto
    {
        public string Type { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public ImageDto Image { get; set; }

        #region KpiSummary Members

        public KpiSummaryDto()
        {
        }

        #endregion
    }

    /// <summary>
    /// Does not implement SummaryDto and is not one of its listed child types.
    /// </summary>
    public class MediaSummaryDto
    {
        public string Id { get; set; }

        public string Url { get; set; }

        public string ThumbnailUrl { get; set; }

        public string MimeType { get; set; }

        public string AltText { get; set; }

        #region MediaSummary Members

        public MediaSummaryDto()
        {
        }

        #endregion
    }

    public class PointSummaryDto : SummaryDto
    {
        public string Type { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public Point.UnitsDto Units { get; set; }

        /// <summary>
        /// A nullable flag; this class applies no default when it is null.
        /// </summary>
        public bool? HideInSummary { get; set; }

        public ImageDto Image { get; set; }

        #region PointSummary Members

        public PointSummaryDto()
        {
        }

        #endregion
    }

    public class RewardSummaryDto : SummaryDto
    {
        public string Type { get; set; }

        public string Name { get; set; }

        public string Message { get; set; }

        public ImageDto Image { get; set; }

        /// <summary>
        /// RewardType is a separate field from Type, and the two are not linked here.
        /// </summary>
        public string RewardType { get; set; }

        #region RewardSummary Members

        public RewardSummaryDto()
        {
        }

        #endregion
    }

    /// <summary>
    /// Like MediaSummaryDto, this is not a SummaryDto; each name is a plain string and none is
    /// derived from another.
    /// </summary>
    public class UserSummaryDto
    {
        public UserSummaryDto()
        {
        }

        public String UserId { get; set; }

        public String DisplayName { get; set; }

        public String FirstName { get; set; }

        public String LastName { get; set; }

    }
}

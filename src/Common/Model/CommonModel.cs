/*
 * Shared DTOs for images, point grants, prizes and prize tag changes. Most setters append the
 * property's name to InitialisedFields on every assignment, null included, so the list shows which
 * properties were set and can hold duplicates. The object-valued Point and Coupon properties
 * record nothing. PrizeTagsDto.TagDtos also fills TagIds from the tags it is given.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;


using Quanevio.Activity;
using Quanevio.Exceptions;
using Quanevio.Point;
using Quanevio.Tag;
using Quanevio.Util;

namespace Quanevio.Common.Model
{
    public class ImageDto
    {
        public ImageDto()
        {
        }

        public string Url { get; set; }

        public long LastUpdateOn { get; set; }

        public string MimeType { get; set; }
    }

    public class PointStoreDto : HasInitialisedData
    {
        [JsonIgnore]
        public IList<String> InitialisedFields { get; } = new List<string>();

        public PointStoreDto()
        {
        }

        /// <summary>
        /// Points and the expiry are held as strings and are not parsed here.
        /// </summary>
        private string points;
        private Quanevio.Point.PointDto point;
        private string pointId;

        private string expiryOn;
        private bool? debited;

        public String PointId { get { return pointId; } set { InitialisedFields.Add("pointId"); pointId = value; } }
        public String Points { get { return points; } set { InitialisedFields.Add("points"); points = value; } }
        /// <summary>
        /// Unlike the properties around it, assigning Point records no name in InitialisedFields.
        /// </summary>
        public PointDto Point { get { return point; } set { point = value; } }
        public String ExpiryOn { get { return expiryOn; } set { InitialisedFields.Add("expiryOn"); expiryOn = value; } }
        public bool? Debited { get { return debited; } set { InitialisedFields.Add("debited"); debited = value; } }


    }

    public class PrizeDto : HasInitialisedData
    {
        [JsonIgnore]
        public IList<String> InitialisedFields { get; } = new List<string>();

        public PrizeDto()
        {
        }

        private IList<PointStoreDto> points;
        private string couponId;
        private bool? hideCoupon;

        private Quanevio.Coupon.CouponDto coupon;
        private bool? hasCoupon;
        private PrizeTagsDto removeTags;
        private PrizeTagsDto addTags;
        public IList<PointStoreDto> Points { get { return points; } set { InitialisedFields.Add("points"); points = value; } }
        /// <summary>
        /// Creates the list on first use and records "points" on every call, so adding three points
        /// leaves "points" listed three times.
        /// </summary>
        public void AddPoint(PointStoreDto point) { if (points == null) { points = new List<PointStoreDto>(); } InitialisedFields.Add("points"); points.Add(point); }
        public String CouponId { get { return couponId; } set { InitialisedFields.Add("couponId"); couponId = value; } }
        public bool? HideCoupon { get { return hideCoupon; } set { InitialisedFields.Add("hideCoupon"); hideCoupon = value; } }
        /// <summary>
        /// Assigning Coupon records no name; only CouponId, HideCoupon and HasCoupon are tracked.
        /// </summary>
        public Quanevio.Coupon.CouponDto Coupon { get { return coupon; } set { coupon = value; } }
        public bool? HasCoupon { get { return hasCoupon; } set { InitialisedFields.Add("hasCoupon"); hasCoupon = value; } }

        public PrizeTagsDto AddTags { get { return addTags; } set { InitialisedFields.Add("addTags"); addTags = value; } }
        public PrizeTagsDto RemoveTags { get { return removeTags; } set { InitialisedFields.Add("removeTags"); removeTags = value; } }
    }

    public class PrizeTagsDto : HasInitialisedData
    {
        [JsonIgnore]
        public IList<String> InitialisedFields { get; } = new List<string>();

        public PrizeTagsDto()
        {
        }

        /// <summary>
        /// tags and tagDtos are separate lists; only the TagDtos setter derives TagIds.
        /// </summary>
        private IList<Quanevio.Tag.TagDto> tags;
        private IList<Quanevio.Tag.TagDto> tagDtos;
        private IList<String> tagIds;

        private IList<string> tagTags;

        public IList<Quanevio.Tag.TagDto> Tags { get { return tags; } set { InitialisedFields.Add("tags"); tags = value; } }
        public IList<String> TagIds { get { return tagIds; } set { InitialisedFields.Add("tagIds"); tagIds = value; } }
        /// <summary>
        /// Records "tagIds" here and again through the TagIds setter, so one assignment adds it
        /// twice and "tagDtos" is never recorded. TagIds is replaced by whatever
        /// TagUtils.ExtractTagIds returns for the value, overwriting any earlier TagIds.
        /// </summary>
        public IList<Quanevio.Tag.TagDto> TagDtos { get { return tagDtos; } set { InitialisedFields.Add("tagIds"); TagIds = Quanevio.Util.TagUtils.ExtractTagIds(value); tagDtos = value; } }

        public IList<string> TagTags { get { return tagTags; } set { InitialisedFields.Add("tagTags"); tagTags = value; } }
    }
}

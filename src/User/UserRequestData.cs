/*
 * Request body for creating or updating a user. It adds image removal and tag fields to the
 * tracked user fields.
 */
using System.Collections.Generic;
using Quanevio.Tag;

namespace Quanevio.User
{
    public class UserRequestData : AbstractUser, Quanevio.Common.Data.RequestData, Common.Data.HasTagsRequestData
    {
        private bool? removeImage;
        private IList<TagDto> tagDtos;
        private IList<string> tagIds;
        private IList<string> tagTags;

        public bool? RemoveImage
        {
            get => removeImage;
            set
            {
                InitialisedFields.Add("removeImage");
                removeImage = value;
            }
        }

        public IList<string> TagIds
        {
            get => tagIds;
            set
            {
                InitialisedFields.Add("tagIds");
                tagIds = value;
            }
        }

        public IList<TagDto> TagDtos
        {
            get => tagDtos;
            set
            {
                // Setting TagDtos stores only the tags' ids through TagIds, which records
                // "tagIds". Since "tagDtos" itself is never recorded, the full tag objects are not
                // sent. A null or empty list sets TagIds to an empty list.
                TagIds = Util.TagUtils.ExtractTagIds(value);
                tagDtos = value;
            }
        }

        public IList<string> TagTags
        {
            get => tagTags;
            set
            {
                InitialisedFields.Add("tagTags");
                tagTags = value;
            }
        }
    }
}

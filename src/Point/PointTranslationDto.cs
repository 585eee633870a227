/*
 * One translation of a point's texts and unit labels. It mirrors AbstractPoint's Name and
 * Description and UnitsDto's six labels. Every setter records its camelCase name in
 * InitialisedFields, which this class uses but does not declare, so the list comes from
 * AbstractTranslationDto.
 */
using Quanevio.Common.Model;

namespace Quanevio.Point
{
    public class PointTranslationDto : AbstractTranslationDto
    {
        private string name;
        private string description;
        private string prefix;
        private string postfix;
        private string plural;
        private string singular;
        private string abbrPlural;
        private string abbrSingular;

        public string Name
        {
            get => name;
            set
            {
                // The name is recorded before the value is stored, even when the value is null.
                // Setting a label to null therefore still marks it as given.
                InitialisedFields.Add("name");
                name = value;
            }
        }

        public string Description
        {
            get => description;
            set
            {
                InitialisedFields.Add("description");
                description = value;
            }
        }

        public string Prefix
        {
            get => prefix;
            set
            {
                InitialisedFields.Add("prefix");
                prefix = value;
            }
        }

        public string Postfix
        {
            get => postfix;
            set
            {
                InitialisedFields.Add("postfix");
                postfix = value;
            }
        }

        public string Plural
        {
            get => plural;
            set
            {
                InitialisedFields.Add("plural");
                plural = value;
            }
        }

        public string Singular
        {
            get => singular;
            set
            {
                InitialisedFields.Add("singular");
                singular = value;
            }
        }

        public string AbbrPlural
        {
            get => abbrPlural;
            set
            {
                // The recorded names (abbrPlural, abbrSingular) are the same ones UnitsDto records
                // for the same labels.
                InitialisedFields.Add("abbrPlural");
                abbrPlural = value;
            }
        }

        public string AbbrSingular
        {
            get => abbrSingular;
            set
            {
                InitialisedFields.Add("abbrSingular");
                abbrSingular = value;
            }
        }
    }
}

/*
 * Holds user profile field names as camelCase constants: uuid, first and last name, email, display
 * name, birth day and gender.
 */
namespace Quanevio.Campaign
{
    public static class UserProfileField
    {
        public const string UUID = "uuid";
        public const string FIRST_NAME = "firstName";
        public const string LAST_NAME = "lastName";
        public const string EMAIL = "email";
        public const string DISPLAY_NAME = "displayName";
        public const string BIRTH_DAY = "birthDay";
        public const string GENDER = "gender";
    }
}

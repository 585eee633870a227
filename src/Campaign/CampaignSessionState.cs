/*
 * Holds session state strings as constants: completed, started, abandoned and disqualified, plus
 * four failed_auth_ values that split authentication failure by cause, such as a user who already
 * exists or has already participated.
 */
namespace Quanevio.Campaign
{
    public static class CampaignSessionState
    {
        public const string COMPLETED = "completed";
        public const string STARTED = "started";
        public const string ABANDONED = "abandoned";
        public const string DISQUALIFIED = "disqualified";
        public const string FAILED_AUTH_USER_ALREADY_EXISTS = "failed_auth_user_already_exists";
        public const string FAILED_AUTH_USER_DOES_NOT_EXIST = "failed_auth_user_does_not_exist";
        public const string FAILED_AUTH_USER_ALREADY_PARTICIPATED = "failed_auth_user_already_participated";
        public const string FAILED_AUTH_USER_DATA_INVALID = "failed_auth_user_data_invalid";
    }
}

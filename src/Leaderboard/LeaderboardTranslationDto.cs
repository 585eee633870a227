/*
 * Adds a Name to the translation base type; its setter appends "name" to the inherited
 * InitialisedFields each time it is assigned.
 */
using Quanevio.Common.Model;

namespace Quanevio.Leaderboard
{
    /// <summary>
    /// Payload representing a leaderboard translation.
    /// </summary>
    public class LeaderboardTranslationDto : AbstractTranslationDto
    {
        private string name;

        public LeaderboardTranslationDto() { }

        public string Name {
            get { return name; }
            set { InitialisedFields.Add("name"); name = value; }
        }
    }
}

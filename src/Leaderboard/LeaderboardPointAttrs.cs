/*
 * Leaderboard attrs of the point kind. Type is fixed to "point" and has no setter, so the
 * constructor records "type" in InitialisedFields itself.
 */
using Quanevio.Common.Model;
using Newtonsoft.Json;

namespace Quanevio.Leaderboard
{
    /// <summary>
    /// Leaderboard with point
    /// </summary>
    public class LeaderboardPointAttrs : LeaderboardAttrs, HasInitialisedData
    {
        public LeaderboardPointAttrs()
        {
            InitialisedFields.Add("type");
        }
        [JsonIgnore]
        public System.Collections.Generic.IList<string> InitialisedFields { get; } = new System.Collections.Generic.List<string>();

        public string Type
        {
            get { return "point"; }
        }
    }
}

/*
 * Carries a matched player's id, faction, role, display name and platforms, passed to
 * OnFindPlayerComplete and OnPlayerJoinTimeout.
 */
using System.Collections.Generic;

namespace NetworkingCommon
{
    public struct PlayerMatch
    {
        public int playerFaction;
        public string playerId;
        public string playerRole;
        public string displayName;
        public List<string> matchPlatforms;
    }
}

/*
 * Describes a player in a lobby: unique id, display name, host flag, matchmade faction, role,
 * latency and match platforms.
 */
using System.Collections.Generic;

namespace NetworkingCommon
{
    public interface INetworkPlayer
    {
        string UnqiueId { get; }
        bool IsHost { get; }
        string DisplayName { get; set; }
        int MatchMadeFaction { get; }
        string Role { get; }
        uint Latency { get; }
        List<string> MatchPlatforms { get; }
    }
}

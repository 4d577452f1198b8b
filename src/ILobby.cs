using System.Collections.Generic;

namespace NetworkingCommon
{
    /// <summary>
    /// The lobby the local player is in or is joining.
    /// </summary>
    public interface ILobby
    {
        string LobbyId { get; }
        bool Joined { get; }
        bool IsHost { get; }
        /// <summary>
        /// If set, will make the player in the lobby leave the lobby if the host leaves.
        /// </summary>
        bool ShouldLeaveIfHostLeaves { get; set; }
        INetworkPlayer HostPlayer { get; }
        List<INetworkPlayer> Players { get; }
        Dictionary<string, INetworkAttribute> Attributes { get; }

        /// <summary>
        /// Returns the number of players occupying the given role.
        /// </summary>
        int GetFilledRoles(string role);
    }
}

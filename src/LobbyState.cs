/*
 * Tracks the lobby lifecycle, from no lobby through creating, finding and joining to active and
 * leaving.
 */
namespace NetworkingCommon
{
    public enum LobbyState
    {
        NoLobby,
        LobbyCreating,
        LobbyCreatedNotJoined,
        LobbyFinding,
        LobbyJoining,
        LobbyActive,
        LobbyLeaving
    }
}

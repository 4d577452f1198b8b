/*
 * Carries the lobby id, host id and display name of a found lobby, passed to OnFindLobbyComplete.
 */
namespace NetworkingCommon
{
    public struct LobbyMatch
    {
        public string lobbyId;
        public string hostId;
        public string displayName;
    }
}

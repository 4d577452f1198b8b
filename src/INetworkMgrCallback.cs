/*
 * Defines the callbacks a networking backend uses to report back to the game: logging, login,
 * players joining and leaving, player and lobby search results, lobby join and leave outcomes,
 * incoming packets, timeouts and config downloads. RemoteConfigMgr calls OnGetConfigComplete with
 * Success or Failure once a config request ends. MatchmakingMgr receives one of these in its
 * constructor. The game side also answers queries such as whether it is in a lobby, whether it is
 * host, and whether it may play online.
 */
using SimpleJSON;

namespace NetworkingCommon
{
    public interface INetworkMgrCallback
    {
        ILobby CurrentLobby { get; }
        void LogMessage(string message, bool showInHud);
        void LogError(string message, string auxData);
        void LogError(string message, int auxData);
        void OnLoginComplete(NetworkResult result);
        void OnPlayerJoined(INetworkPlayer player);
        void OnPlayerLeft(INetworkPlayer player);
        void OnFindPlayerComplete(PlayerMatch match, NetworkResult result);
        void OnFindLobbyComplete(LobbyMatch match, NetworkResult result);
        void OnLobbyJoinComplete(ILobby lobby, NetworkResult result);
        void OnLobbyLeaveComplete(bool wasHost, NetworkResult result, LeaveLobbyReason reason);
        bool OnPacketReceived(uint dataSize, byte[] data, int buffLocation, INetworkPlayer sender, byte channel);

        /// <summary>
        /// Called when a matchmaking attempt times out.
        /// </summary>
        void OnMatchTimeout();
        void OnPlayerJoinTimeout(PlayerMatch match);

        bool IsInLobby();
        bool IsHost();
        void UpdateLobbyAndMatchmaking();
        void OnGetConfigComplete(NetworkResult result);
        void LogMatchmakingTicket(JSONObject dataObject);
        void LogMatchmakingTicketStatus(string status, JSONObject attributes);
        bool CanPlayOnline();
        bool IsArenaPVP();
    }
}

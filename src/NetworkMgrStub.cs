/*
 * Implements the networking backend with no-ops and fixed answers: no lobby, an empty local player
 * id, Unknown identity and no temporary messages. Calls that would send, join or log in do nothing
 * and raise no callback.
 */
using Common;
using System.Collections.Generic;

namespace NetworkingCommon
{
    public class NetworkMgrStub : INetworkMgrImpl
    {
        public ILobby CurrentLobby { get { return null; } }
        public LobbyState LobbyState { get { return LobbyState.NoLobby; } }
        public string LocalPlayerId { get { return string.Empty; } }

        public void CreateLobby(uint maxPlayers)
        {
        }

        /// <summary>
        /// Channel 0 reports Unreliable and every other channel, negatives included, reports
        /// ReliableSequenced; SetChannelProperty stores nothing, so these answers never change.
        /// </summary>
        public ChannelProperty GetChannelProperty(int channel)
        {
            if (channel == 0)
            {
                return ChannelProperty.Unreliable;
            }
            else
            {
                return ChannelProperty.ReliableSequenced;
            }
        }

        public void Initialize()
        { }

        public void JoinLobby(string lobbyId, string hostId, string role, string hostDisplayName)
        { }

        public void LeaveLobby() { }

        public void ClearPendingNetworkJoins() { }

        public void Login(string token, bool usePersisted, int? issuerId)
        { }

        public void Logout(bool forgetPersisted) { }

        /// <summary>
        /// RenewToken and UpdateLobby are not part of INetworkMgrImpl, so they can only be reached
        /// through the concrete type.
        /// </summary>
        public void RenewToken(string token) { }

        public void OnFindPlayerComplete(PlayerMatch match) { }
        public void ClearJoins() { }

        public void SendPacket(INetworkPlayer targetPlayer, byte[] data, int length, byte channel)
        { }

        public void SetChannelProperty(int channel, ChannelProperty property)
        { }

        public void Update(float frameTime) { }

        public void UpdateLobby(
            string matchmakingQueue,
            uint maxPlayers,
            LobbyJoinability Joinability,
            Dictionary<string, int> roles,
            Dictionary<string, INetworkAttribute> attributes)
        { }

        public void SetNetworkSimulation(NetworkSimulation simulation) { }

        public void PostTemporaryMessage(int version, int map, int messageLength, short[] message, Vector2 position) { }

        public void RequestTempraryMessages(int version, int map, int maxResults) { }

        public bool GetTemporaryMessage(int version, int map, out List<TemporaryMessageEntry> outMessages)
        {
            // The out list is null and the result is false, so callers must check the return value
            // before reading the list.
            outMessages = null;
            return false;
        }

        public System.Threading.Tasks.Task<IdentityProvider> GetIdentityProvider(string playerId)
        {
            // Completes synchronously, so awaiting it yields Unknown at once.
            return System.Threading.Tasks.Task.FromResult(IdentityProvider.Unknown);
        }

        public void Suspend() { }
        public void Resume() { }
    }
}

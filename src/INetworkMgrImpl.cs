/*
 * Defines the operations a platform networking backend exposes to the game: login and logout,
 * lobby creation, joining and leaving, and sending packets over numbered channels that each have a
 * delivery mode. It also covers simulated network conditions, temporary map messages, identity
 * provider lookup, and suspend and resume. NetworkMgrStub implements it with no-ops and fixed
 * answers. Update takes the frame time, so the backend can be driven from the game loop.
 */
using System.Collections.Generic;

namespace NetworkingCommon
{
    public interface INetworkMgrImpl
    {
        ILobby CurrentLobby { get; }
        LobbyState LobbyState { get; }
        string LocalPlayerId { get; }

        void Initialize();
        void Update(float frameTime);
        void Login(string token, bool usePersisted, int? issuerId);
        void Logout(bool forgetPersisted);

        void CreateLobby(uint maxSize);

        void OnFindPlayerComplete(PlayerMatch match);

        void ClearJoins();

        void JoinLobby(string lobbyId, string hostId, string role, string hostDisplayName);

        void LeaveLobby();

        void ClearPendingNetworkJoins();

        void SendPacket(INetworkPlayer targetPlayer, byte[] data, int length, byte channel);

        void SetChannelProperty(int channel, ChannelProperty property);

        ChannelProperty GetChannelProperty(int channel);

        void SetNetworkSimulation(NetworkSimulation simulation);

        void PostTemporaryMessage(int verison, int map, int mesageLength, short[] message, Common.Vector2 pos);

        void RequestTempraryMessages(int version, int map, int maxResults);

        bool GetTemporaryMessage(int version, int map, out List<TemporaryMessageEntry> messages);

        System.Threading.Tasks.Task<IdentityProvider> GetIdentityProvider(string playerId);

        void Suspend();
        void Resume();
    }
}

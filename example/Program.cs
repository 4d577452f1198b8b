using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

using NetworkingCommon;

using SimpleJSON;

namespace NetworkingCommon.Example
{
    /// <summary>
    /// The game's side of the callbacks: writes each one it receives to the console. There is no
    /// lobby offline.
    /// </summary>
    class GameCallback : INetworkMgrCallback
    {
        public ILobby CurrentLobby { get { return null; } }
        public void LogMessage(string message, bool showInHud) { Console.WriteLine("LogMessage: " + message); }
        public void LogError(string message, string auxData) { Console.WriteLine("LogError: " + message + " " + auxData); }
        public void LogError(string message, int auxData) { Console.WriteLine("LogError: " + message + " " + auxData); }
        public void OnLoginComplete(NetworkResult result) { Console.WriteLine("OnLoginComplete: " + result); }
        public void OnPlayerJoined(INetworkPlayer player) { Console.WriteLine("OnPlayerJoined: " + player.DisplayName); }
        public void OnPlayerLeft(INetworkPlayer player) { Console.WriteLine("OnPlayerLeft: " + player.DisplayName); }
        public void OnFindPlayerComplete(PlayerMatch match, NetworkResult result) { Console.WriteLine("OnFindPlayerComplete: " + result); }
        public void OnFindLobbyComplete(LobbyMatch match, NetworkResult result) { Console.WriteLine("OnFindLobbyComplete: " + result); }
        public void OnLobbyJoinComplete(ILobby lobby, NetworkResult result) { Console.WriteLine("OnLobbyJoinComplete: " + result); }
        public void OnLobbyLeaveComplete(bool wasHost, NetworkResult result, LeaveLobbyReason reason) { Console.WriteLine("OnLobbyLeaveComplete: " + result + " " + reason); }
        public bool OnPacketReceived(uint dataSize, byte[] data, int buffLocation, INetworkPlayer sender, byte channel) { Console.WriteLine("OnPacketReceived: " + dataSize); return true; }
        public void OnMatchTimeout() { Console.WriteLine("OnMatchTimeout"); }
        public void OnPlayerJoinTimeout(PlayerMatch match) { Console.WriteLine("OnPlayerJoinTimeout: " + match.playerId); }
        public bool IsInLobby() { return false; }
        public bool IsHost() { return false; }
        public void UpdateLobbyAndMatchmaking() { Console.WriteLine("UpdateLobbyAndMatchmaking"); }
        public void OnGetConfigComplete(NetworkResult result) { Console.WriteLine("OnGetConfigComplete: " + result); }
        public void LogMatchmakingTicket(JSONObject dataObject) { Console.WriteLine("LogMatchmakingTicket"); }
        public void LogMatchmakingTicketStatus(string status, JSONObject attributes) { Console.WriteLine("LogMatchmakingTicketStatus: " + status); }
        public bool CanPlayOnline() { return false; }
        public bool IsArenaPVP() { return false; }
    }

    /// <summary>
    /// Stands for a platform's config service: its answer is the JSON object in a file.
    /// </summary>
    class FileConfigMgr : RemoteConfigMgr
    {
        string path;

        public FileConfigMgr(INetworkMgrCallback networkMgr, string path) : base(networkMgr)
        {
            this.path = path;
        }

        protected override void StartGetConfig()
        {
            Dictionary<string, string> answer = new Dictionary<string, string>();
            try
            {
                JSONNode json = JSON.Parse(File.ReadAllText(path));
                foreach (string key in json.Keys)
                {
                    answer[key] = json[key];
                }
            }
            catch (Exception e)
            {
                GetConfigCompleted(null, false, e.Message);
                return;
            }
            GetConfigCompleted(answer, true, null);
        }
    }

    class Program
    {
        static async Task Main(string[] args)
        {
            GameCallback game = new GameCallback();

            INetworkMgrImpl network = new NetworkMgrStub();
            network.Initialize();
            network.Login("token", false, null);
            Console.WriteLine("Lobby: " + network.LobbyState + ", channel 0: " + network.GetChannelProperty(0) + ", channel 1: " + network.GetChannelProperty(1));
            TemporaryMessageEntry entry = new TemporaryMessageEntry();
            entry.Set(1, 2, new short[] { 7, 8 }, new Common.Vector2 { X = 10, Y = 20 });
            network.PostTemporaryMessage(1, entry.map, entry.messageLength, entry.message, entry.loc);
            List<TemporaryMessageEntry> messages;
            Console.WriteLine("GetTemporaryMessage: " + network.GetTemporaryMessage(1, entry.map, out messages));
            Console.WriteLine("Identity provider: " + await network.GetIdentityProvider(network.LocalPlayerId));

            ITelemetryImpl telemetry = new TelemetryStub();
            telemetry.TelemetryEvent("example_started", new { players = 1 });
            telemetry.FlushTelemetry();
            Console.WriteLine("Telemetry flushed");

            MatchmakingMgr matchmaking = new MatchmakingMgrStub(game);
            matchmaking.SetLogin("local-player", "custom");
            NetworkAttribute<int> level = new NetworkAttribute<int>(3, true);
            matchmaking.FindMatch(MatchmakingMgr.QUEUE_COOP, MatchmakingMgr.QUICK_MATCHMAKING_TIMEOUT_IN_SECONDS, new List<string> { "pc" }, null, "Player",
                new Dictionary<string, int> { { "hunter", 1 } }, new Dictionary<string, INetworkAttribute> { { "level", level } }, 0, "hunter", false,
                new List<ISessionCriteria> { new SessionCriteria<int>("level", level, ComparisonOperation.Equal) }, false, false);
            Console.WriteLine("IsMatchmaking: " + matchmaking.IsMatchmaking + ", timeout: " + MatchmakingMgr.MatchmakingTimeoutInSeconds);
            matchmaking.CancelFindLobby();

            RemoteConfigMgr config = args.Length > 0 ? new FileConfigMgr(game, args[0]) : new RemoteConfigMgrStub(game);
            config.GetConfig("pc");
            Console.WriteLine("IsDownloaded: " + config.IsDownloaded + ", DownloadFailed: " + config.DownloadFailed);
            foreach (KeyValuePair<string, string> kv in config.Configuration)
            {
                Console.WriteLine("  " + kv.Key + " = " + kv.Value);
            }
            Console.WriteLine("Notes: " + config.Notes);
            for (int i = 1; i < args.Length; i++)
            {
                Console.WriteLine("HasFlag(" + args[i] + "): " + config.HasFlag(args[i]));
            }
        }
    }
}

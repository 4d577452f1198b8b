using System.Collections.Generic;
using Xunit;

namespace NetworkingCommon.Tests
{
    /// <summary>
    /// Stands for a platform's matchmaking backend: records which cancels it is asked for.
    /// </summary>
    public class RecordingMatchmakingMgr : MatchmakingMgr
    {
        public List<string> Cancels = new List<string>();

        public RecordingMatchmakingMgr() : base(null) { }

        public string TicketId { set { matchmakingTicketId = value; } }

        public override void Update(float frameTime) { }

        public override void Login(string token, bool usePersisted) { }

        public override void CancelMatchTicket(bool recreateAfter = false)
        {
            Cancels.Add("ticket recreate=" + recreateAfter);
        }

        protected override void CancelAllMatchmakingTicketsForQueue(string matchmakingQueue)
        {
            Cancels.Add(matchmakingQueue);
        }
    }

    public class MatchmakingMgrTests
    {
        static void FindCoopMatch(MatchmakingMgr mgr, int timeout)
        {
            var attributes = new Dictionary<string, INetworkAttribute> { { "level", new NetworkAttribute<int>(3, true) } };
            var criteria = new List<ISessionCriteria> { new SessionCriteria<int>("level", new NetworkAttribute<int>(3, true), ComparisonOperation.Equal) };
            mgr.FindMatch(MatchmakingMgr.QUEUE_COOP, timeout, new List<string> { "pc" }, null, "player", new Dictionary<string, int> { { "hunter", 1 } },
                attributes, 1, "hunter", false, criteria, false, false);
        }

        [Fact]
        public void FindMatchOnStubStaysNotMatchmaking()
        {
            var mgr = new MatchmakingMgrStub(null);
            mgr.SetLogin("user", "custom");
            FindCoopMatch(mgr, 90);

            Assert.False(mgr.IsMatchmaking);
            Assert.Equal(90, MatchmakingMgr.MatchmakingTimeoutInSeconds);
        }

        [Fact]
        public void SetLoginCancelsEveryQueueAndNothingBeforeLogin()
        {
            var mgr = new RecordingMatchmakingMgr();
            mgr.CancelAllMatchmakingTickets();
            Assert.Empty(mgr.Cancels);

            mgr.SetLogin("user", "custom");
            Assert.Equal(new[] { MatchmakingMgr.QUEUE_HUNT, MatchmakingMgr.QUEUE_COOP, MatchmakingMgr.QUEUE_ARENAPVP, MatchmakingMgr.QUEUE_ARENAPVE }, mgr.Cancels);
        }

        [Fact]
        public void OutstandingTicketIsRecreatedByFindMatchAndDroppedByCancelFindLobby()
        {
            var mgr = new RecordingMatchmakingMgr();
            mgr.TicketId = "ticket";
            FindCoopMatch(mgr, MatchmakingMgr.MATCHMAKING_TIMEOUT_IN_SECONDS);
            mgr.CancelFindLobby();

            Assert.Equal(new[] { "ticket recreate=True", "ticket recreate=False" }, mgr.Cancels);
        }
    }
}

/*
 * Fills MatchmakingMgr's abstract members with no-ops, so FindMatch and the cancel calls only
 * change the base class's stored fields and state, and never contact a queue.
 */
namespace NetworkingCommon
{
    public class MatchmakingMgrStub : MatchmakingMgr
    {
        public MatchmakingMgrStub(INetworkMgrCallback networkMgr)
            : base(networkMgr)
        { }

        public override void Update(float frameTime) { }

        public override void Login(string token, bool usePersisted) { }

        public override void CancelMatchTicket(bool recreateAfterwards) { }

        protected override void CancelAllMatchmakingTicketsForQueue(string matchmakingQueue) { }
    }
}

using System;
using System.Collections.Generic;

using Common;

using SimpleJSON;

namespace NetworkingCommon
{
    /// <summary>
    /// Base for matchmaking backends. It keeps the latest search request and the shared state, and
    /// subclasses do the ticket work in Update, Login and the cancel methods.
    /// </summary>
    public abstract class MatchmakingMgr
    {
        //Currently this value must match the client code and the the matchmaking server timeout values.
        public static int MatchmakingTimeoutInSeconds = MATCHMAKING_TIMEOUT_IN_SECONDS;
        /// <summary>
        /// The const keeps the default, while MatchmakingTimeoutInSeconds is overwritten by every
        /// FindMatch call.
        /// </summary>
        public const int MATCHMAKING_TIMEOUT_IN_SECONDS = 240;

        public const int QUICK_MATCHMAKING_TIMEOUT_IN_SECONDS = 60;

        protected INetworkMgrCallback networkMgr;

        /// <summary>
        /// Matchmaking Queue - Which matchmaking queue to look for a match in.
        /// </summary>
        protected string matchmakingQueue;

        /// <summary>
        /// Null or empty means no ticket is outstanding, and FindMatch relies on this to decide
        /// whether to cancel first.
        /// </summary>
        protected string matchmakingTicketId;

        /// <summary>
        /// With a 10 second interval and a 240 second timeout, a ticket is checked at most about 24
        /// times.
        /// </summary>
        protected const float timeBetweenMatchCheckInSeconds = 10f;
        protected float timeSinceLastMatchCheckInSeconds = 0;

        protected List<string> platforms;

        /// <summary>
        /// Faction - Preferred faction for self.
        /// </summary>
        protected int faction;

        /// <summary>
        /// Role - Preferred role for self.
        /// </summary>
        protected string role;

        protected bool isInvader;

        /// <summary>
        /// Lobby Search Criteria - Criteria for filtering the lobbies that are returned by a matchmaking query.
        /// </summary>
        protected List<ISessionCriteria> lobbySearchCriteria;

        protected int tieBreaker;

        protected bool noInvader;
        protected bool noChaos;

        protected string lobbyId;
        protected string displayName;
        protected Dictionary<string, int> roles;
        protected Dictionary<string, INetworkAttribute> attributes;

        /// <summary>
        /// Whether the matchmaking request shouold be retried after the current matchmaking attempt fails.
        /// </summary>
        protected bool shouldRetryMatchmaking;
        /// <summary>
        /// Reset to false by every FindMatch and by CancelFindLobby.
        /// </summary>
        protected bool shouldCancelAfterCreate;
        /// <summary>
        /// Set when a new search comes in while a ticket is still being created, so that ticket can
        /// be replaced once it exists.
        /// </summary>
        protected bool shouldRecreate;
        protected DateTime lastMatchMakeTime;

        /// <summary>
        /// Five seconds between lobby search attempts, shared by every instance.
        /// </summary>
        protected static TimeSpan timeBeteenLobbySearchAttempt = TimeSpan.FromSeconds(5);

        /// <summary>
        /// These queue names are matched against server-side queues, so renaming one breaks
        /// matchmaking in that queue.
        /// </summary>
        public static string QUEUE_HUNT = "X_HuntQueue_V01";
        public static string QUEUE_COOP = "X_CoopQueue_V01";
        public static string QUEUE_ARENAPVP = "X_ArenaPVP_V02";
        public static string QUEUE_ARENAPVE = "X_ArenaPVE_V01";

        protected bool isLoggedIn;
        protected string localUserId;
        protected string accountType;

        /// <summary>
        /// The current state of the matchmaking manager.
        /// </summary>
        public MatchmakingState MatchmakingState { get; protected set; }

        /// <summary>
        /// True in any state except NotMatchmaking, which includes Canceling.
        /// </summary>
        public bool IsMatchmaking { get { return MatchmakingState != MatchmakingState.NotMatchmaking; } }

        public MatchmakingMgr(INetworkMgrCallback networkMgr)
        {
            this.networkMgr = networkMgr;
            MatchmakingState = MatchmakingState.NotMatchmaking;
        }

        private static void LogMessage(string message)
        {
            gamestate.GameConsole.WriteLine(message, true);
        }

        /// <summary>
        /// Any tickets left over from an earlier session are cancelled as soon as the login is
        /// recorded.
        /// </summary>
        public void SetLogin(string localUserId, string accountType)
        {
            this.isLoggedIn = true;
            this.localUserId = localUserId;
            this.accountType = accountType;

            // This must run after isLoggedIn is set, because CancelAllMatchmakingTickets does
            // nothing while logged out.
            CancelAllMatchmakingTickets();
        }

        /// <summary>
        /// Find a match to another player for to create or join a multiplayer session.
        /// </summary>
        /// <param name="matchmakingQueue">The matchmaking queue to be used for the search process.</param>
        /// <param name="timeOutInSeconds">The timeout of the requted matchmaking ticket in seconds.</param>
        /// <param name="lobbyId">The lobby if of the current player, if applicable.</param>
        /// <param name="faction">The player's faction.</param>
        /// <param name="role">The player's role.</param>
        /// <param name="isInvader">Whether the matchmaking is for the invader. For other games, pass false in.</param>
        /// <param name="sessionCriterias">Criteria that will be used to filter out lobbies found using match tickets.</param>
        /// <param name="noInvader">Whether the player cannot participate as an Invader.</param>
        /// <param name="noChaos">Whether the player cannot participate in Chaos mode.</param>
        public void FindMatch(string matchmakingQueue, int timeOutInSeconds, List<string> platforms, string lobbyId, string displayName, Dictionary<string, int> roles, Dictionary<string, INetworkAttribute> attributes, int faction, string role, bool isInvader, List<ISessionCriteria> sessionCriterias, bool noInvader, bool noChaos)
        {
            // This overwrites the static, so the timeout is shared by every instance.
            MatchmakingTimeoutInSeconds = timeOutInSeconds;
            //see if we are create a ticket
            shouldCancelAfterCreate = false;

            // An existing ticket is cancelled with a request to recreate it. If a ticket is still
            // being created, it is flagged for replacement instead, and the new parameters below
            // are used either way.
            if (!String.IsNullOrEmpty(this.matchmakingTicketId))
            {
                //cancel the current ticket
                //queue up another search
                CancelMatchTicket(true);
            }
            else if (this.MatchmakingState == MatchmakingState.CreatingTicket)
            {
                //creating a ticket
                //queue up another search
                shouldRecreate = true;
            }

            // The request is only stored here, and the subclass Update or the recreate path sends
            // it. The lists and dictionaries are stored by reference.
            this.matchmakingQueue = matchmakingQueue;
            this.platforms = platforms;
            this.lobbyId = lobbyId;
            this.displayName = displayName;
            this.roles = roles;
            this.attributes = attributes;
            this.faction = faction;
            this.role = role;
            this.isInvader = isInvader;
            this.lobbySearchCriteria = sessionCriterias;
            this.noInvader = noInvader;
            this.noChaos = noChaos;
            // Setting this makes the stored request retry after a failed attempt until
            // CancelFindLobby clears it.
            shouldRetryMatchmaking = true;
        }

        public void CancelFindLobby()
        {
            // Passes false so the cancelled ticket is not recreated. The three flags are cleared
            // afterwards so nothing queued restarts the search.
            CancelMatchTicket(false);

            shouldRetryMatchmaking = false;
            shouldCancelAfterCreate = false;
            shouldRecreate = false;
        }

        /// <summary>
        /// Does nothing while logged out. The local ticket id and state are cleared before the
        /// per-queue cancels are sent.
        /// </summary>
        public void CancelAllMatchmakingTickets()
        {
            if (isLoggedIn)
            {
                this.matchmakingTicketId = null;

                MatchmakingState = MatchmakingState.NotMatchmaking;

                CancelAllMatchmakingTicketsForQueue(QUEUE_HUNT);
                CancelAllMatchmakingTicketsForQueue(QUEUE_COOP);
                CancelAllMatchmakingTicketsForQueue(QUEUE_ARENAPVP);
                CancelAllMatchmakingTicketsForQueue(QUEUE_ARENAPVE);
            }
        }
        
        public abstract void Update(float frameTime);

        public abstract void Login(string token, bool usePersisted);

        public abstract void CancelMatchTicket(bool recreateAfter = false);

        protected abstract void CancelAllMatchmakingTicketsForQueue(string matchmakingQueue);
    }
}

/*
 * Marks where the matchmaking manager is in a ticket's life; any value but NotMatchmaking makes
 * IsMatchmaking true.
 */
namespace NetworkingCommon
{
    public enum MatchmakingState
    {
        NotMatchmaking,
        CreatingTicket,
        Searching,
        Canceling
    }
}

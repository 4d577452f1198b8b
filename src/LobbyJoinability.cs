/*
 * Sets who may join a lobby, from nobody up to anyone found through matchmaking.
 */
namespace NetworkingCommon
{
    public enum LobbyJoinability
    {
        Closed,
        InviteOnly,
        FriendsOnly,
        Matchmaking
    }
}

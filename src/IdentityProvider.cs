/*
 * Names the account service behind a player's identity; the stub backend always reports Unknown.
 */
namespace NetworkingCommon
{
    public enum IdentityProvider
    {
        Unknown,
        Custom,
        Steam,
        PSN,
        XBL,
        SwitchOnline
    }
}

/*
 * Names the delivery mode a network channel uses: unreliable, or reliable and sequenced.
 */
namespace NetworkingCommon
{
    public enum ChannelProperty
    {
        Unreliable,
        ReliableSequenced
    }
}

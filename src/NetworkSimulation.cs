/*
 * Selects a simulated connection quality for SetNetworkSimulation, from None through Great down to
 * VeryPoor.
 */
namespace NetworkingCommon
{
    public enum NetworkSimulation
    {
        None,
        Great,
        Good,
        Poor,
        VeryPoor
    }
}

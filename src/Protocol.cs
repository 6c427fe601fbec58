/*
 * Maps transport protocols to their IP protocol numbers, with -1 for any other.
 */
namespace DotaPubStats
{
    public enum Protocol
    {
        TCP = 6,
        UDP = 17,
        Unknown = -1          // Unknown protocol
    }
}

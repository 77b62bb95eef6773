/*
 * Declares a read-only contract pairing an integer time with a double value.
 */
namespace Alriza.RealtimeGraph
{
    public interface IGraphItem
    {
        int Time { get; }
        double Value { get; }
    }
}

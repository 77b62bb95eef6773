namespace Alriza.RealtimeGraph.Tests
{
    /// <summary>
    /// The caller's own sample, as the control's users implement IGraphItem.
    /// </summary>
    public class GraphItem : IGraphItem
    {
        public GraphItem( int time, double value )
        {
            this.Time = time;
            this.Value = value;
        }

        public int Time { get; }

        public double Value { get; }
    }
}

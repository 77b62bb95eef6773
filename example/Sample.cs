namespace Alriza.RealtimeGraph.Example
{
    /// <summary>
    /// The example's own sample: Time in ms, Value on the chart's Y axis.
    /// </summary>
    public class Sample : IGraphItem
    {
        public Sample( int time, double value )
        {
            this.Time = time;
            this.Value = value;
        }

        public int Time { get; }

        public double Value { get; }
    }
}

namespace Alriza.RealtimeGraph.Tests
{
    using System.Collections.Generic;
    using System.Linq;

    using Xunit;

    public class RasterizerServiceTests
    {
        // As the control calls it: SpanX 100 s over a 500 px wide graph, so 200 ms columns.
        private const float SpanX = 100;
        private const float Width = 500;

        private static List<GraphItem> Series( int from, int to, int step, System.Func<int, double> value )
        {
            var list = new List<GraphItem>();
            for ( var time = from; time <= to; time += step )
            {
                list.Add( new GraphItem( time, value( time ) ) );
            }

            return list;
        }

        [Fact]
        public void RampIsAveragedPerColumnNewestFirst()
        {
            var points = new RasterizerService().GetRasterPoints( Series( 0, 100000, 100, time => time / 1000.0 ), SpanX, Width );

            Assert.Equal( Enumerable.Range( 0, 501 ).Select( k => 100000f - 200 * k ), points.Select( p => p.X ) );

            // The newest and oldest columns hold data on one half only, so they average it there.
            Assert.Equal( 99.95, points[0].Y, 3 );
            Assert.Equal( 0.05, points[500].Y, 3 );
            for ( var k = 1; k < 500; k++ )
            {
                Assert.Equal( points[k].X / 1000, points[k].Y, 3 );
            }

            Assert.Null( new RasterizerService().GetRasterPoints( Series( 0, 0, 100, time => 1 ), SpanX, Width ) );
        }
    }
}

/*
 * These xUnit tests check RasterizerService.GetRasterPoints against series built by Series. They
 * assert that the returned points carry X in milliseconds, newest first, stepping down through 200
 * ms columns. They also assert that Y is the per-column average and that a single sample gives
 * null.
 */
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

        /// <summary>
        /// The range is inclusive of both ends, so (0, 100000, 100) gives 1001 samples at 0, 100,
        /// …, 100000.
        /// </summary>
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

            // A 100000 ms window split into 500 columns has 501 edges, from 100000 down to 0.
            Assert.Equal( Enumerable.Range( 0, 501 ).Select( k => 100000f - 200 * k ), points.Select( p => p.X ) );

            // The newest and oldest columns hold data on one half only, so they average it there.
            Assert.Equal( 99.95, points[0].Y, 3 );
            Assert.Equal( 0.05, points[500].Y, 3 );
            for ( var k = 1; k < 500; k++ )
            {
                // On a ramp, averaging symmetric data around X returns the ramp's value at X, for
                // example 40.0 at X 40000.
                Assert.Equal( points[k].X / 1000, points[k].Y, 3 );
            }

            // A single sample is expected to yield null.
            Assert.Null( new RasterizerService().GetRasterPoints( Series( 0, 0, 100, time => 1 ), SpanX, Width ) );
        }

        [Fact]
        public void SamplesDenserThanTheColumnsGiveAPointForEachColumn()
        {
            // The 130 ms spacing is finer than the 200 ms columns, and the series runs past the
            // window.
            var points = new RasterizerService().GetRasterPoints( Series( 7, 300007, 130, time => 50 ), SpanX, Width );

            for ( var k = 1; k < points.Count; k++ )
            {
                Assert.InRange( points[k - 1].X - points[k].X, 1, 200 );
            }
        }

        [Theory]
        [InlineData( 0, 99900, 150 )] // inside the window
        [InlineData( 0, 300000, 1000 )] // longer than the window, slower than the columns
        public void ConstantSeriesKeepsItsValueInsideTheWindow( int from, int to, int step )
        {
            var list = Series( from, to, step, time => 50 );
            // The window starts 100 s before the newest sample, for example 300000 − 100000 =
            // 200000 ms.
            var timeMin = list[list.Count - 1].Time - SpanX * 1000;

            var points = new RasterizerService().GetRasterPoints( list, SpanX, Width );

            // Only points inside the window are checked, since older columns may have no data.
            Assert.All( points.Where( p => p.X >= timeMin ), p => Assert.Equal( 50, p.Y, 3 ) );
        }
    }
}

/*
 * Turns a time-ordered list of graph items into one averaged value per pixel column of the visible
 * time window, so the control draws a point per column reached instead of one per sample.
 * GetRasterPoints walks backward from the newest item. It adds each segment between neighbouring
 * samples to the current column as a trapezoid area, and closes the column when a segment crosses
 * the column's left edge. The returned points stay in time and value units, and the control maps
 * them to pixels.
 */
namespace Alriza.RealtimeGraph
{
    using Microsoft.WindowsAPICodePack.DirectX.Direct2D1;

    using System;
    using System.Collections;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;

    public class RasterizerService
    {
        /// <summary>
        /// Expects items in ascending Time in milliseconds and graphSpanX in seconds. Returns null
        /// for fewer than two items; otherwise the points run newest first. Example: graphSpanX 100
        /// and graphWidth 500 give span 100000 / 500 = 200 ms per column and spanHalf 100.
        /// </summary>
        public List<Point2F> GetRasterPoints( IList list, float graphSpanX, float graphWidth )
        {
            if ( list.Count <= 1 )
            {
                return null;
            }

            var points = new List<Point2F>();

            var last = (IGraphItem)list[list.Count - 1];

            var time = last.Time;
            var timeMin = time - graphSpanX * 1000;

            var span = ( time - timeMin ) / graphWidth;
            var spanHalf = span / 2;

            var point1 = new PointF( time, (float)last.Value ); // x1 y1
            var newPoint2 = new Point2F( point1.X, 0 ); // x2 y2

            var newPoint2Left = newPoint2.X - spanHalf;
            var newPoint2Right = newPoint2.X + spanHalf;

            int i = list.Count - 2;
            bool iterationCompleted = false;

            while ( i >= 0 && !iterationCompleted )
            {
                var p = (IGraphItem)list[i];
                var point0 = new PointF( p.Time, (float)p.Value ); // x0 y0

                float yAverageValue; // average of newPoint2 and point0
                float intermediateYValue;

                // The newest column is centred on the last sample, so only its left half holds
                // data and its sum is divided by half a span; the following columns use the full
                // span.
                var currentSpan = span / ( points.Count == 0 ? 2 : 1 );

                if ( point0.X >= newPoint2Left ) // point0 on left of newPoint2
                {
                    yAverageValue = ( point1.Y + point0.Y ) / 2;
                    // Trapezoid area between the two samples divided by the column width, so the
                    // sum over a fully covered column is its mean value. Example: values 10 and 20
                    // over 50 ms in a 200 ms column add 15 * 50 / 200 = 3.75.
                    intermediateYValue = yAverageValue * ( point1.X - point0.X ) / currentSpan;

                    newPoint2.Y += intermediateYValue;
                }
                else
                {
                    // The segment crosses the column's left edge, so the value there is
                    // interpolated along the segment, this column is closed, and the next one is
                    // the column that holds x0, centred on the multiple of span nearest to it.
                    var leftwardSlope = ( point0.Y - point1.Y ) / ( point1.X - point0.X );

                    var xSpan = point1.X - newPoint2Left;
                    var newPoint1Y = point1.Y + leftwardSlope * xSpan;
                    yAverageValue = ( point1.Y + newPoint1Y ) / 2;
                    intermediateYValue = yAverageValue * xSpan / currentSpan;

                    newPoint2.Y += intermediateYValue;

                    // Snapping the centre to a multiple of span keeps the columns fixed in time as
                    // the data scrolls. Example: x0 1130 with span 200 gives 5.65, which rounds to
                    // 6, so the centre is 1200.
                    var newPoint2X = (float)Math.Round( point0.X / span ) * span; // x0 of new newPoint2
                    newPoint2Left = newPoint2X - spanHalf;
                    newPoint2Right = newPoint2X + spanHalf;
                    
                    // The closed column is emitted only here, after its share up to the left edge
                    // has been added.
                    points.Add( newPoint2 );

                    // Starts the new column with the part of the segment from x0 to the column's
                    // right edge, using the value at that edge interpolated on the same slope.
                    xSpan = newPoint2Right - point0.X;
                    var newPoint2YRaw = point0.Y - leftwardSlope * xSpan;

                    yAverageValue = ( point0.Y + newPoint2YRaw ) / 2;

                    // When x0 is the oldest item, this column is divided by half a span, like the
                    // newest one.
                    currentSpan = span / ( i == 0 ? 2 : 1 );
                    intermediateYValue = yAverageValue * xSpan / currentSpan;

                    newPoint2 = new Point2F( newPoint2X, intermediateYValue );
                }

                point1 = point0;
                i--;

                // Stops only after taking one sample older than the window start, so the segment
                // that enters the window is still added.
                if ( point1.X < timeMin )
                {
                    iterationCompleted = true;
                }
            }

            // The still-open column goes last, so the list ends with the oldest column.
            points.Add( newPoint2 );

            return points;
        }

        /// <summary>
        /// Scans from the newest item down to index 1 for the first Time before minX seconds and
        /// returns the index just before it. Returns 0 when no such item is found.
        /// </summary>
        private int GetLastClippedIndex( IList list, float minX )
        {
            var minXAsTime = minX * 1000;
            for ( int j = list.Count - 1; j > 0; j-- )
            {
                var item = (IGraphItem)list[j];
                if ( item.Time < minXAsTime )
                {
                    return j - 1;
                }
            }

            return 0;
        }
    }
}

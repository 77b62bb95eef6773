/*
 * Main shows a window whose content is a RealtimeGraphControl fed from a BindingList of samples,
 * with a 30 s X span. A DispatcherTimer adds one sample about every 100 ms, stamped with the
 * milliseconds since start. Ticks and the control run on the same UI thread once Application.Run
 * starts pumping messages.
 */
namespace Alriza.RealtimeGraph.Example
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Windows;
    using System.Windows.Threading;

    /// <summary>
    /// A window with a live chart of a sine wave, one sample every 100 ms.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            var samples = new BindingList<Sample>();
            var window = new Window
            {
                Title = "Alriza.RealtimeGraph example",
                Width = 800,
                Height = 400,
                Content = new RealtimeGraphControl { SeriesSource = samples, SpanX = 30 }
            };

            var clock = Stopwatch.StartNew();
            var timer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds( 100 ) };
            timer.Tick += ( sender, e ) =>
            {
                var time = (int)clock.ElapsedMilliseconds;
                // The value swings between 10 and 90 with a period of about 6.28 s; at 1571 ms,
                // sin(1.571) is about 1, giving 90.
                samples.Add( new Sample( time, 50 + 40 * Math.Sin( time / 1000.0 ) ) );
            };
            timer.Start();

            // Run blocks until the window closes; the timer's ticks only fire while this
            // dispatcher loop runs.
            new Application().Run( window );
        }
    }
}

/*
 * A WPF control that draws a scrolling time series with Direct2D, set up through dependency
 * properties. Loading the control creates a nested scene and renders it; unloading disposes the
 * scene. When SeriesSource is an IBindingList, its ListChanged events trigger a fresh render. Each
 * render sizes the plot area from the measured width of the MaxY label, then draws the border, the
 * end labels, the horizontal and vertical grid lines and the series. The series is first reduced
 * by RasterizerService to one point per pixel column, then mapped from milliseconds and values to
 * pixels, clipped to the plot area, and drawn as a translucent fill with a line over it.
 */
namespace Alriza.RealtimeGraph
{
    using Direct2D;

    using Microsoft.WindowsAPICodePack.DirectX.Direct2D1;
    using Microsoft.WindowsAPICodePack.DirectX.DirectWrite;

    using System;
    using System.Collections;
    using System.Collections.Concurrent;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Media;

    using WpfColor = System.Windows.Media.Color;
    using Rectangle = Microsoft.WindowsAPICodePack.DirectX.Direct2D1.RectF;
    using DrawingRectangle = System.Drawing.Rectangle;
    using SolidColorBrush = Microsoft.WindowsAPICodePack.DirectX.Direct2D1.SolidColorBrush;

    public class RealtimeGraphControl : Direct2DControl
    {
        /// <summary>
        /// SpanX is in seconds, since the code multiplies it by 1000 before comparing it with item
        /// Time values.
        /// </summary>
        private const double DefaultSpanX = 100;
        private const double DefaultMinY = 0;
        private const double DefaultMaxY = 100;
        private const double DefaultVerticalLinesInterval = 5;
        private const double DefaultHorizontalLinesInterval = 5;
        private const double DefaultAxisWidth = 1;
        private const double DefaultIntermediateLineOpacity = 0.5;
        private const double DefaultSeriesFillOpacity = 0.1;
        private const int DefaultVerticalLabelsStep = 4;

        private static readonly WpfColor DefaultAxisColor = Colors.Blue;
        private static readonly WpfColor DefaultSeriesColor = Colors.BlueViolet;

        /// <summary>
        /// SeriesSource is typed as object. It is drawn only when it is an IList of IGraphItem, and
        /// it is watched for changes only when it is also an IBindingList.
        /// </summary>
        public static readonly DependencyProperty SeriesSourceProperty = DependencyProperty.Register( "SeriesSource", typeof( object ), typeof( RealtimeGraphControl ), new FrameworkPropertyMetadata( null, FrameworkPropertyMetadataOptions.AffectsRender, OnSeriesSourceChanged ) );
        public static readonly DependencyProperty SpanXProperty = DependencyProperty.Register( "SpanX", typeof( double ), typeof( RealtimeGraphControl ), new FrameworkPropertyMetadata( DefaultSpanX, FrameworkPropertyMetadataOptions.AffectsRender ) );
        public static readonly DependencyProperty MinYProperty = DependencyProperty.Register( "MinY", typeof( double ), typeof( RealtimeGraphControl ), new FrameworkPropertyMetadata( DefaultMinY, FrameworkPropertyMetadataOptions.AffectsRender ) );
        public static readonly DependencyProperty MaxYProperty = DependencyProperty.Register( "MaxY", typeof( double ), typeof( RealtimeGraphControl ), new FrameworkPropertyMetadata( DefaultMaxY, FrameworkPropertyMetadataOptions.AffectsRender ) );
        public static readonly DependencyProperty VerticalLinesIntervalProperty = DependencyProperty.Register( "VerticalLinesInterval", typeof( double ), typeof( RealtimeGraphControl ), new FrameworkPropertyMetadata( DefaultVerticalLinesInterval, FrameworkPropertyMetadataOptions.AffectsRender ) );
        public static readonly DependencyProperty HorizontalLinesIntervalProperty = DependencyProperty.Register( "HorizontalLinesInterval", typeof( double ), typeof( RealtimeGraphControl ), new FrameworkPropertyMetadata( DefaultHorizontalLinesInterval, FrameworkPropertyMetadataOptions.AffectsRender ) );
        public static readonly DependencyProperty AxisColorProperty = DependencyProperty.Register( "AxisColor", typeof( WpfColor ), typeof( RealtimeGraphControl ), new FrameworkPropertyMetadata( DefaultAxisColor, FrameworkPropertyMetadataOptions.AffectsRender ) );
        public static readonly DependencyProperty AxisWidthProperty = DependencyProperty.Register( "AxisWidth", typeof( double ), typeof( RealtimeGraphControl ), new FrameworkPropertyMetadata( DefaultAxisWidth, FrameworkPropertyMetadataOptions.AffectsRender ) );
        public static readonly DependencyProperty IntermediateLineOpacityProperty = DependencyProperty.Register( "IntermediateLineOpacity", typeof( double ), typeof( RealtimeGraphControl ), new FrameworkPropertyMetadata( DefaultIntermediateLineOpacity, FrameworkPropertyMetadataOptions.AffectsRender ) );
        public static readonly DependencyProperty SeriesColorProperty = DependencyProperty.Register( "SeriesColor", typeof( WpfColor ), typeof( RealtimeGraphControl ), new FrameworkPropertyMetadata( DefaultSeriesColor, FrameworkPropertyMetadataOptions.AffectsRender ) );
        public static readonly DependencyProperty SeriesFillOpacityProperty = DependencyProperty.Register( "SeriesFillOpacity", typeof( double ), typeof( RealtimeGraphControl ), new FrameworkPropertyMetadata( DefaultSeriesFillOpacity, FrameworkPropertyMetadataOptions.AffectsRender ) );
        public static readonly DependencyProperty VerticalLabelsStepProperty = DependencyProperty.Register( "VerticalLabelsStep", typeof( int ), typeof( RealtimeGraphControl ), new FrameworkPropertyMetadata( DefaultVerticalLabelsStep, FrameworkPropertyMetadataOptions.AffectsRender ) );

        /// <summary>
        /// Every property is assigned as a local value, which in WPF takes precedence over values
        /// set by styles.
        /// </summary>
        public RealtimeGraphControl()
        {
            this.SpanX = DefaultSpanX;
            this.MinY = DefaultMinY;
            this.MaxY = DefaultMaxY;
            this.VerticalLinesInterval = DefaultVerticalLinesInterval;
            this.HorizontalLinesInterval = DefaultHorizontalLinesInterval;
            this.AxisColor = DefaultAxisColor;
            this.AxisWidth = DefaultAxisWidth;
            this.IntermediateLineOpacity = DefaultIntermediateLineOpacity;
            this.SeriesColor = DefaultSeriesColor;
            this.SeriesFillOpacity = DefaultSeriesFillOpacity;
            this.VerticalLabelsStep = DefaultVerticalLabelsStep;

            this.Loaded += this.RealtimeGraph_Loaded;
            this.Unloaded += this.RealtimeGraph_Unloaded;
        }

        /// <summary>
        /// A new scene is built on each Loaded, and Unloaded disposes it and clears Scene. Every
        /// Render call elsewhere checks Scene for null first, because it is null before loading and
        /// after unloading.
        /// </summary>
        private void RealtimeGraph_Loaded( object sender, RoutedEventArgs e )
        {
            this.Scene = new RealtimeGraphScene( this );
            this.Scene.Render();
        }

        private void RealtimeGraph_Unloaded( object sender, RoutedEventArgs e )
        {
            if ( this.Scene != null )
            {
                this.Scene.Dispose();
                this.Scene = null;
            }
        }

        /// <summary>
        /// Holds the Direct2D and DirectWrite resources and does all the drawing, reading its
        /// settings from the owner control on each render.
        /// </summary>
        private sealed class RealtimeGraphScene : Scene
        {
            private readonly RasterizerService rasterizerService;
            private readonly RealtimeGraphControl owner;

            /// <summary>
            /// The brushes take the owner's colours and opacities at the moment OnCreateResources
            /// runs.
            /// </summary>
            private SolidColorBrush axisBrush;
            private SolidColorBrush axisIntermediateBrush;
            private SolidColorBrush seriesBrush;
            private SolidColorBrush seriesFillBrush;

            private Microsoft.WindowsAPICodePack.DirectX.DirectWrite.TextFormat textFormat;
            /// <summary>
            /// Created once in the constructor and disposed in Dispose, so it outlives the brushes
            /// and the text format.
            /// </summary>
            private Microsoft.WindowsAPICodePack.DirectX.DirectWrite.DWriteFactory writeFactory;

            public RealtimeGraphScene( RealtimeGraphControl owner ) : this( new RasterizerService(), owner )
            {
            }

            public RealtimeGraphScene( RasterizerService rasterizerService, RealtimeGraphControl owner )
            {
                this.rasterizerService = rasterizerService;
                this.owner = owner;

                this.writeFactory = DWriteFactory.CreateFactory();
            }

            protected override void OnCreateResources()
            {
                this.axisBrush = this.RenderTarget.CreateSolidColorBrush( new ColorF( owner.AxisColor.ScR, owner.AxisColor.ScG, owner.AxisColor.ScB, owner.AxisColor.ScA ) );
                // The alpha comes from IntermediateLineOpacity and replaces AxisColor's own alpha;
                // it is not multiplied with it. The fill brush below works the same way with
                // SeriesFillOpacity.
                this.axisIntermediateBrush = this.RenderTarget.CreateSolidColorBrush( new ColorF( owner.AxisColor.ScR, owner.AxisColor.ScG, owner.AxisColor.ScB, (float)owner.IntermediateLineOpacity ) );
                this.seriesBrush = this.RenderTarget.CreateSolidColorBrush( new ColorF( owner.SeriesColor.ScR, owner.SeriesColor.ScG, owner.SeriesColor.ScB, owner.SeriesColor.ScA ) );
                this.seriesFillBrush = this.RenderTarget.CreateSolidColorBrush( new ColorF( owner.SeriesColor.ScR, owner.SeriesColor.ScG, owner.SeriesColor.ScB, (float)owner.SeriesFillOpacity ) );

                this.textFormat = writeFactory.CreateTextFormat( "Arial", 12 );

                base.OnCreateResources();
            }

            /// <summary>
            /// Releases everything OnCreateResources made and clears each field, so calling it
            /// twice disposes nothing twice.
            /// </summary>
            protected override void OnFreeResources()
            {
                if ( this.axisBrush != null )
                {
                    this.axisBrush.Dispose();
                    this.axisBrush = null;
                }
                if ( this.axisIntermediateBrush != null )
                {
                    this.axisIntermediateBrush.Dispose();
                    this.axisIntermediateBrush = null;
                }
                if ( this.seriesBrush != null )
                {
                    this.seriesBrush.Dispose();
                    this.seriesBrush = null;
                }
                if ( this.seriesFillBrush != null )
                {
                    this.seriesFillBrush.Dispose();
                    this.seriesFillBrush = null;
                }
                if ( this.textFormat != null )
                {
                    this.textFormat.Dispose();
                    this.textFormat = null;
                }

                base.OnFreeResources();
            }

            protected override void OnRender()
            {
                var minYValue = (float)owner.MinY;
                var maxYValue = (float)owner.MaxY;

                Rectangle graphArea;
                // Measures the MaxY label text, whose width becomes the left margin for the
                // labels.
                using ( var label = writeFactory.CreateTextLayout( maxYValue.ToString(), this.textFormat, 100, 10 ) ) // we don't have access to size until rendering time
                {
                    var fullSize = this.RenderTarget.Size;
                    var marginBottom = label.Metrics.Height / 2;
                    // RectF takes left, top, right and bottom. Half a label height at the top and
                    // bottom lets the MaxY and MinY labels centre on the border lines. Example: a
                    // 30 by 14 label on a 400 by 200 target gives an area from x 32 to 399 and
                    // from y 7 to 193.
                    graphArea = new Rectangle( label.Metrics.Width + 2, marginBottom, fullSize.Width - 1, fullSize.Height - marginBottom );
                }

                var verticalSpan = maxYValue - minYValue;
                var horizontalSpan = (float)owner.SpanX;

                // Returns before BeginDraw, so nothing is cleared or drawn when the target is too
                // small or the ranges are empty or inverted.
                if ( graphArea.Height <= 0 || graphArea.Width <= 0 || verticalSpan <= 0 || horizontalSpan <= 0 )
                {
                    return;
                }

                // verticalRatio is pixels per Y unit and horizontalRatio is pixels per second.
                // Example: a 186 px height with MinY 0 and MaxY 100 gives 1.86.
                var verticalRatio = graphArea.Height / verticalSpan;
                var horizontalRatio = graphArea.Width / horizontalSpan;

                this.RenderTarget.BeginDraw();
                this.RenderTarget.Clear();

                // Draw order sets the stacking: the border, labels and grid lines go first, and
                // the series is drawn over them.
                this.RenderTarget.DrawRectangle( graphArea, this.axisBrush, (float)owner.AxisWidth ); // axis

                this.DrawAxisLabels( graphArea, minYValue, maxYValue );

                this.DrawHorizontalLines( graphArea, verticalSpan, verticalRatio );
                this.DrawVerticalLines( graphArea, horizontalSpan, horizontalRatio );

                this.DrawSeries( graphArea, horizontalRatio, verticalRatio, horizontalSpan, minYValue, maxYValue );

                this.RenderTarget.EndDraw();
            }

            private IBindingList SeriesItems
            {
                get
                {
                    // Null when SeriesSource is not an IBindingList.
                    return owner.SeriesSource as IBindingList;
                }
            }

            void DrawSeries( Rectangle graphArea, float horizontalRatio, float verticalRatio, float spanX, float minY, float maxY )
            {
                var list = owner.SeriesSource as IList;

                // This check also keeps the null that GetRasterPoints returns for fewer than two
                // items from reaching ToArray.
                if ( list == null || list.Count <= 1 )
                {
                    return;
                }

                var points = rasterizerService.GetRasterPoints( list, spanX, graphArea.Width ).ToArray();

                if (points.Length <= 1)
                {
                    return;
                }

                var r = Partitioner.Create( 0, points.Length );

                // The rasterized points start at this item's Time, so the newest point maps
                // exactly to graphArea.Right and older points fall to its left.
                var last = (IGraphItem)list[list.Count - 1];

                // Each range of indexes is written by one worker only. Point2F is a struct, and
                // indexing the array changes the stored element in place.
                Parallel.ForEach( r, t =>
                {
                    for ( var j = t.Item1; j < t.Item2; j++ )
                    {
                        points[j].X = graphArea.Right + ( points[j].X - last.Time ) * horizontalRatio / 1000; // x value
                        // Screen Y grows downward, so values are measured up from the bottom edge.
                        // Values above MaxY land above the top edge and are cut off by the clip in
                        // RenderSeries.
                        points[j].Y = graphArea.Bottom - ( points[j].Y - minY ) * verticalRatio; // y value
                    }
                } );

                RenderSeries( graphArea, points );
            }

            private void DrawAxisLabels( Rectangle graphArea, float minY, float maxY )
            {
                // MaxY goes on the top edge and MinY on the bottom edge, both in the full-opacity
                // axis brush.
                DrawVerticalAxisLabel( graphArea.Top, maxY.ToString(), graphArea.Left, this.axisBrush );
                DrawVerticalAxisLabel( graphArea.Bottom, minY.ToString(), graphArea.Left, this.axisBrush );
            }

            private void DrawVerticalAxisLabel( float height, string text, float maxWidth, SolidColorBrush brush )
            {
                using ( var label = writeFactory.CreateTextLayout( text, this.textFormat, maxWidth, 20 ) )
                {
                    // Right-aligns the text one pixel short of maxWidth, which is the plot area's
                    // left edge, and centres it vertically on height.
                    var left = maxWidth - label.Metrics.Width - 1;
                    var top = height - label.Metrics.Height / 2;
                    var verticalLabelBounds = new Rectangle( left, top, maxWidth, top + label.Metrics.Height / 2 );
                    
                    this.RenderTarget.DrawText( text, this.textFormat, verticalLabelBounds, brush );
                }
            }

            void RenderSeries( Rectangle graphArea, Point2F[] points )
            {
                // Keep series in graph borders
                this.RenderTarget.PushAxisAlignedClip( graphArea, AntiAliasMode.PerPrimitive );

                // The fill is drawn first so the line stays fully visible on top of it.
                this.RenderSeriesLineFill( graphArea, points );
                this.RenderSeriesLine( points );

                this.RenderTarget.PopAxisAlignedClip();
            }

            void RenderSeriesLine( Point2F[] points )
            {
                using ( var p = factory.CreatePathGeometry() )
                {
                    using ( var sink = p.Open() )
                    {
                        // The points run from the newest at the right to the oldest at the left,
                        // and the figure is left open so no closing stroke is drawn back.
                        sink.BeginFigure( points[0], FigureBegin.Hollow );
                        sink.AddLines( points.Skip( 1 ).ToArray() );
                        sink.EndFigure( FigureEnd.Open );
                        sink.Close();
                    }

                    // The series stroke uses the same width as the border.
                    this.RenderTarget.DrawGeometry( p, this.seriesBrush, (float)owner.AxisWidth );
                }
            }

            void RenderSeriesLineFill( Rectangle graphArea, Point2F[] points )
            {
                using ( var p = factory.CreatePathGeometry() )
                {
                    using ( var sink = p.Open() )
                    {
                        // Outlines the area under the curve: the series from right to left, down
                        // to the bottom at the oldest point's X, along the bottom to the right
                        // edge, and back up to the first point. That first point already sits on
                        // the right edge, so the figure closes.
                        sink.BeginFigure( points[0], FigureBegin.Filled );
                        sink.AddLines( points.Skip( 1 ).ToArray() );

                        sink.AddLine( new Point2F( points[points.Length - 1].X, graphArea.Bottom ) );
                        sink.AddLine( new Point2F( graphArea.Right, graphArea.Bottom ) );
                        sink.AddLine( new Point2F( graphArea.Right, points[0].Y ) );

                        sink.EndFigure( FigureEnd.Closed );
                        sink.Close();
                    }

                    this.RenderTarget.FillGeometry( p, this.seriesFillBrush );
                }
            }

            private IGraphItem GetLastItem()
            {
                var list = owner.SeriesSource as IList;

                // Null when SeriesSource is not an IList or is empty.
                return list != null && list.Count > 0 ? (IGraphItem)list[list.Count - 1] : null;
            }

            private void DrawVerticalLines( Rectangle graphArea, float horizontalSpan, float horizontalRatio )
            {
                var verticalLinesInterval = (float)owner.VerticalLinesInterval;
                // Pixel distance between vertical grid lines. Example: 3.67 px per second with an
                // interval of 5 s gives 18.35 px.
                var verticalLineSpan = horizontalRatio * verticalLinesInterval;

                float currentX;

                var last = GetLastItem();
                if ( last != null )
                {
                    // Grid lines are anchored to multiples of the interval in time, so they scroll
                    // with the data. A last Time of 12500 ms with interval 5 gives 12.5 % 5 = 2.5,
                    // so the first line sits 2.5 s left of the right edge.
                    currentX = last.Time / 1000f % verticalLinesInterval;
                }
                else
                {
                    // With no data, the first line sits on the right edge.
                    currentX = 0;
                }

                var currentLine = graphArea.Right - currentX * horizontalRatio;

                // Works inward from the right edge and stops at the left edge.
                while ( currentLine > graphArea.Left )
                {
                    this.RenderTarget.DrawLine( new Point2F( currentLine, graphArea.Top ), new Point2F( currentLine, graphArea.Bottom ), this.axisIntermediateBrush, (float)( owner.AxisWidth / 2 ) );
                    currentLine -= verticalLineSpan;
                }
            }

            private void DrawHorizontalLines( Rectangle graphArea, float verticalSpan, float verticalRatio )
            {
                var horizontalLines = (int)( verticalSpan / owner.HorizontalLinesInterval );

                for ( int j = 0; j < horizontalLines; j++ )
                {
                    var lineHeight = graphArea.Bottom - verticalRatio * j * (float)owner.HorizontalLinesInterval;
                    this.RenderTarget.DrawLine( new Point2F( graphArea.Left, lineHeight ), new Point2F( graphArea.Right, lineHeight ), this.axisIntermediateBrush, (float)( owner.AxisWidth / 2 ) );

                    if ( j > 0 && j < horizontalLines && j % owner.VerticalLabelsStep == 0 )
                    {
                        var yAsDouble = j * owner.HorizontalLinesInterval + owner.MinY;
                        this.DrawVerticalAxisLabel( lineHeight, yAsDouble.ToString(), graphArea.Left, this.axisIntermediateBrush );
                    }
                }
            }

            protected override void Dispose( bool disposing )
            {
                if ( disposing )
                {
                    // The DirectWrite factory is released only on explicit disposal, before the
                    // base class cleans up.
                    this.writeFactory.Dispose();
                }

                base.Dispose( disposing );
            }
        }

        public object SeriesSource
        {
            get { return GetValue( SeriesSourceProperty ); }
            set { SetValue( SeriesSourceProperty, value ); }
        }

        /// <summary>
        /// Forwards the static property callback to the virtual instance method so derived controls
        /// can override it.
        /// </summary>
        private static void OnSeriesSourceChanged( DependencyObject obj, DependencyPropertyChangedEventArgs args )
        {
            var graph = obj as RealtimeGraphControl;

            if ( graph != null )
            {
                graph.OnSeriesSourceChanged( args.OldValue, args.NewValue );
            }
        }

        /// <summary>
        /// Moves the ListChanged handler from the old source to the new one, so only the current
        /// source triggers renders. A source that is only an IList is still drawn, but its changes
        /// do not trigger a render from here.
        /// </summary>
        protected virtual void OnSeriesSourceChanged( object oldValue, object newValue )
        {
            var oldSource = oldValue as IBindingList;
            var newSource = newValue as IBindingList;

            if ( oldSource != null )
            {
                oldSource.ListChanged -= this.sourceSeriesItems_ListChanged;
            }

            if ( newSource != null )
            {
                newSource.ListChanged += this.sourceSeriesItems_ListChanged;
            }

            // Redraws at once, since the scene draws only when Render is called.
            if ( this.Scene != null )
            {
                this.Scene.Render();
            }
        }

        /// <summary>
        /// Every change in the bound list, of any kind, redraws the whole graph.
        /// </summary>
        private void sourceSeriesItems_ListChanged( object sender, ListChangedEventArgs e )
        {
            if ( this.Scene != null )
            {
                this.Scene.Render();
            }
        }

        [Description( "Time span that graph is showing [in seconds]" )]
        [Category( "Chart" )]
        public double SpanX
        {
            get { return (double)GetValue( SpanXProperty ); }
            set { SetValue( SpanXProperty, value ); }
        }

        [Description( "Minimum Y value shown" )]
        [Category( "Chart" )]
        public double MinY
        {
            get { return (double)GetValue( MinYProperty ); }
            set { SetValue( MinYProperty, value ); }
        }

        [Description( "Maximum Y value shown" )]
        [Category( "Chart" )]
        public double MaxY
        {
            get { return (double)GetValue( MaxYProperty ); }
            set { SetValue( MaxYProperty, value ); }
        }

        /// <summary>
        /// Measured in seconds, since the grid is anchored on Time divided by 1000.
        /// </summary>
        [Description( "The interval between vertical intermediate lines" )]
        [Category( "Chart" )]
        public double VerticalLinesInterval
        {
            get { return (double)GetValue( VerticalLinesIntervalProperty ); }
            set { SetValue( VerticalLinesIntervalProperty, value ); }
        }

        /// <summary>
        /// Measured in Y units, counted up from MinY.
        /// </summary>
        [Description( "The interval between horizontal intermediate lines" )]
        [Category( "Chart" )]
        public double HorizontalLinesInterval
        {
            get { return (double)GetValue( HorizontalLinesIntervalProperty ); }
            set { SetValue( HorizontalLinesIntervalProperty, value ); }
        }

        [Description( "The color of graph boundaries" )]
        [Category( "Chart" )]
        public WpfColor AxisColor
        {
            get { return (WpfColor)GetValue( AxisColorProperty ); }
            set { SetValue( AxisColorProperty, value ); }
        }

        /// <summary>
        /// Also used as the stroke width of the series line, and half of it as the width of the
        /// grid lines.
        /// </summary>
        [Description( "The width of graph boundaries [in pixels]" )]
        [Category( "Chart" )]
        public double AxisWidth
        {
            get { return (double)GetValue( AxisWidthProperty ); }
            set { SetValue( AxisWidthProperty, value ); }
        }

        [Description( "The opacity of intermediate lines. This is absolute opacity applied to AxisColor" )]
        [Category( "Chart" )]
        public double IntermediateLineOpacity
        {
            get { return (double)GetValue( IntermediateLineOpacityProperty ); }
            set { SetValue( IntermediateLineOpacityProperty, value ); }
        }

        [Description( "The color of series" )]
        [Category( "Chart" )]
        public WpfColor SeriesColor
        {
            get { return (WpfColor)GetValue( SeriesColorProperty ); }
            set { SetValue( SeriesColorProperty, value ); }
        }

        [Description( "The opacity of series fill. This is absolute opacity applied to SeriesColor" )]
        [Category( "Chart" )]
        public double SeriesFillOpacity
        {
            get { return (double)GetValue( SeriesFillOpacityProperty ); }
            set { SetValue( SeriesFillOpacityProperty, value ); }
        }

        /// <summary>
        /// Counts horizontal grid lines, so labels are spaced VerticalLabelsStep times
        /// HorizontalLinesInterval apart in Y.
        /// </summary>
        [Description( "The amount of Y labels to show. Each VerticalLabelsStep-th is drawn" )]
        [Category( "Chart" )]
        public int VerticalLabelsStep
        {
            get { return (int)GetValue( VerticalLabelsStepProperty ); }
            set { SetValue( VerticalLabelsStepProperty, value ); }
        }
    }
}

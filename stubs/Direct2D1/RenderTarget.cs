// Stand-in for the Windows API Code Pack's DirectX wrapper (Direct2D1), which no registry serves
// and this machine cannot run: the value types work, draw calls draw nothing. See the README.
namespace Microsoft.WindowsAPICodePack.DirectX.Direct2D1
{
    using Microsoft.WindowsAPICodePack.DirectX.DirectWrite;

    public class RenderTarget
    {
        public SizeF Size { get; set; }

        public SolidColorBrush CreateSolidColorBrush( ColorF color )
        {
            return new SolidColorBrush();
        }

        public void BeginDraw()
        {
        }

        public void Clear()
        {
        }

        public void DrawRectangle( RectF rect, SolidColorBrush brush, float strokeWidth )
        {
        }

        public void DrawLine( Point2F point0, Point2F point1, SolidColorBrush brush, float strokeWidth )
        {
        }

        public void DrawText( string text, TextFormat textFormat, RectF layoutRect, SolidColorBrush brush )
        {
        }

        public void DrawGeometry( PathGeometry geometry, SolidColorBrush brush, float strokeWidth )
        {
        }

        public void FillGeometry( PathGeometry geometry, SolidColorBrush brush )
        {
        }

        public void PushAxisAlignedClip( RectF clipRect, AntiAliasMode antiAliasMode )
        {
        }

        public void PopAxisAlignedClip()
        {
        }

        public void EndDraw()
        {
        }
    }
}

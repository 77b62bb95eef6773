// Stand-in for the Windows API Code Pack's DirectX wrapper (Direct2D1), which no registry serves
// and this machine cannot run: the value types work, draw calls draw nothing. See the README.
namespace Microsoft.WindowsAPICodePack.DirectX.Direct2D1
{
    public struct RectF
    {
        public RectF( float left, float top, float right, float bottom )
        {
            this.Left = left;
            this.Top = top;
            this.Right = right;
            this.Bottom = bottom;
        }

        public float Left { get; }

        public float Top { get; }

        public float Right { get; }

        public float Bottom { get; }

        public float Width
        {
            get { return this.Right - this.Left; }
        }

        public float Height
        {
            get { return this.Bottom - this.Top; }
        }
    }
}

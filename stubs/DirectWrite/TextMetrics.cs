// Stand-in for the Windows API Code Pack's DirectX wrapper (DirectWrite), which no registry serves
// and this machine cannot run: text is measured by a plain rule, nothing is drawn. See the README.
namespace Microsoft.WindowsAPICodePack.DirectX.DirectWrite
{
    public struct TextMetrics
    {
        public TextMetrics( float width, float height )
        {
            this.Width = width;
            this.Height = height;
        }

        public float Width { get; }

        public float Height { get; }
    }
}

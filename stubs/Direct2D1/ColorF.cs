// Stand-in for the Windows API Code Pack's DirectX wrapper (Direct2D1), which no registry serves
// and this machine cannot run: the value types work, draw calls draw nothing. See the README.
namespace Microsoft.WindowsAPICodePack.DirectX.Direct2D1
{
    public struct ColorF
    {
        public ColorF( float red, float green, float blue, float alpha )
        {
            this.Red = red;
            this.Green = green;
            this.Blue = blue;
            this.Alpha = alpha;
        }

        public float Red { get; }

        public float Green { get; }

        public float Blue { get; }

        public float Alpha { get; }
    }
}

// Stand-in for the Windows API Code Pack's DirectX wrapper (DirectWrite), which no registry serves
// and this machine cannot run: text is measured by a plain rule, nothing is drawn. See the README.
namespace Microsoft.WindowsAPICodePack.DirectX.DirectWrite
{
    using System;

    public class TextFormat : IDisposable
    {
        public TextFormat( float fontSize )
        {
            this.FontSize = fontSize;
        }

        public float FontSize { get; }

        public void Dispose()
        {
        }
    }
}

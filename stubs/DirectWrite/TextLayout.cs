// Stand-in for the Windows API Code Pack's DirectX wrapper (DirectWrite), which no registry serves
// and this machine cannot run: text is measured by a plain rule, nothing is drawn. See the README.
namespace Microsoft.WindowsAPICodePack.DirectX.DirectWrite
{
    using System;

    public class TextLayout : IDisposable
    {
        public TextLayout( string text, TextFormat textFormat )
        {
            // One line, each character half the font size wide and the line as high as the font.
            this.Metrics = new TextMetrics( text.Length * textFormat.FontSize / 2, textFormat.FontSize );
        }

        public TextMetrics Metrics { get; }

        public void Dispose()
        {
        }
    }
}

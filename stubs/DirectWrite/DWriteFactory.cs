// Stand-in for the Windows API Code Pack's DirectX wrapper (DirectWrite), which no registry serves
// and this machine cannot run: text is measured by a plain rule, nothing is drawn. See the README.
namespace Microsoft.WindowsAPICodePack.DirectX.DirectWrite
{
    using System;

    public class DWriteFactory : IDisposable
    {
        public static DWriteFactory CreateFactory()
        {
            return new DWriteFactory();
        }

        public TextFormat CreateTextFormat( string fontFamilyName, float fontSize )
        {
            return new TextFormat( fontSize );
        }

        public TextLayout CreateTextLayout( string text, TextFormat textFormat, float maxWidth, float maxHeight )
        {
            return new TextLayout( text, textFormat );
        }

        public void Dispose()
        {
        }
    }
}

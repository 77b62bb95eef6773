// Stand-in for the Windows API Code Pack's DirectX wrapper (Direct2D1), which no registry serves
// and this machine cannot run: the value types work, draw calls draw nothing. See the README.
namespace Microsoft.WindowsAPICodePack.DirectX.Direct2D1
{
    using System;

    public class SolidColorBrush : IDisposable
    {
        public void Dispose()
        {
        }
    }
}

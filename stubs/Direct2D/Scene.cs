// Stand-in for the small Direct2D-in-WPF host library, which no registry serves: it runs the scene
// against the stand-in render target, which draws nothing. See the README.
namespace Direct2D
{
    using Microsoft.WindowsAPICodePack.DirectX.Direct2D1;

    using System;

    public abstract class Scene : IDisposable
    {
        protected readonly Direct2DFactory factory = new Direct2DFactory();

        // The control whose Scene this is; the render target takes its RenderSize at each render.
        internal Direct2DControl Host;

        protected RenderTarget RenderTarget { get; private set; }

        public void Render()
        {
            if ( this.RenderTarget == null )
            {
                this.RenderTarget = new RenderTarget();
                this.OnCreateResources();
            }

            var size = this.Host != null ? this.Host.RenderSize : new System.Windows.Size();
            this.RenderTarget.Size = new SizeF( (float)size.Width, (float)size.Height );
            this.OnRender();
        }

        protected virtual void OnCreateResources()
        {
        }

        protected virtual void OnFreeResources()
        {
        }

        protected abstract void OnRender();

        public void Dispose()
        {
            this.OnFreeResources();
            this.Dispose( true );
        }

        protected virtual void Dispose( bool disposing )
        {
        }
    }
}

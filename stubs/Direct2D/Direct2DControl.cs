// Stand-in for the small Direct2D-in-WPF host library, which no registry serves: it runs the scene
// against the stand-in render target, which draws nothing. See the README.
namespace Direct2D
{
    using System.Windows;
    using System.Windows.Media;

    public class Direct2DControl : FrameworkElement
    {
        private Scene scene;

        public Scene Scene
        {
            get
            {
                return this.scene;
            }
            set
            {
                this.scene = value;
                if ( value != null )
                {
                    value.Host = this;
                }
            }
        }

        // WPF calls this when the control is loaded, resized, or a property registered with
        // AffectsRender changes.
        protected override void OnRender( DrawingContext drawingContext )
        {
            if ( this.Scene != null )
            {
                this.Scene.Render();
            }
        }
    }
}

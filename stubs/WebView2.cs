// Stand-in for the WebView2 browser control, whose Edge runtime exists only on Windows.
// It renders and fetches nothing: it keeps Source and shows that address as its text.
using System.ComponentModel;

namespace Microsoft.Web.WebView2.WinForms
{
    public class CoreWebView2CreationProperties
    {
    }

    public class WebView2 : Control, ISupportInitialize
    {
        private Uri source;

        public bool AllowExternalDrop { get; set; }

        public CoreWebView2CreationProperties CreationProperties { get; set; }

        public Color DefaultBackgroundColor { get; set; }

        public double ZoomFactor { get; set; }

        public Uri Source
        {
            get => source;
            set
            {
                source = value;
                Text = value?.ToString();
                Invalidate();
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor);
        }
    }
}

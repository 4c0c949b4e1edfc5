// Stand-in for CefSharp's ChromiumWebBrowser; it is not CefSharp: it keeps the address it is
// given and the objects registered for the page, but renders no page and runs no script.
using System.Windows.Forms;

namespace CefSharp.WinForms
{
    public class ChromiumWebBrowser : Control
    {
        public bool ActivateBrowserOnCreation { get; set; }

        public string Address { get; private set; }

        public JavascriptObjectRepository JavascriptObjectRepository { get; } = new JavascriptObjectRepository();

        public BrowserSettings BrowserSettings { get; } = new BrowserSettings();

        public IJsDialogHandler JsDialogHandler { get; set; }

        public IKeyboardHandler KeyboardHandler { get; set; }

        public IContextMenuHandler MenuHandler { get; set; }

        public void Load(string url)
        {
            Address = url;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (KeyboardHandler != null)
            {
                e.Handled = KeyboardHandler.OnKeyEvent(this, e.KeyCode);
            }
        }
    }
}

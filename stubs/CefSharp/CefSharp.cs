// Stand-in for the CefSharp types that PrileNix uses; it is not CefSharp and runs no Chromium.
// Only the members that the program calls are here, in a plain form of this stand-in's own.
using System.Collections.Generic;
using System.Windows.Forms;
using CefSharp.WinForms;

namespace CefSharp
{
    public enum CefState
    {
        Default,
        Enabled,
        Disabled
    }

    public class BindingOptions
    {
        public static BindingOptions DefaultBinder => new BindingOptions();
    }

    public class JavascriptBindingSettings
    {
        public bool LegacyBindingEnabled { get; set; }
    }

    /// <summary>
    /// Keeps each registered object under the name by which the page reaches it.
    /// </summary>
    public class JavascriptObjectRepository
    {
        private readonly Dictionary<string, object> objects = new Dictionary<string, object>();

        public JavascriptBindingSettings Settings { get; } = new JavascriptBindingSettings();

        public IReadOnlyDictionary<string, object> Objects => objects;

        public void Register(string name, object objectToBind, bool isAsync = false, BindingOptions options = null)
        {
            objects[name] = objectToBind;
        }
    }

    public class BrowserSettings
    {
        public CefState FileAccessFromFileUrls { get; set; }

        public CefState UniversalAccessFromFileUrls { get; set; }
    }

    /// <summary>
    /// A page's alert; true when the handler has shown it.
    /// </summary>
    public interface IJsDialogHandler
    {
        bool OnJSDialog(ChromiumWebBrowser browser, string messageText);
    }

    /// <summary>
    /// A key pressed in the browser; true when the handler has handled it.
    /// </summary>
    public interface IKeyboardHandler
    {
        bool OnKeyEvent(ChromiumWebBrowser browser, Keys keyCode);
    }

    /// <summary>
    /// The items of the right-click menu, before it is shown.
    /// </summary>
    public interface IContextMenuHandler
    {
        void OnBeforeContextMenu(ChromiumWebBrowser browser, IList<string> menuItems);
    }
}

using System.Collections.Generic;
using CefSharp;
using CefSharp.WinForms;

namespace PrileNix.ClientForm.Handler
{
    /// <summary>
    /// The page gets no right-click menu.
    /// </summary>
    public class CefMenuHandler : IContextMenuHandler
    {
        public void OnBeforeContextMenu(ChromiumWebBrowser browser, IList<string> menuItems)
        {
            menuItems.Clear();
        }
    }
}

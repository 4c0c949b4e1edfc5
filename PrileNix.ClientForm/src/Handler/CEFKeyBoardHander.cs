/*
 * A keyboard handler that the browser asks about each pressed key; its answer becomes the key
 * event's Handled flag.
 */
using System.Windows.Forms;
using CefSharp;
using CefSharp.WinForms;

namespace PrileNix.ClientForm.Handler
{
    /// <summary>
    /// F5 loads the browser's current address again.
    /// </summary>
    public class CEFKeyBoardHander : IKeyboardHandler
    {
        public bool OnKeyEvent(ChromiumWebBrowser browser, Keys keyCode)
        {
            if (keyCode == Keys.F5)
            {
                browser.Load(browser.Address);
                return true;
            }
            // Any other key stays unhandled.
            return false;
        }
    }
}

using System.Windows.Forms;
using CefSharp;
using CefSharp.WinForms;

namespace PrileNix.ClientForm.Handler
{
    /// <summary>
    /// Shows a page's alert as the program's own message box.
    /// </summary>
    public class JsDialogHandler : IJsDialogHandler
    {
        public bool OnJSDialog(ChromiumWebBrowser browser, string messageText)
        {
            MessageBox.Show(messageText, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return true;
        }
    }
}

/*
 * Hosts a borderless window whose whole content is a CefSharp Chromium browser, which first shows
 * the local create.html page. The constructor wires script bindings and handlers into the browser
 * and keeps the form and browser in static fields. Static Open later uses those fields to drop the
 * top strip, maximize the window and load another URL. Dragging the thin top panel moves the
 * window.
 */
using CefSharp.WinForms;
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using PrileNix.ClientForm.Handler;
using PrileNix.ClientForm.HtmlSharpEvent;
using PrileNix.Model;
using PrileNix.Service;

namespace PrileNix.ClientForm
{
    public class FormMain : Form
    {
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        public const int WM_SYSCOMMAND = 0x0112;
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;
        static ChromiumWebBrowser chromeBrowser;
        public static FormMain window;

        public static string Version;

        /// <summary>
        /// Releasing mouse capture and sending WM_SYSCOMMAND with SC_MOVE + HTCAPTION (0xF012)
        /// makes Windows move the window as if its title bar were dragged, standing in for the
        /// caption this borderless form lacks.
        /// </summary>
        private void Start_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }


        public  FormMain()
        {
            // Must run first, because browser and panel1 stay null until it creates them.
            InitializeComponent();
            CheckForIllegalCrossThreadCalls = false;
            panel1.MouseDown += Start_MouseDown;
            window = this;
            this.MaximizedBounds = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea;
            this.StartPosition = FormStartPosition.CenterScreen;
            // Reads Version.txt next to the executable; if that file is missing, ReadAllText
            // throws and the form is never built.
            Version = System.IO.File.ReadAllText(AppDomain.CurrentDomain.BaseDirectory + "Version.txt").Trim();
            chromeBrowser = browser;

            // With legacy binding on, registering JsObj before the page loads lets create.html
            // call it directly, and isAsync false makes its methods return values synchronously.
            browser.JavascriptObjectRepository.Settings.LegacyBindingEnabled = true;
            browser.JavascriptObjectRepository.Register("JsObj", new JsEvent(browser), isAsync: false, options: CefSharp.BindingOptions.DefaultBinder);

            browser.JsDialogHandler = new JsDialogHandler();
            browser.KeyboardHandler = new CEFKeyBoardHander();

            browser.MenuHandler = new CefMenuHandler();
            // These two settings let pages loaded from file URLs reach other local files.
            browser.BrowserSettings.FileAccessFromFileUrls = CefSharp.CefState.Enabled;
            browser.BrowserSettings.UniversalAccessFromFileUrls = CefSharp.CefState.Enabled;
            chromeBrowser.Load(AppDomain.CurrentDomain.BaseDirectory + "create.html");
        }
        /// <summary>
        /// Needs the constructor to have set window and chromeBrowser first; it removes only the
        /// first Panel found among the form's controls.
        /// </summary>
        public static void Open(string url)
        {
            Panel panelRM = null;
            foreach (var item in window.Controls)
            {
                if (item is Panel)
                {
                    panelRM = (Panel)item;
                    break;
                }
            }
            if (panelRM != null)
            {
                window.Controls.Remove(panelRM);
            }

            window.WindowState = FormWindowState.Maximized;
            chromeBrowser.Dock = DockStyle.Fill;
            chromeBrowser.Load(url);
        }


        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.browser = new CefSharp.WinForms.ChromiumWebBrowser();
            this.panel1 = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // browser
            // 
            this.browser.ActivateBrowserOnCreation = false;
            this.browser.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.browser.Location = new System.Drawing.Point(0, -50);
            this.browser.Name = "browser";
            this.browser.Size = new System.Drawing.Size(1325, 600);
            this.browser.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(140)))), ((int)(((byte)(245)))));
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1325, 10);
            this.panel1.TabIndex = 1;
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1325, 550);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.browser);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormMain";
            this.Text = "Form1";
            this.ResumeLayout(false);

        }

        #endregion

        private CefSharp.WinForms.ChromiumWebBrowser browser;
        private System.Windows.Forms.Panel panel1;
    }
}

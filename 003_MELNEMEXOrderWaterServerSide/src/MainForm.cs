/*
 * Main window: a dock panel fills the centre, the navigation tool window docks on the left at
 * load, a status strip shows shop, operator and call status, and a tray icon shows balloons. Other
 * forms reach it through Portal.gc.MainDialog to open or reactivate documents by caption, refresh
 * every open BaseForm, update the call status and show tray tips. Load reads Portal.gc.CurrentShop
 * and LoginInfo, so both must be set first. Closing shuts the tool window's device and hides the
 * tray icon.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace MELNEMEX.OrderWater.ServerSide
{
    /// <summary>
    /// 主窗口：左边停靠功能导航窗口，中间显示各功能窗口
    /// </summary>
    public class MainForm : Form
    {
        private DockPanel dockPanel;
        private MainToolWindow toolWindow;
        private MenuStrip menuStrip;
        private ToolStripMenuItem menuSystem;
        private ToolStripMenuItem menuSync;
        private ToolStripMenuItem menuExit;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel lblShop;
        private ToolStripStatusLabel lblComingCall;
        private NotifyIcon notifyIcon;

        public MainForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.dockPanel = new DockPanel();
            this.menuStrip = new MenuStrip();
            this.menuSystem = new ToolStripMenuItem("系统(&S)");
            this.menuSync = new ToolStripMenuItem("数据同步(&Y)");
            this.menuExit = new ToolStripMenuItem("退出(&X)");
            this.statusStrip = new StatusStrip();
            this.lblShop = new ToolStripStatusLabel();
            this.lblComingCall = new ToolStripStatusLabel();
            this.notifyIcon = new NotifyIcon();
            this.SuspendLayout();

            this.menuSync.Click += new EventHandler(this.menuSync_Click);
            this.menuExit.Click += new EventHandler(this.menuExit_Click);
            this.menuSystem.DropDownItems.AddRange(new ToolStripItem[] { this.menuSync, new ToolStripSeparator(), this.menuExit });
            this.menuStrip.Items.Add(this.menuSystem);

            this.lblComingCall.Spring = true;
            this.lblComingCall.TextAlign = ContentAlignment.MiddleLeft;
            this.statusStrip.Items.AddRange(new ToolStripItem[] { this.lblShop, this.lblComingCall });

            this.dockPanel.Dock = DockStyle.Fill;
            this.dockPanel.DocumentStyle = DocumentStyle.DockingWindow;
            this.dockPanel.Theme = new PlainTheme();

            this.notifyIcon.Icon = Properties.Resources.App;
            this.notifyIcon.Text = "送水管理系统";
            this.notifyIcon.Visible = true;

            this.Controls.Add(this.dockPanel);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.ClientSize = new Size(1024, 700);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.WindowState = FormWindowState.Maximized;
            this.Text = "送水管理系统";
            this.Load += new EventHandler(this.MainForm_Load);
            this.FormClosing += new FormClosingEventHandler(this.MainForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            this.Text = string.Format("送水管理系统 - {0}", Portal.gc.CurrentShop.ShopName);
            this.lblShop.Text = string.Format("商店: {0}  操作员: {1}", Portal.gc.CurrentShop.ShopName, Portal.gc.LoginInfo.RealName);
            // toolWindow is assigned only here, which is why closing checks it for null.
            this.toolWindow = new MainToolWindow();
            this.toolWindow.Show(this.dockPanel, DockState.DockLeft);
        }

        /// <summary>
        /// 显示标题为 caption 的窗口：已打开则激活，否则新建一个 formType 的窗口并显示
        /// </summary>
        public DockContent ShowContent(string caption, Type formType)
        {
            // Windows are matched by caption alone, so a window of a different type open under the
            // same caption is activated instead; the first match wins.
            foreach (IDockContent content in this.dockPanel.Contents)
            {
                DockContent form = content as DockContent;
                if (form != null && form.Text == caption)
                {
                    form.Activate();
                    return form;
                }
            }
            // formType must derive from DockContent and have a public parameterless constructor,
            // or CreateInstance or the cast throws.
            DockContent newForm = (DockContent)Activator.CreateInstance(formType);
            // Setting Text to caption is what lets later calls find this window.
            newForm.Text = caption;
            newForm.Show(this.dockPanel, DockState.Document);
            return newForm;
        }

        /// <summary>
        /// 在状态栏显示来电设备的状态或来电信息
        /// </summary>
        public void RefreshComingCallStatus(string text)
        {
            this.lblComingCall.Text = text;
        }

        /// <summary>
        /// 刷新所有已打开的功能窗口
        /// </summary>
        public void RefreshRelateWin()
        {
            foreach (IDockContent content in this.dockPanel.Contents)
            {
                BaseForm form = content as BaseForm;
                if (form != null)
                {
                    form.RefreshForm();
                }
            }
        }

        public void ShowBalloon(string title, string text)
        {
            this.notifyIcon.ShowBalloonTip(5000, title, text, ToolTipIcon.Info);
        }

        private void menuSync_Click(object sender, EventArgs e)
        {
            using (FrmSync frm = new FrmSync())
            {
                frm.ShowDialog(this);
            }
        }

        private void menuExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.toolWindow != null)
            {
                this.toolWindow.ClosePhonicDevice();
            }
            // Hiding the icon before exit keeps it from lingering in the tray.
            this.notifyIcon.Visible = false;
        }
    }
}

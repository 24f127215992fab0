using System;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

using MELNEMEX.OrderWater.Commons;
using MELNEMEX.Pager.WinControl;
using log4net;

namespace MELNEMEX.OrderWater.ServerSide
{
    public class BaseForm : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        protected static readonly ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public BaseForm()
        {
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseForm));
            this.SuspendLayout();
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "BaseForm";
            this.ResumeLayout(false);
        }

        protected override void OnLoad(EventArgs e)
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseForm));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.App")));
            this.StartPosition = FormStartPosition.CenterScreen;
            base.OnLoad(e);

        }
        public virtual void RefreshForm()
        {
        }
    }
}

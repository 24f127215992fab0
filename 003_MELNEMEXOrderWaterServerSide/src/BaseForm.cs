/*
 * Gives the server-side windows a common docking-panel base. On load it sets the window icon from
 * this form's resources and centers itself before the base load logic runs. Subclasses get a
 * static helper that places a caption and an input box in fixed-width columns, and a virtual
 * refresh hook that does nothing unless overridden.
 */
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
        /// <summary>
        /// Places a caption and its box in a row of fields of 185 pixels each, the box at top y.
        /// </summary>
        protected static void AddField(Label label, string caption, Control box, int column, int y, int tabIndex)
        {
            label.AutoSize = true;
            // Example: column 2 at y 30 puts the label at (378, 34) and the box at (445, 30). The
            // 4-pixel drop lines the caption text up with the 21-pixel-high box.
            label.Location = new System.Drawing.Point(8 + column * 185, y + 4);
            label.Text = caption;
            box.Location = new System.Drawing.Point(75 + column * 185, y);
            box.Size = new System.Drawing.Size(105, 21);
            box.TabIndex = tabIndex;
        }

        public virtual void RefreshForm()
        {
        }
    }
}

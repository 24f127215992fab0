/*
 * Drives the desktop start through the app's own forms: a login with FrmLogin's shop list and text
 * boxes, then opening screens in MainForm. Both tests work on the static Portal.gc state. The
 * second test sets LoginInfo and CurrentShop itself, so it does not depend on the first having
 * run.
 */
using System.Windows.Forms;
using MELNEMEX.OrderWater.Business;
using MELNEMEX.OrderWater.Contract;
using MELNEMEX.OrderWater.ServerSide;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

namespace MELNEMEX.OrderWater.Tests
{
    /// <summary>
    /// The desktop app's start, through its own forms (run under Xvfb).
    /// </summary>
    public class DesktopStartTests
    {
        [Fact]
        public void Login_WithTheSeededOperator_SetsTheOperatorAndShop_AndWritesALoginRecord()
        {
            // Counted before the login, so the last assertion can check that exactly one login
            // record was added.
            int before = BLLFactory<LoginLog>.Instance.GetRecordCount();
            // The seeded operator's own shop ID, used below to pick the matching entry in the shop
            // list.
            string seededShop = BLLFactory<Admin>.Instance.VeryfyLogin("admin", "admin").Shop_ID;
            using (FrmLogin login = new FrmLogin())
            {
                // Selects the entry whose Value equals that shop ID. If no entry matches, the
                // selection is left as the form set it.
                foreach (CListItem item in login.cmbShop.Items)
                {
                    if (item.Value == seededShop)
                    {
                        login.cmbShop.SelectedItem = item;
                    }
                }
                login.txtLoginName.Text = "admin";
                login.txtPassword.Text = "admin";

                Assert.True(login.Login());
            }

            Assert.Equal("admin", Portal.gc.LoginInfo.LoginName);
            Assert.Equal("总店", Portal.gc.CurrentShop.ShopName);
            Assert.Equal(before + 1, BLLFactory<LoginLog>.Instance.GetRecordCount());
        }

        [Fact]
        public void ShowContent_ReusesTheOpenScreenOfThatCaption_AndOpensAnotherForANewCaption()
        {
            // Sets the login state directly instead of going through FrmLogin, so this test stands
            // on its own.
            Portal.gc.LoginInfo = BLLFactory<Admin>.Instance.VeryfyLogin("admin", "admin");
            Portal.gc.CurrentShop = BLLFactory<Shop>.Instance.FindByID(Portal.gc.LoginInfo.Shop_ID);
            using (MainForm main = new MainForm())
            {
                // Registered in Portal.gc before Show, so code that reaches the main window
                // through the global finds this instance.
                Portal.gc.MainDialog = main;
                main.Show();
                // Processes the messages queued by Show, so the window is fully up before
                // ShowContent runs.
                Application.DoEvents();

                DockContent orders = main.ShowContent("订单管理", typeof(FrmOrder));
                // Same caption and type again: the assertions expect the already open instance
                // back, not a second screen.
                DockContent again = main.ShowContent("订单管理", typeof(FrmOrder));
                // A new caption opens a separate screen whose Text is that caption.
                DockContent youhui = main.ShowContent("水票管理", typeof(FrmTicketHistory));

                Assert.IsType<FrmOrder>(orders);
                Assert.Same(orders, again);
                Assert.NotSame(orders, youhui);
                Assert.Equal("水票管理", youhui.Text);
                main.Close();
            }
        }
    }
}

/*
 * Lets the user pick a shop from the list served by the named data-center endpoint and copy that
 * shop's basic and running data into local tables. The constructor fills the list through
 * InitShopData, which also fills PasswordDict from the same records, and ticking the checkbox
 * rebuilds both. On download, the typed password is DES-encrypted and compared with the stored
 * value for the chosen shop. The code then fetches basic data and then running data and writes
 * each table with InsertOrUpdate, saving a date to the app config when a stage finishes. If the
 * basic stage throws, the handler returns before running data is requested.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MELNEMEX.OrderWater.Commons;
using MELNEMEX.OrderWater.Business;
using MELNEMEX.OrderWater.Contract;

namespace MELNEMEX.OrderWater.ServerSide
{
    public partial class FrmSyncShop : MELNEMEX.OrderWater.ServerSide.BaseForm
    {
        /// <summary>
        /// Each key gets the current date as yyyy-MM-dd, written only after every present table of
        /// its stage was saved. This form writes these values and never reads them.
        /// </summary>
        const string Basic_Down_Date = "BasicDownDate";// 商店的基础数据下载日期
        const string Run_Down_Date = "RunDownDate"; //商店的运行数据下载日期

        /// <summary>
        /// One settings instance, shared by both download stages for their date stamps.
        /// </summary>
        private AppConfig config = new AppConfig();

        /// <summary>
        /// 商店密码本，用于验证当前输入的密码是否正确
        /// Key：商店ID，Value：商店密码
        /// </summary>
        private Dictionary<string, string> PasswordDict = new Dictionary<string, string>();

        public FrmSyncShop()
        {
            // Must run before InitShopData, because that method clears and fills lbxShop and
            // lblTips, which are created here. The first listing excludes shops already stored
            // locally.
            InitializeComponent();
            InitShopData(false);
        }

        /// <summary>
        /// 检查商店是否存在
        /// </summary>
        /// <param name="shopInfo"></param>
        /// <returns></returns>
        private bool CheckExist(List<ShopInfo> list, ShopInfo shopInfo)
        {
            // A linear scan that matches on ID only and ignores every other field. An empty list
            // gives false, and a null list throws. It is called once per server shop, so the
            // filter costs server count times local count comparisons.
            bool result = false;

            foreach (ShopInfo item in list)
            {
                if (shopInfo.ID == item.ID)
                {
                    result = true;
                    break;
                }
            }

            return result;
        }

        //加载商店信息
        private void InitShopData(bool IncludeLocal)
        {
            // Clears the tips and the list before fetching. If the fetch fails, no entries from
            // the previous listing remain.
            lblTips.Text = "";
            lbxShop.Items.Clear();
            List<ShopInfo> shopList = new List<ShopInfo>();
            try
            {
                // The dictionary is replaced on each reload, so btnSelect_Click looks up passwords
                // only among shops from the latest listing.
                PasswordDict = new Dictionary<string, string>();
                DataCenterClient client = new DataCenterClient();
                // The using block disposes this client when listing ends, including when it ends
                // by exception.
                using (DataCenterClient localClient = new DataCenterClient("selfHostEndpoint_http"))
                {
                    shopList = localClient.GetShopInfo();
                    #region 如果不需要列出本地的商店信息，则进行过滤
                    // With IncludeLocal false, server shops whose ID already exists in the local
                    // Shop table are dropped. Example: the server returns IDs A, B and C and the
                    // local table holds B, so the list shows A and C.
                    if (!IncludeLocal)
                    {
                        //列出本机全部的商店
                        List<ShopInfo> localList = BLLFactory<Shop>.Instance.GetAll();
                        List<ShopInfo> newList = new List<ShopInfo>();
                        bool exist;

                        foreach (ShopInfo item in shopList)
                        {
                            exist = CheckExist(localList, item);
                            if (!exist)
                            {
                                newList.Add(item);
                            }
                        }
                        shopList = newList;
                    }
                    #endregion
                    foreach (ShopInfo item in shopList)
                    {
                        // The display text is the shop name. Value carries the ID that
                        // btnSelect_Click uses as the PasswordDict key.
                        this.lbxShop.Items.Add(new CListItem(item.ShopName, item.ID));
                        // If the server returns a duplicate ID, each copy still gets a list entry,
                        // but only the first password is kept. The ContainsKey check stops Add
                        // from throwing on the repeated key.
                        if (!PasswordDict.ContainsKey(item.ID))
                        {
                            PasswordDict.Add(item.ID, item.Password);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure is logged and shown. Entries and passwords added before the error stay
                // in place.
                LogHelper.Error(ex);
                MessageUtil.ShowError(ex.Message);
            }

        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            // The checks run in order: a selection, then the user's confirmation, then the
            // password. Nothing is fetched until all three pass.
            if (lbxShop.SelectedItem == null)
            {
                MessageUtil.ShowTips("请选定商店");
                return;
            }

            if (MessageUtil.ShowYesNoAndWarning("本操作将同步服务器上的商店基础信息到本地，你是否继续？") == DialogResult.No)
            {
                return;
            }

            // The as-cast gives null for an item that is not a CListItem, and then the click does
            // nothing more.
            CListItem item = lbxShop.SelectedItem as CListItem;
            if (item != null)
            {
                string shopId = item.Value;
                // Every ID in lbxShop was added to PasswordDict in the same loop that filled the
                // list.
                string correctCredential = PasswordDict[shopId];
                // The typed text is encrypted and compared by string equality with the stored
                // value, which is never decrypted. On a mismatch, focus returns to the password
                // box.
                if (EncodeHelper.DesEncrypt(txtShopPass.Text) != correctCredential)
                {
                    MessageUtil.ShowTips("商店密码不正确，请重新输入");
                    txtShopPass.Focus();
                    return;
                }

                DataCenterClient client;
                try
                {
                    client = new DataCenterClient();
                    // Both stages share this client. Returning from inside the block still
                    // disposes it.
                    using (DataCenterClient localClient = new DataCenterClient("selfHostEndpoint_http"))
                    {
                        #region 下载基础数据
                        try
                        {
                            lblTips.Text = "";
                            lblTips.Text = "开始下载基础数据...";

                            // The same fixed date literal is passed here and to GetCustomerData.
                            BasicData data = localClient.GetBasicData(shopId, Convert.ToDateTime("1990-01-01"));
                            // A null result skips every write and the date stamp, yet control
                            // still falls through to the running-data stage.
                            if (data != null)
                            {
                                #region 客户基础数据
                                // Each section and each table is written only when non-null, so a
                                // partial payload updates only the tables it carries. Writes go
                                // one table at a time, so an exception midway leaves the earlier
                                // tables already updated.
                                if (data.CustomerBasicData != null)
                                {
                                    lblTips.Text = "正在更新客户基础数据...";
                                    ///客户相关数据
                                    CustomerBasicData customerData = data.CustomerBasicData;
                                    if (customerData.CustomerAlarm != null)
                                    {
                                        BLLFactory<CustomerAlarm>.Instance.InsertOrUpdate(customerData.CustomerAlarm);
                                    }
                                    if (customerData.CustomerArea != null)
                                    {
                                        BLLFactory<CustomerArea>.Instance.InsertOrUpdate(customerData.CustomerArea);
                                    }
                                    if (customerData.CustomerType != null)
                                    {
                                        BLLFactory<CustomerType>.Instance.InsertOrUpdate(customerData.CustomerType);
                                    }
                                }
                                #endregion
                                #region 产品相关数据
                                if (data.ProductData != null)
                                {
                                    lblTips.Text = "正在更新产品相关数据...";
                                    //产品相关数据
                                    ProductData productData = data.ProductData;
                                    if (productData.Manufacture != null)
                                    {
                                        BLLFactory<Manufacture>.Instance.InsertOrUpdate(productData.Manufacture);
                                    }
                                    if (productData.Product != null)
                                    {
                                        BLLFactory<Product>.Instance.InsertOrUpdate(productData.Product);
                                    }
                                    if (productData.ProductType != null)
                                    {
                                        BLLFactory<ProductType>.Instance.InsertOrUpdate(productData.ProductType);
                                    }
                                    if (productData.Youhui != null)
                                    {
                                        BLLFactory<Youhui>.Instance.InsertOrUpdate(productData.Youhui);
                                    }
                                }
                                #endregion
                                #region 系统基础数据
                                if (data.SystemData != null)
                                {
                                    lblTips.Text = "正在更新系统基础数据...";

                                    //系统相关数据
                                    SystemData systemData = data.SystemData;
                                    if (systemData.DeliverMan != null)
                                    {
                                        BLLFactory<DeliverMan>.Instance.InsertOrUpdate(systemData.DeliverMan);
                                    }
                                    if (systemData.LoginLog != null)
                                    {
                                        BLLFactory<LoginLog>.Instance.InsertOrUpdate(systemData.LoginLog);
                                    }
                                    if (systemData.Shop != null)
                                    {
                                        // The payload's Shop is a single ShopInfo, so it is
                                        // wrapped in a one-element list to match this
                                        // InsertOrUpdate call.
                                        BLLFactory<Shop>.Instance.InsertOrUpdate(new List<ShopInfo>() { systemData.Shop });
                                    }
                                    if (systemData.SystemMessage != null)
                                    {
                                        BLLFactory<SystemMessage>.Instance.InsertOrUpdate(systemData.SystemMessage);
                                    }
                                }
                                #endregion
                                // This point is reached only when every present section was
                                // written without throwing.
                                lblTips.Text = "下载基础数据完成";

                                //刷新下载日期
                                config.AppConfigSet(Basic_Down_Date, DateTime.Now.ToString("yyyy-MM-dd"));

                            }

                        }
                        catch (Exception ex)
                        {
                            // Any basic-stage failure ends the handler here, so running data is
                            // neither fetched nor written.
                            LogHelper.Error(ex);
                            MessageUtil.ShowError(ex.Message);
                            // 基础数据没有下载完，运行数据也不再下载
                            return;
                        }
                        #endregion
                        #region 下载运行数据
                        try
                        {
                            lblTips.Text = "开始下载运行数据...";
                            CustomerRunData cData = localClient.GetCustomerData(shopId, Convert.ToDateTime("1990-01-01"));
                            // A null result means nothing is written, no date is saved, no message
                            // is shown and the form stays open.
                            if (cData != null)
                            {
                                lblTips.Text = "正在更新商店的日常运行数据...";
                                //客户相关的数据
                                if (cData.BizIncome != null)
                                {
                                    // In this sequence Order, Storage and TakeOut are written
                                    // before OrderDetail, StorageDetail and TakeOutDetail.
                                    BLLFactory<BizIncome>.Instance.InsertOrUpdate(cData.BizIncome);
                                }
                                if (cData.ComingCall != null)
                                {
                                    BLLFactory<ComingCall>.Instance.InsertOrUpdate(cData.ComingCall);
                                }
                                if (cData.Customer != null)
                                {
                                    BLLFactory<Customer>.Instance.InsertOrUpdate(cData.Customer);
                                }
                                if (cData.CustomerTrade != null)
                                {
                                    BLLFactory<CustomerTrade>.Instance.InsertOrUpdate(cData.CustomerTrade);
                                }
                                if (cData.Maintenace != null)
                                {
                                    BLLFactory<Maintenace>.Instance.InsertOrUpdate(cData.Maintenace);
                                }
                                if (cData.Order != null)
                                {
                                    BLLFactory<Order>.Instance.InsertOrUpdate(cData.Order);
                                }
                                if (cData.OrderDetail != null)
                                {
                                    BLLFactory<OrderDetail>.Instance.InsertOrUpdate(cData.OrderDetail);
                                }
                                if (cData.OtherIncome != null)
                                {
                                    BLLFactory<OtherIncome>.Instance.InsertOrUpdate(cData.OtherIncome);
                                }
                                if (cData.Stock != null)
                                {
                                    BLLFactory<Stock>.Instance.InsertOrUpdate(cData.Stock);
                                }
                                if (cData.Storage != null)
                                {
                                    BLLFactory<Storage>.Instance.InsertOrUpdate(cData.Storage);
                                }
                                if (cData.StorageDetail != null)
                                {
                                    BLLFactory<StorageDetail>.Instance.InsertOrUpdate(cData.StorageDetail);
                                }
                                if (cData.TakeOut != null)
                                {
                                    BLLFactory<TakeOut>.Instance.InsertOrUpdate(cData.TakeOut);
                                }
                                if (cData.TakeOutDetail != null)
                                {
                                    BLLFactory<TakeOutDetail>.Instance.InsertOrUpdate(cData.TakeOutDetail);
                                }
                                if (cData.TicketHistory != null)
                                {
                                    BLLFactory<TicketHistory>.Instance.InsertOrUpdate(cData.TicketHistory);
                                }
                                lblTips.Text = "下载运行数据完成";

                                //刷新下载日期
                                config.AppConfigSet(Run_Down_Date, DateTime.Now.ToString("yyyy-MM-dd"));

                                // The form closes only after the running stage finishes. After any
                                // failure it stays open for another try.
                                MessageUtil.ShowTips("指定商店数据下载完毕，请使用该店进行登陆");
                                this.Close();
                            }
                        }
                        catch (Exception ex)
                        {
                            // A running-stage failure is reported, but the basic data and its
                            // saved date remain as they are.
                            LogHelper.Error(ex);
                            MessageUtil.ShowError(ex.Message);
                        }
                        #endregion
                    }
                }
                catch (Exception ex)
                {
                    // Catches failures while creating the clients, which fall outside the
                    // per-stage handlers.
                    LogHelper.Error(ex);
                    MessageUtil.ShowError(ex.Message);
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void chkListLocal_CheckedChanged(object sender, EventArgs e)
        {
            // Checked means local shops are included. Each toggle rebuilds the whole list and the
            // password dictionary from the server.
            bool IncludeLocal = chkListLocal.Checked;
            InitShopData(IncludeLocal);
        }

        private void FrmSyncShop_Load(object sender, EventArgs e)
        {
            lblTips.Text = "";
        }

    }
}

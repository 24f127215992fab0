/*
 * Two-way sync of the current shop's local data with a remote data center, split into "basic" data
 * (customer settings, products, staff, shop and system records) and "run" data (orders, stock,
 * income, calls and similar). The four date pickers hold a per-category, per-direction cut-off,
 * loaded from app config when the form opens and written back after each category succeeds.
 * Download asks the service for each category from its picker's date and writes every returned
 * collection locally through BLLFactory's InsertOrUpdate. Upload does the reverse: it reads local
 * lists for the shop and date, bundles them, and sends them. Each category has its own try/catch,
 * so one failing does not stop the other.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MELNEMEX.OrderWater.Commons;
using MELNEMEX.OrderWater.Contract;
using MELNEMEX.OrderWater.Business;

namespace MELNEMEX.OrderWater.ServerSide
{
    public partial class FrmSync : Form
    {
        /// <summary>
        /// Shared by every handler: the load handler reads the cut-off dates through it and the
        /// sync handlers write them back.
        /// </summary>
        AppConfig config = new AppConfig();
        /// <summary>
        /// Config key names for the four cut-off dates; the load handler reads each key and only
        /// the matching success path writes it, so a key and its picker always move together.
        /// </summary>
        const string Basic_Down_Date = "BasicDownDate";
        const string Run_Down_Date = "RunDownDate";
        const string Basic_Up_Date = "BasicUpDate";
        const string Run_Up_Date = "RunUpDate";

        public FrmSync()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads a stored cut-off date; if reading or parsing throws, it returns a fixed early
        /// fallback date, so a first run with no usable value syncs from far back.
        /// </summary>
        private DateTime GetSafeDate(string configKey)
        {
            try
            {
                // Values are stored by the sync handlers in yyyy-MM-dd form, so this parse yields
                // midnight of the stored day.
                string dateStr = config.AppConfigGet(configKey);
                return Convert.ToDateTime(dateStr);
            }
            catch
            {
                return Convert.ToDateTime("01/01/1990");
            }
        }


        /// <summary>
        /// Runs once when the form opens; the pickers filled here are the dates the sync handlers
        /// pass to the service and to the local queries.
        /// </summary>
        private void FrmSync_Load(object sender, EventArgs e)
        {
            txtAddress.Text = config.AppConfigGet("SyncAddress");
            dtpBasic.Value = GetSafeDate(Basic_Down_Date);
            dtpRunData.Value = GetSafeDate(Run_Down_Date);
            dtpBasicUp.Value = GetSafeDate(Basic_Up_Date);
            dtpRunDataUp.Value = GetSafeDate(Run_Up_Date);
        }



        /// <summary>
        /// Downloads the checked categories into the local store. The client is built once and
        /// shared by both categories; each category reports progress into txtContent and keeps its
        /// own error handling. A category's cut-off advances only when its service call returned
        /// data and every write succeeded.
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            // With neither box checked, nothing is contacted and the log is left as it was.
            if (!chkBasicDown.Checked && !chkRunDown.Checked)
            {
                MessageUtil.ShowTips("请选择数据下载选项");
                return;
            }
            try
            {
                DataCenterClient dcWorkProxy = new DataCenterClient();
                // The using block disposes the client after both categories have run, including
                // when one of them threw.
                using (DataCenterClient dcWork = new DataCenterClient("selfHostEndpoint_http"))
                {
                    // Each run starts the log afresh; the messages below are appended with +=.
                    txtContent.Clear();
                    if (chkBasicDown.Checked)
                    {
                        try
                        {
                            //下载基础数据
                            txtContent.Text += "开始下载基础数据\r\n";
                            // The shop ID and the picker date go to the service; both are read
                            // inside this try, so a failure here is logged in txtContent and the
                            // run still continues to the run-data category.
                            BasicData data = dcWork.GetBasicData(Portal.gc.CurrentShop.ID, dtpBasic.Value);
                            // A null result skips all writes and also leaves the stored cut-off
                            // unchanged, so the same range is requested again next time.
                            if (data != null)
                            {
                                // Each group and each collection inside it is optional: a null one
                                // is skipped, and nothing in this method deletes local rows.
                                if (data.CustomerBasicData != null)
                                {
                                    txtContent.Text += "正在更新客户基础数据...\r\n";
                                    CustomerBasicData ctmBasicData = data.CustomerBasicData;
                                    //更新或插入客户报警机数据
                                    if (ctmBasicData.CustomerAlarm != null)
                                    {
                                        BLLFactory<CustomerAlarm>.Instance.InsertOrUpdate(ctmBasicData.CustomerAlarm);
                                    }
                                    //更新或插入客户归属地
                                    if (ctmBasicData.CustomerArea != null)
                                    {
                                        BLLFactory<CustomerArea>.Instance.InsertOrUpdate(ctmBasicData.CustomerArea);
                                    }
                                    //更新或插入客户类别
                                    if (ctmBasicData.CustomerType != null)
                                    {
                                        BLLFactory<CustomerType>.Instance.InsertOrUpdate(ctmBasicData.CustomerType);
                                    }
                                }

                                if (data.ProductData != null)
                                {
                                    txtContent.Text += "正在更新产品相关数据...\r\n";
                                    ProductData productData = data.ProductData;
                                    //更新或插入厂家信息
                                    if (productData.Manufacture != null)
                                    {
                                        BLLFactory<Manufacture>.Instance.InsertOrUpdate(productData.Manufacture);
                                    }
                                    //更新或插入产品信息
                                    if (productData.Product != null)
                                    {
                                        BLLFactory<Product>.Instance.InsertOrUpdate(productData.Product);
                                    }
                                    //更新或插入产品类别
                                    if (productData.ProductType != null)
                                    {
                                        BLLFactory<ProductType>.Instance.InsertOrUpdate(productData.ProductType);
                                    }
                                    //更新或插入优惠信息
                                    if (productData.Youhui != null)
                                    {
                                        BLLFactory<Youhui>.Instance.InsertOrUpdate(productData.Youhui);
                                    }
                                }

                                if (data.SystemData != null)
                                {
                                    txtContent.Text += "正在更新系统基础数据...\r\n";
                                    SystemData sysData = data.SystemData;
                                    //更新或插入配送员数据
                                    if (sysData.DeliverMan != null)
                                    {
                                        BLLFactory<DeliverMan>.Instance.InsertOrUpdate(sysData.DeliverMan);
                                    }
                                    //日志
                                    if (sysData.LoginLog != null)
                                    {
                                        BLLFactory<LoginLog>.Instance.InsertOrUpdate(sysData.LoginLog);
                                    }
                                    //更新或插入商店信息
                                    if (sysData.Shop != null)
                                    {
                                        // The service sends a single shop record, but
                                        // InsertOrUpdate takes a collection, so it is wrapped in a
                                        // one-item list.
                                        BLLFactory<Shop>.Instance.InsertOrUpdate(new List<ShopInfo>() { sysData.Shop });
                                    }
                                    //系统信息
                                    if (sysData.SystemMessage != null)
                                    {
                                        BLLFactory<SystemMessage>.Instance.InsertOrUpdate(sysData.SystemMessage);
                                    }
                                }
                                // Reached only if every write above completed; an exception in any
                                // of them jumps to the catch, leaving the cut-off at its old
                                // value.
                                txtContent.Text += "下载基础数据完成\r\n\r\n";
                                // Only the day is stored. Example: a download finishing at 18:30
                                // saves that day, so after the form is reopened the picker shows
                                // midnight and the next download re-requests everything from the
                                // start of that day.
                                config.AppConfigSet(Basic_Down_Date, DateTime.Now.ToString("yyyy-MM-dd"));
                                // Within the same session the picker keeps the full current time,
                                // unlike the day-only value just saved, so a second run before
                                // closing starts from this moment.
                                dtpBasic.Value = DateTime.Now;
                            }
                        }
                        catch (Exception ex)
                        {
                            // The message goes to the on-screen log instead of a dialog, so the
                            // next checked category still runs.
                            txtContent.Text += ex.Message + "\r\n";
                            LogHelper.Error(ex);
                        }
                    }
                    // Runs whether or not the basic-data step above succeeded.
                    if (chkRunDown.Checked)
                    {
                        try
                        {
                            //下载客户运行数据
                            txtContent.Text += "开始下载运行数据\r\n";
                            CustomerRunData sd = dcWork.GetCustomerData(Portal.gc.CurrentShop.ID, dtpRunData.Value);
                            // As with basic data, a null result leaves the cut-off unchanged and
                            // writes nothing.
                            if (sd != null)
                            {
                                txtContent.Text += "正在更新商店的日常运行数据...\r\n";
                                //营业收入
                                if (sd.BizIncome != null)
                                {
                                    // The collections are written one by one in the order shown; a
                                    // failure part way leaves the earlier ones already written and
                                    // the later ones skipped, with the cut-off not advanced.
                                    BLLFactory<BizIncome>.Instance.InsertOrUpdate(sd.BizIncome);
                                }
                                //来电
                                if (sd.ComingCall != null)
                                {
                                    BLLFactory<ComingCall>.Instance.InsertOrUpdate(sd.ComingCall);
                                }
                                //客户
                                if (sd.Customer != null)
                                {
                                    BLLFactory<Customer>.Instance.InsertOrUpdate(sd.Customer);
                                }
                                //客户往来
                                if (sd.CustomerTrade != null)
                                {
                                    BLLFactory<CustomerTrade>.Instance.InsertOrUpdate(sd.CustomerTrade);
                                }
                                if (sd.Maintenace != null)
                                {
                                    BLLFactory<Maintenace>.Instance.InsertOrUpdate(sd.Maintenace);
                                }

                                if (sd.Order != null)
                                {
                                    BLLFactory<Order>.Instance.InsertOrUpdate(sd.Order);
                                }

                                if (sd.OrderDetail != null)
                                {
                                    BLLFactory<OrderDetail>.Instance.InsertOrUpdate(sd.OrderDetail);
                                }

                                if (sd.OtherIncome != null)
                                {
                                    BLLFactory<OtherIncome>.Instance.InsertOrUpdate(sd.OtherIncome);
                                }
                                //库存
                                if (sd.Stock != null)
                                {
                                    BLLFactory<Stock>.Instance.InsertOrUpdate(sd.Stock);
                                }

                                //入库
                                if (sd.Storage != null)
                                {
                                    BLLFactory<Storage>.Instance.InsertOrUpdate(sd.Storage);
                                }

                                if (sd.StorageDetail != null)
                                {
                                    BLLFactory<StorageDetail>.Instance.InsertOrUpdate(sd.StorageDetail);
                                }
                                //出库
                                if (sd.TakeOut != null)
                                {
                                    BLLFactory<TakeOut>.Instance.InsertOrUpdate(sd.TakeOut);
                                }
                                if (sd.TakeOutDetail != null)
                                {
                                    BLLFactory<TakeOutDetail>.Instance.InsertOrUpdate(sd.TakeOutDetail);
                                }
                                //饮水票
                                if (sd.TicketHistory != null)
                                {
                                    BLLFactory<TicketHistory>.Instance.InsertOrUpdate(sd.TicketHistory);
                                }

                                // Both the saved config value and the picker update only after the
                                // last write succeeds.
                                txtContent.Text += "下载运行数据完成\r\n\r\n";
                                config.AppConfigSet(Run_Down_Date, DateTime.Now.ToString("yyyy-MM-dd"));
                                dtpRunData.Value = DateTime.Now;
                            }
                        }
                        catch (Exception ex)
                        {
                            txtContent.Text += ex.Message + "\r\n";
                            LogHelper.Error(ex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Only failures outside the two category blocks reach here, such as building or
                // disposing the client; these are shown in a dialog as well as logged.
                LogHelper.Error(ex);
                MessageUtil.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// Uploads the checked categories from the local store. Unlike download, the upload always
        /// sends a full bundle, filling every collection from a local query, and the cut-off
        /// advances once the service call returns without throwing.
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            // With neither box checked, the handler stops before any client is built.
            if (!chkBasicUp.Checked && !chkRunUp.Checked)
            {
                MessageUtil.ShowTips("请选择数据上传选项");
                return;
            }
            try
            {
                DataCenterClient dcWorkProxy = new DataCenterClient();
                using (DataCenterClient dcWork = new DataCenterClient("selfHostEndpoint_http"))
                {
                    txtContent.Clear();
                    // Read once, before either category; if it throws, neither category runs and
                    // the outer catch shows a dialog rather than a line in the log.
                    string shopId = Portal.gc.CurrentShop.ID;
                    if (chkBasicUp.Checked)
                    {
                        txtContent.Text += "开始上传基础数据\r\n";
                        //上传基础数据
                        try
                        {
                            txtContent.Text += "正在上传基础数据...\r\n";
                            // The same picker date is passed to every basic-data query below, so
                            // all collections in one upload share one cut-off.
                            DateTime date = dtpBasicUp.Value;

                            // Every group is created and filled here, so the service always
                            // receives non-null groups, whatever the individual queries return.
                            BasicData updateData = new BasicData();
                            updateData.CustomerBasicData = new CustomerBasicData();
                            updateData.CustomerBasicData.CustomerAlarm = MELNEMEX.OrderWater.Business.BLLFactory<MELNEMEX.OrderWater.Business.CustomerAlarm>.Instance.GetList(shopId, date);
                            updateData.CustomerBasicData.CustomerArea = MELNEMEX.OrderWater.Business.BLLFactory<MELNEMEX.OrderWater.Business.CustomerArea>.Instance.GetList(shopId, date);
                            updateData.CustomerBasicData.CustomerType = MELNEMEX.OrderWater.Business.BLLFactory<MELNEMEX.OrderWater.Business.CustomerType>.Instance.GetList(shopId, date);

                            updateData.ProductData = new ProductData();
                            updateData.ProductData.Manufacture = MELNEMEX.OrderWater.Business.BLLFactory<MELNEMEX.OrderWater.Business.Manufacture>.Instance.GetList(shopId, date);
                            updateData.ProductData.Product = MELNEMEX.OrderWater.Business.BLLFactory<MELNEMEX.OrderWater.Business.Product>.Instance.GetList(shopId, date);
                            updateData.ProductData.ProductType = MELNEMEX.OrderWater.Business.BLLFactory<MELNEMEX.OrderWater.Business.ProductType>.Instance.GetList(shopId, date);
                            updateData.ProductData.Youhui = MELNEMEX.OrderWater.Business.BLLFactory<MELNEMEX.OrderWater.Business.Youhui>.Instance.GetList(shopId, date);

                            updateData.SystemData = new SystemData();
                            updateData.SystemData.DeliverMan = MELNEMEX.OrderWater.Business.BLLFactory<MELNEMEX.OrderWater.Business.DeliverMan>.Instance.GetList(shopId, date);
                            updateData.SystemData.LoginLog = MELNEMEX.OrderWater.Business.BLLFactory<MELNEMEX.OrderWater.Business.LoginLog>.Instance.GetList(shopId, date);
                            // The shop record is looked up by ID alone, so it is sent on every
                            // basic upload regardless of the picker date.
                            updateData.SystemData.Shop = MELNEMEX.OrderWater.Business.BLLFactory<MELNEMEX.OrderWater.Business.Shop>.Instance.FindByID(shopId);
                            updateData.SystemData.SystemMessage = MELNEMEX.OrderWater.Business.BLLFactory<MELNEMEX.OrderWater.Business.SystemMessage>.Instance.GetList(shopId, date);

                            // If this call throws, the cut-off below is not saved and the same
                            // range is sent again next time.
                            dcWork.UpdateBasicData(shopId, updateData);

                            // Saved as day only, as in the download path, so after a restart the
                            // next upload starts from midnight of this day.
                            config.AppConfigSet(Basic_Up_Date, DateTime.Now.ToString("yyyy-MM-dd"));
                            txtContent.Text += "上传基础数据完成\r\n\r\n";
                            dtpBasicUp.Value = DateTime.Now;
                        }
                        catch (Exception ex)
                        {
                            txtContent.Text += ex.Message + "\r\n";
                            LogHelper.Error(ex);
                        }
                    }
                    // Independent of the basic-data upload above; it runs even if that step
                    // failed.
                    if (chkRunUp.Checked)
                    {
                        txtContent.Text += "开始上传运行数据\r\n";
                        try
                        {
                            txtContent.Text += "正在上传商店的运行数据...\r\n";
                            // One date for all run-data queries, taken from the picker and not
                            // from config, so editing the picker by hand changes what is sent.
                            DateTime updateTime = dtpRunDataUp.Value;
                            CustomerRunData runData = new CustomerRunData();
                            runData.BizIncome = MELNEMEX.OrderWater.Business.BLLFactory<MELNEMEX.OrderWater.Business.BizIncome>.Instance.GetList(shopId, updateTime);
                            runData.ComingCall = MELNEMEX.OrderWater.Business.BLLFactory<MELNEMEX.OrderWater.Business.ComingCall>.Instance.GetList(shopId, updateTime);
                            runData.Customer = MELNEMEX.OrderWater.Business.BLLFactory<MELNEMEX.OrderWater.Business.Customer>.Instance.GetList(shopId, updateTime);
                            runData.CustomerTrade = MELNEMEX.OrderWater.Business.BLLFactory<MELNEMEX.OrderWater.Business.CustomerTrade>.Instance.GetList(shopId, updateTime);

                            runData.Maintenace = MELNEMEX.OrderWater.Business.BLLFactory<MELNEMEX.OrderWater.Business.Maintenace>.Instance.GetList(shopId, updateTime);

                            runData.Order = MELNEMEX.OrderWater.Business.BLLFactory<MELNEMEX.OrderWater.Business.Order>.Instance.GetList(shopId, updateTime);

                            runData.OrderDetail = MELNEMEX.OrderWater.Business.BLLFactory<MELNEMEX.OrderWater.Business.OrderDetail>.Instance.GetList(shopId, updateTime);

                            runData.OtherIncome = MELNEMEX.OrderWater.Business.BLLFactory<MELNEMEX.OrderWater.Business.OtherIncome>.Instance.GetList(shopId, updateTime);

                            runData.Stock = MELNEMEX.OrderWater.Business.BLLFactory<MELNEMEX.OrderWater.Business.Stock>.Instance.GetList(shopId, updateTime);

                            runData.Storage = MELNEMEX.OrderWater.Business.BLLFactory<MELNEMEX.OrderWater.Business.Storage>.Instance.GetList(shopId, updateTime);

                            runData.StorageDetail = MELNEMEX.OrderWater.Business.BLLFactory<MELNEMEX.OrderWater.Business.StorageDetail>.Instance.GetList(shopId, updateTime);

                            runData.TakeOut = MELNEMEX.OrderWater.Business.BLLFactory<MELNEMEX.OrderWater.Business.TakeOut>.Instance.GetList(shopId, updateTime);
                            runData.TakeOutDetail = MELNEMEX.OrderWater.Business.BLLFactory<MELNEMEX.OrderWater.Business.TakeOutDetail>.Instance.GetList(shopId, updateTime);

                            runData.TicketHistory = MELNEMEX.OrderWater.Business.BLLFactory<MELNEMEX.OrderWater.Business.TicketHistory>.Instance.GetList(shopId, updateTime);

                            // All run-data collections travel in this one call; if it fails, none
                            // of the cut-off updates below run.
                            dcWork.UpdateCustomerRunData(shopId, runData);
                            config.AppConfigSet(Run_Up_Date, DateTime.Now.ToString("yyyy-MM-dd"));
                            txtContent.Text += "上传运行数据完成\r\n\r\n";
                            dtpRunDataUp.Value = DateTime.Now;
                        }
                        catch (Exception ex)
                        {
                            // Logged to the on-screen log and the log file; the form stays open
                            // and the client is still disposed by the using block.
                            txtContent.Text += ex.Message + "\r\n";
                            LogHelper.Error(ex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches failures outside both categories, such as reading the current shop or
                // building or disposing the client.
                LogHelper.Error(ex);
                MessageUtil.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// Clears only the on-screen log; stored cut-off dates and picker values stay as they are.
        /// </summary>
        private void btnClearText_Click(object sender, EventArgs e)
        {
            txtContent.Clear();
        }
    }
}

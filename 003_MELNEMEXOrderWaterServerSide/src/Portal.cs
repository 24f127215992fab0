/*
 * Keeps the one GlobalControl shared by the whole program as Portal.gc; its shop, operator,
 * main-window and registration fields are set elsewhere and read by the forms. HasFunction loads
 * the granted-function list from app config on first use and reuses it afterwards.
 * DealWithComingCall looks the caller up among the current shop's customers and logs the call. It
 * then opens an order form for a known customer and refreshes the open windows.
 */
using System;
using System.Drawing;
using MELNEMEX.OrderWater.Business;
using MELNEMEX.OrderWater.Commons;
using MELNEMEX.OrderWater.Contract;
using OrderWater.SecurityTool;

namespace MELNEMEX.OrderWater.ServerSide
{
    /// <summary>
    /// 整个程序共用的对象
    /// </summary>
    public static class Portal
    {
        public static GlobalControl gc = new GlobalControl();
    }

    /// <summary>
    /// 当前登录的操作员和商店、主窗口、权限，以及各窗口共用的操作
    /// </summary>
    public class GlobalControl
    {
        private FunctionStore functions;

        /// <summary>
        /// 当前商店
        /// </summary>
        public ShopInfo CurrentShop;

        /// <summary>
        /// 当前登录的操作员
        /// </summary>
        public AdminInfo LoginInfo;

        /// <summary>
        /// 主窗口
        /// </summary>
        public MainForm MainDialog;

        /// <summary>
        /// 是否已注册；未注册版本的订单数量受限制
        /// </summary>
        public bool bRegisted = false;

        /// <summary>
        /// 当前操作员是否有该功能的权限（权限由安全管理工具授予）
        /// </summary>
        public bool HasFunction(string functionKey)
        {
            if (functions == null)
            {
                // The list is read once from the GrantedFunctions setting and is not reread for
                // the life of this object.
                functions = new FunctionStore(new AppConfig().AppConfigGet("GrantedFunctions"));
            }
            return functions.HasFunction(functionKey);
        }

        /// <summary>
        /// 颜色名称（如 Red）或 #RRGGBB 对应的颜色，无法识别时为 Color.Empty
        /// </summary>
        public Color GetColor(string colorName)
        {
            try
            {
                // Null or empty input skips FromHtml; an unrecognised name makes FromHtml throw,
                // and that is caught below.
                Color color = string.IsNullOrEmpty(colorName) ? Color.Empty : ColorTranslator.FromHtml(colorName);
                // Colours that aren't fully opaque are rejected; for example "Transparent" has
                // alpha 0 and yields Color.Empty.
                return color.A == 255 ? color : Color.Empty;
            }
            catch (Exception)
            {
                return Color.Empty;
            }
        }

        /// <summary>
        /// 在系统托盘显示提示
        /// </summary>
        public void Notify(string title, string text)
        {
            // Calls made before MainDialog is assigned are dropped silently.
            if (MainDialog != null)
            {
                MainDialog.ShowBalloon(title, text);
            }
        }

        /// <summary>
        /// 来电处理：记录来电，来电号码是本店客户时为其新建订单
        /// </summary>
        public void DealWithComingCall(string phoneNumber)
        {
            // CurrentShop must be set; a null customer means the number belongs to none of this
            // shop's customers.
            CustomerInfo customer = BLLFactory<Customer>.Instance.GetByTelephone(CurrentShop.ID, phoneNumber);
            ComingCallInfo call = new ComingCallInfo();
            call.ID = Guid.NewGuid().ToString();
            call.Shop_ID = CurrentShop.ID;
            call.CallNumber = phoneNumber;
            call.LastUpdated = DateTime.Now;
            // Unknown callers are still logged, with only the number filled in.
            if (customer != null)
            {
                call.Customer_ID = customer.ID;
                call.CustomerName = customer.Name;
            }
            BLLFactory<ComingCall>.Instance.Insert(call);
            if (customer != null)
            {
                FrmEditOrder frm = new FrmEditOrder();
                frm.CustomerNumber = customer.Number;
                frm.Show();
            }
            if (MainDialog != null)
            {
                MainDialog.RefreshRelateWin();
            }
        }
    }
}

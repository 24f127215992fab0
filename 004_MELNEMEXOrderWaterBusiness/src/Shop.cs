/*
 * Business object for shops. Login checks and password changes go through the IShop DAL, and
 * InsertOrUpdate merges synced ShopInfo records by ID, keeping the copy with the later
 * LastUpdated.
 */
using System.Collections.Generic;
using MELNEMEX.OrderWater.Contract;
using MELNEMEX.OrderWater.IDAL;
namespace MELNEMEX.OrderWater.Business
{
    /// <summary>
    /// 类 Shop 的摘要说明。
    /// </summary>
    public class Shop : BaseBLL<ShopInfo>
    {
       /// <summary>
       /// 默认构造函数
       /// </summary>
        public Shop()
        {
        }
        
        /// <summary>
        /// 检查用户账户密码
        /// </summary>
        /// <param name="shopID">账户ID(登陆账户)</param>
        /// <param name="password">密码</param>
        /// <returns>验证成功，返回该桶站信息，否则返回NULL</returns>
        public ShopInfo VeryfyLogin(string shopID, string password)
        {
            // The credential comparison happens inside the DAL; this layer adds no checks of its
            // own.
            IShop shop = baseDal as IShop;//强制转行成IShop，否则没有此专有方法
            return shop.VeryfyLogin(shopID,password);
        }
        /// <summary>
        /// 修改用户密码
        /// </summary>
        /// <param name="shopID"></param>
        /// <param name="oldPassword">原密码</param>
        /// <param name="newPassword">修改后的新密码</param>
        /// <returns>成功返回true，否则返回false</returns>
        public bool ModifyPassword(string shopID,string oldPassword,string newPassword)
        {
            IShop shop = baseDal as IShop;//强制转行成IShop，否则没有此专有方法
            // All three values reach the DAL unchanged, and the returned flag is the DAL's answer.
            return shop.ModifyPassword(shopID, oldPassword, newPassword);
        }
        /// <summary>
        /// 重置密码
        /// </summary>
        /// <param name="shopID"></param>
        /// <returns>重置成功返回true，否则返回false</returns>
        public bool ResetPassword(string shopID)
        {
            IShop shop = baseDal as IShop;//强制转行成IShop，否则没有此专有方法
            // Takes only the shop ID; the value the password is reset to is chosen inside the DAL.
            return shop.ResetPassword(shopID);
        }


        public void InsertOrUpdate(List<ShopInfo> infoList)//插入或更新
        {
            // A null or empty list does nothing; otherwise each shop is handled on its own by ID
            // lookup.
            if (infoList != null && infoList.Count > 0)
            {
                foreach (ShopInfo info in infoList)
                {
                    ShopInfo current = baseDal.FindByID(info.ID);
                    if (current != null)
                    {
                        // The stored shop is overwritten only by a strictly newer copy: stored
                        // 12:00 against incoming 12:01 updates it, while 12:00 against 12:00
                        // leaves it as is.
                        if (current.LastUpdated < info.LastUpdated)
                        {
                            baseDal.Update(info, info.ID);
                        }
                    }
                    else
                    {
                        // A shop ID not found locally is inserted as received.
                        baseDal.Insert(info);
                    }
                }
            }
        }
    }
}

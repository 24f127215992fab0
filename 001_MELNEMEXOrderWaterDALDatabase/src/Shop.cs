/*
 * Stores shops in Basic_Shop and handles their login passwords, which are kept in the form
 * produced by EncodeHelper.DesEncrypt. VeryfyLogin encrypts the supplied password and compares it
 * with the stored value. ModifyPassword reuses VeryfyLogin to check the old password before saving
 * the new encrypted one. ResetPassword stores the encrypted empty string.
 */
using System.Collections;
using System.Data;

using Microsoft.Practices.EnterpriseLibrary.Data;
using MELNEMEX.OrderWater.Commons;
using MELNEMEX.OrderWater.Contract;
using MELNEMEX.OrderWater.IDAL;

namespace MELNEMEX.OrderWater.DALDatabase
{
    ///<summary>
    ///供应商
    ///</summary>
    public class Shop : BaseDAL<ShopInfo>, IShop
    {
        #region Instance
        public static Shop Instance
        {
            get { return new Shop(); }
        }
        #endregion

        #region 构造函数
        public Shop()
            : base("Basic_Shop", "ID")
        { }
        #endregion

        #region 扩展删除、新增方法
        #endregion

        #region DataReaderToEntity
        protected override ShopInfo DataReaderToEntity(IDataReader dr)
        {
            ShopInfo model = new ShopInfo();
            SmartDataReader idr = new SmartDataReader(dr);
            model.ID = idr.GetString("ID");
            model.ShopName = idr.GetString("ShopName");
            model.ShopCode = idr.GetString("ShopCode");
            model.Manager = idr.GetString("Manager");
            // Password holds the encrypted form, so any code that sets it must go through
            // EncodeHelper.DesEncrypt or VeryfyLogin will no longer match.
            model.Password = idr.GetString("Password");
            model.Telephone1 = idr.GetString("Telephone1");
            model.Telephone2 = idr.GetString("Telephone2");
            model.Telephone3 = idr.GetString("Telephone3");
            model.Telephone4 = idr.GetString("Telephone4");
            model.Telephone5 = idr.GetString("Telephone5");
            model.Mobile = idr.GetString("Mobile");
            model.Address = idr.GetString("Address");
            model.Email = idr.GetString("Email");
            model.Note = idr.GetString("Note");
            model.LastUpdated = idr.GetDateTime("LastUpdated");
            return model;
        }
        #endregion

        #region GetHashByEntity
        protected override Hashtable GetHashByEntity(ShopInfo model)
        {
            Hashtable htb = new Hashtable();
            htb.Add("ID", model.ID);
            htb.Add("ShopName", model.ShopName);
            htb.Add("ShopCode", model.ShopCode);
            htb.Add("Manager", model.Manager);
            htb.Add("Password", model.Password);
            htb.Add("Telephone1", model.Telephone1);
            htb.Add("Telephone2", model.Telephone2);
            htb.Add("Telephone3", model.Telephone3);
            htb.Add("Telephone4", model.Telephone4);
            htb.Add("Telephone5", model.Telephone5);
            htb.Add("Mobile", model.Mobile);
            htb.Add("Address", model.Address);
            htb.Add("Email", model.Email);
            htb.Add("Note", model.Note);
            htb.Add("LastUpdated", model.LastUpdated);
            return htb;
        }
        #endregion

        #region 扩展
        /// <summary>
        /// Returns the shop only when the ID exists and the encrypted input equals the stored
        /// Password exactly. An unknown ID and a wrong password both give null, so callers cannot
        /// tell them apart.
        /// </summary>
        public ShopInfo VeryfyLogin(string shopID, string password) 
        {
            ShopInfo info = FindByID(shopID);
            if (info != null)
            {
                if (info.Password == EncodeHelper.DesEncrypt(password))
                {
                    return info;
                }
            }
            return null;
            
        }
        public bool ModifyPassword(string shopID, string oldPassword, string newPassword) 
        {
            bool flag = false;
            // Returns false without changing anything when the old password does not verify.
            // Otherwise the result of Update is not checked, and true is returned.
            ShopInfo info = VeryfyLogin(shopID, oldPassword);
            if (info != null)
            {
                info.Password = EncodeHelper.DesEncrypt(newPassword);
                Update(info,info.ID);
                flag = true;
            }
            return flag;
        }
        public bool ResetPassword(string shopID) 
        {
            bool flag = false;
            // After a reset, VeryfyLogin succeeds for this shop when given an empty password,
            // because both sides encrypt the same empty string.
            string password = EncodeHelper.DesEncrypt("");
            // An unknown shop ID leaves everything unchanged and returns false.
            ShopInfo info = FindByID(shopID);
            if (info != null)
            {
                info.Password = password;
                Update(info, info.ID);
                flag = true;
            }
            return flag;
        }
        #endregion
    }
}

/*
 * Stores operator accounts in the Basic_Admin table, keyed by ID. Each row is mapped to AdminInfo
 * column by column and back, and the base class's generic insert, update, find and delete do the
 * rest. Login, password change and password reset all start from FindByLoginName, which reads
 * every row with a given login name in SortField order. Passwords are only compared and stored in
 * the form returned by EncodeHelper.DesEncrypt, so VeryfyLogin, ModifyPassword and ResetPassword
 * must all encrypt the same way. ModifyPassword relies on VeryfyLogin to check the old password
 * before it writes the new one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;
using MELNEMEX.OrderWater.Commons;
using MELNEMEX.OrderWater.Contract;
using MELNEMEX.OrderWater.IDAL;

namespace MELNEMEX.OrderWater.DALDatabase
{
    ///<summary>
    ///操作员
    ///</summary>
    public class Admin : BaseDAL<AdminInfo>, IAdmin
    {
        #region Instance
        /// <summary>
        /// Each access builds a new Admin, so a SortField or IsDescending set on one instance does
        /// not carry over to the next use of Instance.
        /// </summary>
        public static Admin Instance
        {
            get { return new Admin(); }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// ID is the primary key. Since no SortField is set, ID is also the sort column, in
        /// descending order by default.
        /// </summary>
        public Admin()
            : base("Basic_Admin", "ID")
        { }
        #endregion

        #region 扩展删除、新增方法
        #endregion

        #region DataReaderToEntity
        /// <summary>
        /// Values are read by column name through SmartDataReader, so every name here must match a
        /// Basic_Admin column. Password receives the stored encrypted text, not the plain password.
        /// </summary>
        protected override AdminInfo DataReaderToEntity(IDataReader dr)
        {
            AdminInfo model = new AdminInfo();
            SmartDataReader idr = new SmartDataReader(dr);
            model.ID = idr.GetString("ID");
            model.LoginName = idr.GetString("LoginName");
            model.Password = idr.GetString("Password");
            model.ShopName = idr.GetString("ShopName");
            model.Shop_ID = idr.GetString("Shop_ID");
            model.RealName = idr.GetString("RealName");
            model.BirthDay = idr.GetDateTime("BirthDay");
            model.Telephone1 = idr.GetString("Telephone1");
            model.Telephone2 = idr.GetString("Telephone2");
            model.Mobile = idr.GetString("Mobile");
            model.Address = idr.GetString("Address");
            model.Email = idr.GetString("Email");
            model.PwdQuestion = idr.GetString("PwdQuestion");
            model.PwdAnswer = idr.GetString("PwdAnswer");
            model.Note = idr.GetString("Note");
            model.LastUpdated = idr.GetDateTime("LastUpdated");
            return model;
        }
        #endregion

        #region GetHashByEntity
        /// <summary>
        /// The keys are column names and become both the column list and the parameter names in
        /// BaseDAL. ID is included, so Insert writes it, while Update skips it as the key.
        /// </summary>
        protected override Hashtable GetHashByEntity(AdminInfo model)
        {
            Hashtable htb = new Hashtable();
            htb.Add("ID", model.ID);
            htb.Add("LoginName", model.LoginName);
            htb.Add("Password", model.Password);
            htb.Add("ShopName", model.ShopName);
            htb.Add("Shop_ID", model.Shop_ID);
            htb.Add("RealName", model.RealName);
            htb.Add("BirthDay", model.BirthDay);
            htb.Add("Telephone1", model.Telephone1);
            htb.Add("Telephone2", model.Telephone2);
            htb.Add("Mobile", model.Mobile);
            htb.Add("Address", model.Address);
            htb.Add("Email", model.Email);
            htb.Add("PwdQuestion", model.PwdQuestion);
            htb.Add("PwdAnswer", model.PwdAnswer);
            htb.Add("Note", model.Note);
            htb.Add("LastUpdated", model.LastUpdated);
            return htb;
        }
        #endregion

        #region 扩展
        /// <summary>
        /// 按登录名查找操作员
        /// </summary>
        private List<AdminInfo> FindByLoginName(string loginName)
        {
            List<AdminInfo> list = new List<AdminInfo>();
            // Ordering follows the base class's SortField and IsDescending. With the defaults,
            // rows sharing a login name come back in descending ID order.
            string sql = string.Format("Select * From {0} Where LoginName = @LoginName Order by {1} {2}", tableName, SortField,
                     (IsDescending ? "DESC" : "ASC"));
            Database db = DatabaseFactory.CreateDatabase();
            DbCommand dbCommand = db.GetSqlStringCommand(sql);
            // The login name travels as a parameter rather than as part of the SQL text.
            db.AddInParameter(dbCommand, "@LoginName", DbType.String, loginName);
            using (IDataReader dr = db.ExecuteReader(dbCommand))
            {
                while (dr.Read())
                {
                    list.Add(DataReaderToEntity(dr));
                }
            }
            return list;
        }
        /// <summary>
        /// Encrypts the supplied password and returns the first row whose stored Password equals
        /// the result, or null when no row matches. The match only works if DesEncrypt gives the
        /// same output for the same input.
        /// </summary>
        public AdminInfo VeryfyLogin(string loginID, string password) 
        {
            string encrypted = EncodeHelper.DesEncrypt(password);
            foreach (AdminInfo info in FindByLoginName(loginID))
            {
                if (info.Password == encrypted)
                {
                    return info;
                }
            }
            return null;
        }
        public bool ModifyPassword(string loginID, string oldPassword, string newPassword) 
        {
            bool flag = false;
            // The old password must verify first. If it does not, nothing is written and false is
            // returned.
            AdminInfo info = VeryfyLogin(loginID, oldPassword);
            if (info != null)
            {
                info.Password = EncodeHelper.DesEncrypt(newPassword);
                // Update rewrites every non-key column from the values just read, so only Password
                // changes in the row.
                Update(info, info.ID);
                flag = true;
            }
            return flag;
        }
        public bool ResetPassword(string loginID) 
        {
            bool flag = false;
            // The reset stores the encrypted form of an empty string, so afterwards VeryfyLogin
            // succeeds with an empty password.
            string password = EncodeHelper.DesEncrypt("");
            List<AdminInfo> list = FindByLoginName(loginID);
            if (list.Count > 0)
            {
                // When several rows share the login name, only the first in sort order is reset.
                AdminInfo info = list[0];
                info.Password = password;
                Update(info, info.ID);
                flag = true;
            }
            return flag;
        }
        #endregion
    }
}

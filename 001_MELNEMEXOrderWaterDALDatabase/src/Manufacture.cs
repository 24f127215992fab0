/*
 * Maps rows of the Basic_Manufacture table to ManufactureInfo objects and back. Each row holds a
 * name, an address, two phone numbers, and a contact person with a mobile number and an email.
 * DataReaderToEntity and GetHashByEntity are the two halves of that mapping and share the same ten
 * column names.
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
    ///生产厂家
    ///</summary>
    public class Manufacture : BaseDAL<ManufactureInfo>, IManufacture
    {
        #region Instance
        public static Manufacture Instance
        {
            get { return new Manufacture(); }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// Unlike LoginLog and Maintenace, this constructor sets no SortField, so lists keep
        /// whatever sort the base class uses.
        /// </summary>
        public Manufacture()
            : base("Basic_Manufacture", "ID")
        { }
        #endregion

        #region 扩展删除、新增方法
        #endregion

        #region DataReaderToEntity
        protected override ManufactureInfo DataReaderToEntity(IDataReader dr)
        {
            ManufactureInfo model = new ManufactureInfo();
            // Each value is looked up by column name. Only LastUpdated is read as a date; every
            // other field is read as a string.
            SmartDataReader idr = new SmartDataReader(dr);
            model.ID = idr.GetString("ID");
            model.Name = idr.GetString("Name");
            model.Address = idr.GetString("Address");
            model.Telephone1 = idr.GetString("Telephone1");
            model.Telephone2 = idr.GetString("Telephone2");
            model.ContactUser = idr.GetString("ContactUser");
            model.ContactMobile = idr.GetString("ContactMobile");
            model.Email = idr.GetString("Email");
            model.Note = idr.GetString("Note");
            model.LastUpdated = idr.GetDateTime("LastUpdated");
            return model;
        }
        #endregion

        #region GetHashByEntity
        protected override Hashtable GetHashByEntity(ManufactureInfo model)
        {
            // Hashtable.Add throws on a repeated key, so each column may appear only once,
            // matching the names read above.
            Hashtable htb = new Hashtable();
            htb.Add("ID", model.ID);
            htb.Add("Name", model.Name);
            htb.Add("Address", model.Address);
            htb.Add("Telephone1", model.Telephone1);
            htb.Add("Telephone2", model.Telephone2);
            htb.Add("ContactUser", model.ContactUser);
            htb.Add("ContactMobile", model.ContactMobile);
            htb.Add("Email", model.Email);
            htb.Add("Note", model.Note);
            htb.Add("LastUpdated", model.LastUpdated);
            return htb;
        }
        #endregion

        #region 扩展

        #endregion
    }
}

/*
 * Maps Basic_DeliverMan rows to DeliverManInfo and back, leaving insert, update, find and delete
 * to BaseDAL. Each record carries a Shop_ID and a DisplayColor kept as text.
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
    ///送货人员基本档案
    ///</summary>
    public class DeliverMan : BaseDAL<DeliverManInfo>, IDeliverMan
    {
        #region Instance
        /// <summary>
        /// Each access builds a new instance, so sort settings changed on one do not carry over to
        /// the next.
        /// </summary>
        public static DeliverMan Instance
        {
            get { return new DeliverMan(); }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// ID is the key and, with no SortField set, also the sort column, descending by default.
        /// </summary>
        public DeliverMan()
            : base("Basic_DeliverMan", "ID")
        { }
        #endregion

        #region 扩展删除、新增方法
        #endregion

        #region DataReaderToEntity
        /// <summary>
        /// Reads by column name, so each name must match a Basic_DeliverMan column. BirthDay goes
        /// through GetDateTime and DisplayColor through GetString.
        /// </summary>
        protected override DeliverManInfo DataReaderToEntity(IDataReader dr)
        {
            DeliverManInfo model = new DeliverManInfo();
            SmartDataReader idr = new SmartDataReader(dr);
            model.ID = idr.GetString("ID");
            model.Name = idr.GetString("Name");
            model.Sex = idr.GetString("Sex");
            model.BirthDay = idr.GetDateTime("BirthDay");
            model.Telephone1 = idr.GetString("Telephone1");
            model.Telephone2 = idr.GetString("Telephone2");
            model.Mobile = idr.GetString("Mobile");
            model.Address = idr.GetString("Address");
            model.Email = idr.GetString("Email");
            model.DisplayColor = idr.GetString("DisplayColor");
            model.Shop_ID = idr.GetString("Shop_ID");
            model.Note = idr.GetString("Note");
            model.LastUpdated = idr.GetDateTime("LastUpdated");
            return model;
        }
        #endregion

        #region GetHashByEntity
        /// <summary>
        /// The keys become column and parameter names in BaseDAL's Insert and Update. They match
        /// the columns read above, so an update rewrites all thirteen fields from the entity.
        /// </summary>
        protected override Hashtable GetHashByEntity(DeliverManInfo model)
        {
            Hashtable htb = new Hashtable();
            htb.Add("ID", model.ID);
            htb.Add("Name", model.Name);
            htb.Add("Sex", model.Sex);
            htb.Add("BirthDay", model.BirthDay);
            htb.Add("Telephone1", model.Telephone1);
            htb.Add("Telephone2", model.Telephone2);
            htb.Add("Mobile", model.Mobile);
            htb.Add("Address", model.Address);
            htb.Add("Email", model.Email);
            htb.Add("DisplayColor", model.DisplayColor);
            htb.Add("Shop_ID", model.Shop_ID);
            htb.Add("Note", model.Note);
            htb.Add("LastUpdated", model.LastUpdated);
            return htb;
        }
        #endregion

        #region 扩展

        #endregion
    }
}

/*
 * Generic data-access contract that BaseBLL calls for every entity type. Conditions are raw SQL
 * fragments without the Where keyword, as FrmTicketHistory and Customer.GetList pass them. The
 * DbTransaction overloads let several calls share one transaction, and the PagerInfo overloads
 * return a single page.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using MELNEMEX.OrderWater.Contract;
using MELNEMEX.Pager.Entity;

namespace MELNEMEX.OrderWater.IDAL
{
    /// <summary>
    /// 数据访问层的通用接口，BaseBLL 通过它调用各实体的 DAL
    /// </summary>
    public interface IBaseDAL<T> where T : BaseEntity
    {
        bool Insert(T obj);
        bool Insert(T obj, DbTransaction trans);
        int Insert2(T obj);

        /// <summary>
        /// The key value is passed apart from the object; Customer.InsertOrUpdate passes the
        /// object's own ID.
        /// </summary>
        bool Update(T obj, string primaryKeyValue);
        bool Update(T obj, string primaryKeyValue, DbTransaction trans);
        bool Update(CommandType commandType, string sql, DbTransaction trans);

        string SqlValueList(string sql);
        DataTable SqlTable(string sql);

        /// <summary>
        /// Customer.InsertOrUpdate treats a null result as "no such record".
        /// </summary>
        T FindByID(string key);
        T FindSingle(string condition);
        T FindFirst();
        T FindLast();
        List<T> FindByIDs(string idString);
        List<T> Find(string condition);
        List<T> Find(string condition, DbTransaction trans);
        List<T> Find(string condition, PagerInfo info);
        List<T> GetAll();
        List<T> GetAll(PagerInfo info);
        DataSet GetAllToDataSet(PagerInfo info);
        List<T> FindByLastUpdated(DateTime dtStart);

        int GetRecordCount(string condition);
        int GetRecordCount();
        bool IsExistRecord(string condition);
        bool IsExistRecord(string condition, DbTransaction trans);
        bool IsExistKey(string fieldName, object key);

        bool DeleteByKey(string key);
        bool DeleteByKey(string key, DbTransaction trans);
        bool DeleteByCondition(string condition);
        bool DeleteByCondition(string condition, DbTransaction trans);
    }
}

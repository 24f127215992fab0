/*
 * Generic business-layer base that each entity class here derives from. The constructor resolves a
 * data-access object for entity type T through a reflection factory, and almost every public
 * method then passes its arguments straight to that object and returns its answer. Subclasses use
 * the same protected baseDal field, often casting it to a narrower interface to reach
 * entity-specific queries. Condition strings accepted by Find, FindSingle, GetRecordCount,
 * IsExistRecord and DeleteByCondition are raw SQL fragments, so callers wrap any quoted value in
 * SqlEscape. Overloads that take a DbTransaction let several writes share one commit.
 */
using System;
using System.Collections.Generic;
using MELNEMEX.OrderWater.Contract;
using MELNEMEX.OrderWater.IDAL;
using MELNEMEX.OrderWater.Commons;
using System.Data;
using System.Data.Common;
using MELNEMEX.Pager.Entity;

namespace MELNEMEX.OrderWater.Business
{
    /// <summary>
    /// T must derive from BaseEntity and have a parameterless constructor; the same T types the DAL
    /// interface, so each subclass is tied to one entity and one data-access object.
    /// </summary>
    public class BaseBLL<T>
        where T : BaseEntity, new()
    {
        /// <summary>
        /// Name handed to the reflection factory; it is replaced by the runtime type name when left
        /// empty.
        /// </summary>
        private string dalName = "";
        /// <summary>
        /// Shared by every method here and by subclasses; it is assigned once, at the end of the
        /// constructor.
        /// </summary>
        protected IBaseDAL<T> baseDal = null;

        /// <summary>
        /// Chains to the named constructor with an empty name, so a subclass such as Order looks up
        /// its DAL under its own class name "Order".
        /// </summary>
        public BaseBLL():this("")
        {           
        }

        public BaseBLL(string dalName)
        {
            this.dalName = dalName;
            if (string.IsNullOrEmpty(dalName))
            {
                // GetType returns the most-derived type rather than BaseBLL<T>, so inside
                // ComingCall this yields "ComingCall".
                this.dalName = this.GetType().Name;
            }
            // Runs after the empty-name fallback, so the factory always receives a non-empty class
            // name.
            this.baseDal = Reflect<IBaseDAL<T>>.Create(this.dalName, "MELNEMEX.OrderWater.DALDatabase");//根据类名利用抽象工程反射加载DAL对象
        }
        #region Insert

        /// <summary>
        /// 插入一条记录
        /// </summary>
        /// <param name="obj">数据实体</param>
        /// <returns>插入成功返回true，否则返回false</returns>
        public virtual bool Insert(T obj)
        {
            return baseDal.Insert(obj);
        }
        /// <summary>
        /// 插入一条记录
        /// </summary>
        /// <param name="obj">数据实体</param>
        /// <returns>插入成功返回true，否则返回false</returns>
        public virtual bool Insert(T obj, DbTransaction trans)
        {
            // Enlists the insert in the caller's transaction; commit and rollback stay with the
            // caller, as in Order.SaveOrder.
            return baseDal.Insert(obj, trans);
        }
        /// <summary>
        /// 插入一条记录,并返回主键值
        /// </summary>
        /// <param name="obj">数据实体</param>
        /// <returns>插入成功返回主键值</returns>
        public virtual int Insert2(T obj)
        {
            // Unlike Insert, the result is the new primary key value rather than a success flag.
            return baseDal.Insert2(obj);
        }

        #endregion

        #region Update

        /// <summary>
        /// 修改某个实体
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public virtual bool Update(T obj, string primaryKeyValue)
        {
            // primaryKeyValue picks the row to overwrite; the InsertOrUpdate methods in the
            // subclasses pass the entity's own ID here.
            return baseDal.Update(obj, primaryKeyValue);
        }

        /// <summary>
        /// 修改某个实体
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public virtual bool Update(T obj, string primaryKeyValue, DbTransaction trans)
        {
            return baseDal.Update(obj, primaryKeyValue, trans);
        }
        /// <summary>
        /// Runs caller-written SQL, of the kind named by commandType, inside the given transaction
        /// instead of building an update from an entity.
        /// </summary>
        public virtual bool Update(CommandType commandType, string sql, DbTransaction trans)
        {
            return baseDal.Update(commandType, sql, trans);
        }


        #endregion

        #region 通用操作

        /// <summary>
        /// 返回sql第一列值的字符串表示
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public string SqlValueList(string sql)
        {
            // The SQL text reaches the DAL unchanged, so any quoted values in it must already have
            // gone through SqlEscape.
            return baseDal.SqlValueList(sql);
        }


        /// <summary>
        /// 执行sql，并返回结果集
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public DataTable SqlTable(string sql)
        {
            return baseDal.SqlTable(sql);
        }

        /// <summary>
        /// 转义条件中的字符串值
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        protected static string SqlEscape(string value)
        {
            // Doubling each single quote keeps it inside a quoted SQL literal: it's becomes it''s.
            // A null input returns null instead of throwing.
            return value == null ? null : value.Replace("'", "''");
        }

        #endregion

        #region Find

        /// <summary>
        /// 根据主键ID查找
        /// </summary>
        /// <param name="key">主键的值</param>
        /// <returns>如果查找到返回实体，否则返回null</returns>
        public virtual T FindByID(string key)
        {
           return baseDal.FindByID(key);

        }
       /// <summary>
        /// 根据条件查找满足的对象
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public virtual T FindSingle(string condition)
        {
            // The condition is a raw SQL fragment such as Customer_ID='x'; CustomerTrade builds
            // its lookups this way.
            return baseDal.FindSingle(condition);

        }

       /// <summary>
       /// Which row counts as first or last is decided by the DAL implementation.
       /// </summary>
       public T FindFirst()
       {
           return baseDal.FindFirst();
       }

       public T FindLast()
       {
           return baseDal.FindLast();
       }

        /// <summary>
        /// 根据主键字符串查找对象
        /// </summary>
        /// <param name="idString">主键字符串</param>
        /// <returns>返回实体集合</returns>
        public virtual List<T> FindByIDs(string idString)
        {
            // idString goes to the DAL as one string rather than as a list of keys.
            return baseDal.FindByIDs(idString);
        }

        /// <summary>
        /// 根据指定的条件去查找
        /// </summary>
        /// <param name="condition">条件表达式，如：deptName='计划部'</param>
        /// <returns>返回找到对象的范型集合</returns>
        public virtual List<T> Find(string condition)
        {
            return baseDal.Find(condition);
        }
        /// <summary>
        /// 根据指定的条件分页查找
        /// </summary>
        /// <param name="condition">条件表达式，如：deptName='计划部'</param>
        /// <param name="info">分页信息</param>
        /// <returns>返回找到对象的范型集合</returns>
        public virtual List<T> Find(string condition,PagerInfo info)
        {
            // PagerInfo carries the paging settings that the DAL applies to this condition.
            return baseDal.Find(condition, info);
        }

        /// <summary>
        /// 取出全部记录
        /// </summary>
        /// <returns>返回实体对象集合</returns>
        public virtual List<T> GetAll()
        {
            return baseDal.GetAll();
        }
        public virtual List<T> GetAll(PagerInfo info)
        {
            return baseDal.GetAll(info);
        }

        /// <summary>
        /// Paged read that returns an untyped DataSet instead of entities.
        /// </summary>
        public virtual DataSet GetAllToDataSet(PagerInfo info)
        {
            return baseDal.GetAllToDataSet(info);
        }

        /// <summary>
        /// This overload counts only rows that match the condition; the parameterless one below
        /// counts the whole table.
        /// </summary>
        public int GetRecordCount(string condition)
        {
            return baseDal.GetRecordCount(condition);
        }
        public int GetRecordCount()
        {
            return baseDal.GetRecordCount();
        }

        public bool IsExistRecord(string condition)
        {
            // Tests a condition; IsExistKey below tests a single field value instead.
            return baseDal.IsExistRecord(condition);
        }
        public virtual bool IsExistKey(string fieldName,object key)
        {
            // Order.SaveOrder calls this with the OrderNumber field to reject duplicates before it
            // opens a transaction.
            return baseDal.IsExistKey(fieldName, key);
        }

        #endregion

        #region Delete

        /// <summary>
        /// 根据对象的主键删除对象
        /// </summary>
        /// <param name="key">对象的主键</param>
        /// <returns>删除成功返回true,否则返回false</returns>
        public virtual bool Delete(string key)
        {
            // The public name Delete maps onto the DAL's DeleteByKey.
            return baseDal.DeleteByKey(key);
        }
        public virtual bool Delete(string key, DbTransaction trans)
        {
            return baseDal.DeleteByKey(key, trans);
        }
        public virtual bool DeleteByCondition(string condition,DbTransaction trans)
        {
            // Removes every row that matches the condition, within the caller's transaction.
            return baseDal.DeleteByCondition(condition, trans);
        }
        public virtual bool DeleteByCondition(string condition)
        {
            return baseDal.DeleteByCondition(condition);
        }

        #endregion

        #region Pull Data

        public List<T> FindByLastUpdated(DateTime dtStart)
        {
            // Product.GetList relies on this to fetch records changed since dtStart.
            return baseDal.FindByLastUpdated(dtStart);
        }

        #endregion
    }
}

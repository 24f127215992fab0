/*
 * Business logic for water orders and their detail lines. Order-table work goes through the shared
 * baseDal cast to IOrder, while detail and shop tables are reached through DALDatabase classes
 * constructed directly. SaveOrder and DeleteOrder write the order and its detail rows under one
 * DbTransaction from DBHelper, so both tables change through a single commit. GenerateOrderNumber
 * first resolves the shop's code and then passes the code and the ID to the DAL. The sync pair
 * GetList and InsertOrUpdate follows the same newer-LastUpdated rule as the other entities.
 */
using System;
using System.Collections.Generic;
using MELNEMEX.OrderWater.Contract;
using MELNEMEX.OrderWater.IDAL;
using System.Data;
using MELNEMEX.OrderWater.DALDatabase;
using System.Data.Common;
using MELNEMEX.Pager.Entity;

namespace MELNEMEX.OrderWater.Business
{
    public class Order : BaseBLL<OrderInfo>
    {
        public Order()
        {

        }

        /// <summary>
        /// Returns the first matching order, or null when no order has that number.
        /// </summary>
        public OrderInfo GetOrderByNumber(string OrderNumber)
        {
            OrderInfo order = null;
            IOrder orderDAL = baseDal as IOrder;
            string condition = string.Format("OrderNumber ='{0}'",SqlEscape(OrderNumber));
            List<OrderInfo> orderList = orderDAL.Find(condition);
            if (orderList.Count > 0)
            {
                order = orderList[0];
            }
            return order;
        }

        public List<OrderDetailInfo> GetOrderDetail(string OrderNumber)
        {
            // Builds a DALDatabase.OrderDetail directly, because baseDal is typed for OrderInfo
            // and cannot read detail rows.
            IOrderDetail detail = new DALDatabase.OrderDetail();
            return detail.Find(string.Format("OrderNumber='{0}'",SqlEscape(OrderNumber)));
        }

        /// <summary>
        /// 通过用户编号和桶站编号查询符合条件的订单明细
        /// </summary>
        /// <param name="CustomerNumber"></param>
        /// <param name="shop_ID"></param>
        /// <returns></returns>
        public List<OrderDetailInfo> GetOrderDetailByCustomerNumber(string CustomerNumber,string shop_ID)
        {
            List<OrderDetailInfo> order = new List<OrderDetailInfo>();
            //先通过客户编号和桶站编号查询出订单编号
            string condition = string.Format("CustomerNumber = '{0}' AND shop_ID='{1}'", SqlEscape(CustomerNumber), SqlEscape(shop_ID));
            IOrderDetail detail = new DALDatabase.OrderDetail();
            // Several orders can match; only the first one returned supplies the order number
            // whose details are read.
            List<OrderInfo> orderList = baseDal.Find(condition);
            if (orderList.Count > 0)
            {
                string OrderNumber = orderList[0].OrderNumber;
                if (!string.IsNullOrEmpty(OrderNumber))
                {
                    order = detail.Find(string.Format("OrderNumber='{0}'", SqlEscape(OrderNumber)));//订单明细
                }
            }
            // Returns an empty list, not null, when no order matches or its number is empty.
            return order;
        }

        /// <summary>
        /// 生成订单编号
        /// </summary>
        /// <param name="shopID"></param>
        /// <returns></returns>
        public string GenerateOrderNumber(string shopID)
        {
            string shopCode = string.Empty;
            // Looks up the shop by its ID to get ShopCode; shopCode keeps its initial value when
            // no shop has that ID.
            string condition = string.Format("ID ='{0}'", SqlEscape(shopID));
            IShop shop = new DALDatabase.Shop();
            List<ShopInfo> list = shop.Find(condition);//桶站实体
            if (list.Count > 0)
            {
                shopCode = list[0].ShopCode;
            }
            IOrder OrderDeal = baseDal as IOrder;
            // How the code and the ID combine into an order number is decided by the DAL.
            return OrderDeal.GenerateOrderNumber(shopCode, shopID);
        }

        /// <summary>
        /// 保存订单和订单明细
        /// </summary>
        /// <param name="orderInfo"></param>
        /// <param name="detailList"></param>
        /// <returns>保存成功返回true</returns>
        public bool SaveOrder(OrderInfo orderInfo, List<OrderDetailInfo> detailList)
        {
            bool result = false;
            IOrder orderDAL = baseDal as IOrder;
            // The uniqueness check runs before the transaction opens, so a duplicate throws with
            // nothing written.
            bool isExist = orderDAL.IsExistKey("OrderNumber", orderInfo.OrderNumber);
            if (isExist)
            {
                throw new Exception("订单编号已经存在，不能重复添加相同的订单编号");
            }

            // One transaction is shared by every insert below, and none of them is committed until
            // Commit is called.
            DbTransaction trans = DBHelper.CreateTransaction();
            try
            {
                IOrderDetail detail = new DALDatabase.OrderDetail();
                //先插入订单明细,再插入订单
                foreach (OrderDetailInfo info in detailList)
                {
                    detail.Insert(info, trans);
                }
                // The header uses the same trans as the details, so both tables depend on one
                // commit.
                orderDAL.Insert(orderInfo, trans);
                try
                {
                    trans.Commit();
                    // result becomes true only after Commit returns.
                    result = true;
                }
                catch (System.Exception)
                {
                    if (trans != null)
                    {
                        // A failing commit is rolled back, and the original exception is rethrown
                        // to the caller.
                        trans.Rollback();
                        throw;
                    }
                }
            }
            finally
            {
                if (trans != null)
                {
                    // Runs on success and on any exception thrown inside the try, releasing the
                    // transaction.
                    trans.Dispose();
                }
            }
            return result;
        }

        /// <summary>
        /// 通过订单编号删除订单和订单明细
        /// </summary>
        /// <param name="orderNumber"></param>
        /// <returns></returns>
        public bool DeleteOrder(string orderNumber)
        {
            bool isSucess = false;
            DbTransaction trans = DBHelper.CreateTransaction();
            try
            {
                //先删除订单明细,再删除订单
                string condition = string.Format("OrderNumber='{0}' ", SqlEscape(orderNumber));//条件
                IOrderDetail detail = new DALDatabase.OrderDetail();
                detail.DeleteByCondition(condition, trans);
                IOrder orderDAL = baseDal as IOrder;
                // Deletes every order row with that number, inside the same transaction as the
                // detail delete.
                orderDAL.DeleteByCondition(condition, trans);
                try
                {
                    trans.Commit();
                    // isSucess is set only after the commit succeeds; a failing commit is rolled
                    // back and rethrown.
                    isSucess = true;
                }
                catch
                {
                    if (trans != null)
                    {
                        trans.Rollback();
                        throw;
                    }
                }
            }
            finally
            {
                if (trans != null)
                {
                    trans.Dispose();
                }
            }
            return isSucess;
        }
        /// <summary>
        /// 查找待处理的订单
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="info"></param>
        /// <returns></returns>
        public List<DelivingInfo> FindDeliving(string condition, PagerInfo info)
        {
            // The paged variant returns typed DelivingInfo rows; the overload below returns a
            // DataTable for a condition without paging.
            IOrder orderDal = baseDal as IOrder;
            return orderDal.FindDeliving(condition, info);
        }
        public DataTable FindDeliving(string condition)
        {
            IOrder orderDal = baseDal as IOrder;
            return orderDal.FindDeliving(condition);
        }
        /// <summary>
        /// 根据客户编号查询其订单个数
        /// </summary>
        /// <param name="CustomerNumber"></param>
        /// <returns></returns>
        public int GetOrderQuantiy(string CustomerNumber, string shop_ID)
        {
            IOrder orderDal = baseDal as IOrder;
            // Both the count here and the total below are scoped to one customer number at one
            // shop.
            return orderDal.GetOrderQuantiy(CustomerNumber, shop_ID);
        }

        /// <summary>
        /// 根据客户编号查询其订单总额
        /// </summary>
        /// <param name="CustomerNumber"></param>
        /// <returns></returns>
        public Decimal GetOrderMoney(string CustomerNumber, string shop_ID)
        {
            IOrder orderDal = baseDal as IOrder;
            return orderDal.GetOrderMoney(CustomerNumber, shop_ID);
        }

        /// <summary>
        /// 获得客户的月未处理单
        /// </summary>
        /// <param name="customerNumber"></param>
        /// <returns></returns>
        public DataTable GetMonthlyUnDealOrder(DateTime dtStart, DateTime dtEnd, string customerNumber)
        {
            IOrder order = baseDal as IOrder;
            // dtStart and dtEnd bound the period that the DAL query covers for this customer.
            return order.GetMonthlyUnDealOrder(dtStart, dtEnd, customerNumber);
        }

        public List<OrderInfo> GetList(string shopGuid, DateTime LastUpdated)//查询
        {
            // Shop filter plus an inclusive lower bound on LastUpdated, in sortable "s" text.
            string condition = string.Format(@"Shop_ID='{0}' and LastUpdated>='{1}' ",SqlEscape(shopGuid), LastUpdated.ToString("s"));
            return Find(condition);
        }

        public void InsertOrUpdate(List<OrderInfo> infoList)//插入或更新
        {
            if (infoList != null && infoList.Count > 0)
            {
                foreach (OrderInfo info in infoList)
                {
                    OrderInfo current = baseDal.FindByID(info.ID);
                    if (current != null)
                    {
                        // Strictly newer wins; an older or equal incoming order is not applied.
                        if (current.LastUpdated < info.LastUpdated)
                        {
                            baseDal.Update(info, info.ID);
                        }
                    }
                    else
                    {
                        // An order ID not yet stored is inserted as received, without the
                        // duplicate OrderNumber check that SaveOrder makes.
                        baseDal.Insert(info);
                    }
                }
            }
        }
    }
}

/*
 * Customer DAL contract adding lookups by customer number and by shop plus telephone, which
 * Customer passes through unchanged.
 */
using System.Collections.Generic;
using MELNEMEX.OrderWater.Contract;

namespace MELNEMEX.OrderWater.IDAL
{
    /// <summary>
    /// 客户
    /// </summary>
    public interface ICustomer : IBaseDAL<CustomerInfo>
    {
        List<string> GetAllCustomerNumber();
        CustomerInfo GetByCustomerNumber(string number);
        CustomerInfo GetByTelephone(string shop_ID, string telephone);
    }
}

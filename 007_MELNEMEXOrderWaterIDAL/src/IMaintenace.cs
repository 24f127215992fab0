/*
 * Maintenance DAL contract adding a lookup of all records for one customer number.
 */
using System.Collections.Generic;
using MELNEMEX.OrderWater.Contract;

namespace MELNEMEX.OrderWater.IDAL
{
    /// <summary>
    /// 设备维护与维修
    /// </summary>
    public interface IMaintenace : IBaseDAL<MaintenaceInfo>
    {
        List<MaintenaceInfo> GetByCustomerNumber(string number);
    }
}

/*
 * Shop DAL contract adding login verification, password change and password reset, keyed by shop
 * ID as IAdmin is by login ID.
 */
using MELNEMEX.OrderWater.Contract;

namespace MELNEMEX.OrderWater.IDAL
{
    /// <summary>
    /// 供应商
    /// </summary>
    public interface IShop : IBaseDAL<ShopInfo>
    {
        ShopInfo VeryfyLogin(string shopID, string password);
        bool ModifyPassword(string shopID, string oldPassword, string newPassword);
        bool ResetPassword(string shopID);
    }
}

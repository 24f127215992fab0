/*
 * Operator DAL contract adding login verification, password change and password reset on top of
 * IBaseDAL<AdminInfo>.
 */
using MELNEMEX.OrderWater.Contract;

namespace MELNEMEX.OrderWater.IDAL
{
    /// <summary>
    /// 操作员
    /// </summary>
    public interface IAdmin : IBaseDAL<AdminInfo>
    {
        AdminInfo VeryfyLogin(string loginID, string password);
        bool ModifyPassword(string loginID, string oldPassword, string newPassword);
        bool ResetPassword(string loginID);
    }
}

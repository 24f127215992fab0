/*
 * Handles login checks, password resets and password changes for accounts kept as AdminInfo,
 * passing each one straight to the data layer through the IAdmin interface. The class adds no
 * rules of its own: every result, whether true, false or the found AdminInfo, is whatever the data
 * layer returns.
 */
namespace MELNEMEX.OrderWater.Business
{
    #region UsingDirectives
    using MELNEMEX.OrderWater.Contract;
    using MELNEMEX.OrderWater.IDAL;
    #endregion

    /// <summary>
    /// BLL的摘要说明。
    /// </summary>
    public class Admin : BaseBLL<AdminInfo>
    {
        #region Constructor
        public Admin()
        {
        }
        #endregion Constructor

        /// <summary>
        /// 重设用户密码
        /// </summary>
        /// <param name="loginID">用户帐号</param>
        /// <returns>更改成功,返回true,否则返回false</returns>
        public bool ResetPassword(string loginID)
        {
            // baseDal must implement IAdmin, or the as cast yields null and the next call throws
            // NullReferenceException; the same holds in the two methods below.
            IAdmin dal = baseDal as IAdmin;
            return dal.ResetPassword(loginID);
        }

        /// <summary>
        /// 验证用户的登录密码是否正确
        /// </summary>
        /// <param name="loginID">用户帐号</param>
        /// <param name="password">用户密码</param>
        /// <returns>验证成功,返回用户信息</returns>
        public AdminInfo VeryfyLogin(string loginID, string password)
        {
            IAdmin dal = baseDal as IAdmin;
            return dal.VeryfyLogin(loginID, password);
        }

        /// <summary>
        /// 修改用户的登录密码
        /// </summary>
        /// <param name="loginID">用户帐号</param>
        /// <param name="oldPassword">用户的旧密码</param>
        /// <param name="newPassword">用户的新密码</param>
        /// <returns>修改成功,返回true,修改失败,返回false.</returns>
        public bool ModifyPassword(string loginID, string oldPassword, string newPassword)
        {
            IAdmin dal = baseDal as IAdmin;
            return dal.ModifyPassword(loginID, oldPassword, newPassword);
        }
    }
}

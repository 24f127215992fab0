/*
 * Keeps string settings under one per-user registry key. GetValue opens the key read-only and
 * SaveValue creates it or opens it for writing; each closes the key before returning and sends any
 * failure to LogHelper.
 */
using System;
using Microsoft.Win32;

namespace MELNEMEX.OrderWater.Commons
{
    /// <summary>
    /// 程序自己的用户设置，存于 HKEY_CURRENT_USER\Software\MELNEMEX\OrderWater
    /// （Mono 下为 ~/.mono/registry 中的同名键）
    /// </summary>
    public static class RegistryHelper
    {
        private const string AppKey = @"Software\MELNEMEX\OrderWater";

        /// <summary>
        /// 读取设置，不存在或读取失败时返回空字符串
        /// </summary>
        public static string GetValue(string key)
        {
            try
            {
                using (RegistryKey appKey = Registry.CurrentUser.OpenSubKey(AppKey))
                {
                    // OpenSubKey gives null until SaveValue has created the key. Values that are
                    // not strings come back through ToString, e.g. a DWORD of 5 as "5".
                    object value = appKey == null ? null : appKey.GetValue(key);
                    return value == null ? "" : value.ToString();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
                return "";
            }
        }

        /// <summary>
        /// 保存设置；写入失败只记日志，不影响调用方
        /// </summary>
        public static void SaveValue(string key, string value)
        {
            try
            {
                using (RegistryKey appKey = Registry.CurrentUser.CreateSubKey(AppKey))
                {
                    // Passing a string stores a REG_SZ value. null is replaced with "" because
                    // RegistryKey.SetValue rejects null.
                    appKey.SetValue(key, value ?? "");
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }
    }
}

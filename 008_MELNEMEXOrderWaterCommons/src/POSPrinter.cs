/*
 * Sends text one line at a time to a receipt printer port. PrintLine encodes the line, opens the
 * port through OpenPort, writes and flushes, then closes the port again, so every call opens it
 * anew. Errors are logged and returned as text instead of thrown. On Windows NT the port is opened
 * with the Win32 CreateFile call; on other systems it is opened as a file path.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.Win32.SafeHandles;

namespace MELNEMEX.OrderWater.Commons
{
    /// <summary>
    /// 小票打印机：把文本直接写到打印端口。Windows 下为端口名（如 LPT1），
    /// 其他系统为设备文件或普通文件的路径（普通文件在末尾追加）
    /// </summary>
    public class POSPrinter
    {
        /// <summary>
        /// These are the Win32 GENERIC_WRITE access right and the OPEN_EXISTING disposition for
        /// CreateFile; OPEN_EXISTING makes a missing port fail instead of creating a file.
        /// </summary>
        private const uint GenericWrite = 0x40000000;
        private const uint OpenExisting = 3;

        private readonly string port;

        public POSPrinter(string port)
        {
            this.port = port;
        }

        /// <summary>
        /// 写出文本和一个换行（GB2312 编码，没有该编码时用 UTF-8）；成功返回空字符串，否则返回错误信息
        /// </summary>
        public string PrintLine(string text)
        {
            try
            {
                // The CRLF is added before encoding, so "ABC" becomes 5 bytes in either encoding.
                byte[] data = GetEncoding().GetBytes(text + "\r\n");
                using (FileStream stream = OpenPort())
                {
                    stream.Write(data, 0, data.Length);
                    stream.Flush();
                }
                // An empty string signals success; callers test for it instead of catching
                // exceptions.
                return "";
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
                return ex.Message;
            }
        }

        private FileStream OpenPort()
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                // 设备文件不能定位，普通文件则接在末尾写
                FileStream stream = new FileStream(port, FileMode.OpenOrCreate, FileAccess.Write);
                if (stream.CanSeek)
                {
                    stream.Seek(0, SeekOrigin.End);
                }
                return stream;
            }
            // FileStream 不能按名称打开 LPT1 这类设备，先用 CreateFile 取得句柄
            SafeFileHandle handle = CreateFile(port, GenericWrite, 0, IntPtr.Zero, OpenExisting, 0, IntPtr.Zero);
            // Share mode 0 asks for exclusive access, so a port held open elsewhere fails here.
            // GetLastWin32Error is meaningful only because the import sets SetLastError.
            if (handle.IsInvalid)
            {
                int error = Marshal.GetLastWin32Error();
                // The invalid handle is released before throwing; PrintLine catches the
                // IOException and returns its message.
                handle.Dispose();
                throw new IOException(string.Format("无法打开打印端口 {0}（错误代码 {1}）", port, error));
            }
            // The FileStream takes over the handle, so disposing the stream in PrintLine also
            // closes the port.
            return new FileStream(handle, FileAccess.Write);
        }

        private static Encoding GetEncoding()
        {
            try
            {
                // This throws when the runtime has no GB2312 encoding registered. In that case
                // UTF-8 is used, and Chinese characters take 3 bytes each instead of 2.
                return Encoding.GetEncoding("GB2312");
            }
            catch (Exception)
            {
                return Encoding.UTF8;
            }
        }

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern SafeFileHandle CreateFile(string fileName, uint desiredAccess, uint shareMode,
            IntPtr securityAttributes, uint creationDisposition, uint flagsAndAttributes, IntPtr templateFile);
    }
}

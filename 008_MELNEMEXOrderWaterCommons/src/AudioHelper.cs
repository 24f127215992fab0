/*
 * Plays a .wav file without blocking the caller. Play checks the path first, then hands the file
 * to a background thread that plays it to the end and logs any failure through LogHelper.
 */
using System;
using System.IO;
using System.Media;
using System.Threading;

namespace MELNEMEX.OrderWater.Commons
{
    /// <summary>
    /// 播放提示音（.wav）
    /// </summary>
    public static class AudioHelper
    {
        /// <summary>
        /// 在后台线程播放 .wav 文件后立即返回；文件不存在、格式不对或没有声音设备时只记日志
        /// </summary>
        public static void Play(string file)
        {
            if (string.IsNullOrEmpty(file) || !File.Exists(file))
            {
                LogHelper.Error("声音文件不存在：" + file);
                return;
            }
            Thread thread = new Thread(delegate() { PlayFile(file); });
            // A background thread does not keep the process alive, so a sound still playing when
            // the program exits is cut off.
            thread.IsBackground = true;
            thread.Start();
        }

        private static void PlayFile(string file)
        {
            try
            {
                using (SoundPlayer player = new SoundPlayer(file))
                {
                    // PlaySync blocks only this worker thread until the sound ends, and the player
                    // is disposed afterwards.
                    player.PlaySync();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }
    }
}

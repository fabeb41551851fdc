/*
 * Declares native Windows calls as static methods: MCI command strings from winmm for playing
 * video and music, and volume-label and drive-type queries from kernel32. Each binds to the entry
 * point ending in A, so strings are marshalled as ANSI text.
 */
using System.Text;
using System.Runtime.InteropServices;

namespace PrireTor
{
    public class DrivesAPI
    {

        /// <summary>
        /// 播放视频音乐
        /// </summary>
        [DllImport("winmm.dll", EntryPoint = "mciSendStringA")]
        public static extern int mciSendString(string lpstrCommand, StringBuilder lpstrReturnString, int uReturnLength, int hwndCallback);

        /// <summary>
        /// 读取驱动卷标
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GetVolumeInformationA")]
        public static extern int GetVolumeInformation(string lpRootPathName,
                StringBuilder lpVolumeNameBuffer, int nVolumeNameSize, int lpVolumeSerialNumber,
                int lpMaximumComponentLength, int lpFileSystemFlags, string lpFileSystemNameBuffer,
                int nFileSystemNameSize);

        /// <summary>
        /// 获取硬盘类型
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GetDriveTypeA")]
        public static extern int GetDriveType(string nDrive);

    }
}

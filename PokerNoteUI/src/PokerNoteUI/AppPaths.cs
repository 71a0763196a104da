/*
 * Computes absolute log and cropped-image directory paths under the executable's start-up folder
 * and creates both directories. The properties stay null until Initialize runs, so it must be
 * called before any code reads them.
 */
using System.IO;
using Localization;
using PokerNoteApp;

namespace PokerNoteUI
{
    /// <summary>
    /// 全局路径管理：所有目录从 Application.StartupPath 拼接
    /// </summary>
    public static class AppPaths
    {
        /// <summary>应用程序根路径</summary>
        public static string RootDirectory { get; private set; }

        /// <summary>日志文件夹</summary>
        public static string LogDirectory { get; private set; }

        /// <summary>截取图片文件夹</summary>
        public static string CroppedImagesDirectory { get; private set; }

        /// <summary>
        /// 在程序启动时调用一次，初始化并确保目录存在
        /// </summary>
        public static void Initialize()
        {
            // 1) 计算根路径（Application.StartupPath）
            RootDirectory = System.Windows.Forms.Application.StartupPath;

            // 2) 拼出日志和截图目录的绝对路径
            LogDirectory = Path.Combine(RootDirectory, StringResources.GetString27());
            // The folder names come from StringResources, so changing those resources moves both
            // directories.
            CroppedImagesDirectory = Path.Combine(RootDirectory, StringResources.GetString28());

            // 3) 确保这两个目录存在（自动创建所有中间缺失文件夹）
            Directory.CreateDirectory(LogDirectory);
            // CreateDirectory does nothing if the folder already exists, so calling Initialize
            // again is harmless.
            Directory.CreateDirectory(CroppedImagesDirectory);
        }
    }
}

/*
 * Routes error messages to a LogHelper singleton when one exists and to Unity's console otherwise,
 * while the info, warning and TW methods have empty bodies. PathUtility works on '/'-separated
 * path strings and derives the project root from Application.dataPath. It maps the source
 * extensions listed in ExtCovertDic to ".bytes", either on disk by copying the file
 * (TryConvertFileExt) or as a string (GetConvertFileExt), and maps them back with
 * GetReConvertFileExt. It also deletes directory trees bottom-up.
 */
using UnityEngine;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;

namespace CyteTia
{
    public class Debug
    {
        /// <summary>
        /// Because of the Conditional attribute, the compiler removes calls to these methods unless
        /// the named symbol is defined where the call is compiled.
        /// </summary>
        [Conditional("YLM_LOG_ERROR_ON")]
        public static void Error(string str)
        {
            // LogHelper is used whenever its Instance is set, so the same call can log through it
            // at runtime and through UnityEngine.Debug before it exists.
            if (LogHelper.Instance != null)
                LogHelper.Instance.LogError(str);
            else
                UnityEngine.Debug.LogError(str);
        }

        [Conditional("YLM_LOG_ERROR_ON")]
        public static void Error(string format, params object[] args)
        {
            // Formatting happens once before choosing the sink, so both sinks receive the same
            // text. Placeholders that don't match args throw FormatException here.
            string str = string.Format(format, args);
            if (LogHelper.Instance != null)
                LogHelper.Instance.LogError(str);
            else
                UnityEngine.Debug.LogError(str);
        }

        [Conditional("YLM_LOG_DEBUG_ON")]
        public static void Info(string str)
        {
        }

        [Conditional("YLM_LOG_DEBUG_TW_ON")]
        public static void LogTW(string str)
        {

        }

        [Conditional("YLM_LOG_DEBUG_ON")]
        public static void Info(string format, params object[] args)
        {
        }

        [Conditional("YLM_LOG_WARN_ON")]
        public static void Warn(string str)
        {
        }

        [Conditional("YLM_LOG_WARN_ON")]
        public static void Warn(string format, params object[] args)
        {
        }

        [Conditional("YLM_LOG_WARN_ON")]
        public static void LogWarning(string str)
        {
        }
    }

    //文件名，路径转换类
    public class PathUtility
    {

        //Ext转换字典
        public static Dictionary<string, string> ExtCovertDic = new Dictionary<string, string>()
        {
            { ".bin", ".bytes" },
            { ".dynamic", ".bytes" },
            { ".file",".bytes" }
        };

        /// <summary>
        /// 确保文件所在的路径已经创建(无异常抛出)
        /// </summary>
        /// <param name="relativePathIncludingFileName"></param>
        public static void EnsureFilePathExist(string relativePathIncludingFileName)
        {
            // Only '/' is treated as a separator. Index 0 (a leading slash) and -1 (no slash) both
            // skip creation. For example, "Assets/Data/a.bin" yields "Assets/Data", which is
            // appended to the project path.
            int lastSlashIndex = relativePathIncludingFileName.LastIndexOf('/');
            if (lastSlashIndex > 0)
            {
                string relativePath = relativePathIncludingFileName.Remove(lastSlashIndex);
                string fullPath = GetProjectPath() + relativePath;
                // CreateDirectory builds every missing parent and does nothing when the directory
                // already exists.
                Directory.CreateDirectory(fullPath);
            }
        }

        /// <summary>
        /// 获取项目目录（对应platform=editor的资源路径）
        /// </summary>
        /// <returns></returns>
        public static string GetProjectPath()
        {
            //从Application中产生的路径都会带上Assets，所以先把它除去
            int lastIndex = Application.dataPath.LastIndexOf("Assets", System.StringComparison.OrdinalIgnoreCase);
            // The match is case-insensitive and uses the last "Assets". For example,
            // "C:/Proj/Assets" becomes "C:/Proj/", and that kept trailing slash is what lets
            // callers append relative paths directly.
            if (lastIndex < 0)
            {
                return Application.dataPath;
            }
            else
            {
                return Application.dataPath.Remove(lastIndex, Application.dataPath.Length - lastIndex);
            }
        }

        /// <summary>
        /// 获取文件扩展名
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static string GetExtension(string filePath)
        {
            string evt = Path.GetExtension(filePath);
            return evt;
        }

        /// <summary>
        /// 设置文件扩展名
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="ext"></param>
        /// <returns></returns>
        public static string ChangeExtension(string filePath, string ext)
        {
            return Path.ChangeExtension(filePath, ext);
        }

        /// <summary>
        /// 从路径中得到文件名
        /// <para>包括后缀名,如果没有文件名，则保存原始值</para>
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string GetFileNameInPath(string path)
        {
            // With no '/', LastIndexOf gives -1, so +1 yields 0 and the whole string is returned.
            // A trailing '/' yields an empty string.
            string fileName = path.Substring(path.LastIndexOf("/") + 1);
            return fileName;
        }

        /// <summary>
        /// 从路径中得到文件名
        /// <para>不包括后缀名,如果没有文件名，则保存原始值</para>
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string GetFileNameInPathWithoutExt(string path)
        {
            string fileName = path.Substring(path.LastIndexOf("/") + 1);
            // The cut is at the last dot, so "a.tar.gz" gives "a.tar".
            if (fileName.IndexOf(".") != -1)
            {
                fileName = fileName.Remove(fileName.LastIndexOf("."));
            }
            return fileName;
        }


        /// <summary>
        /// 从文件路径获取目录
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string GetDirectoryInPath(string path)
        {
            string dir = string.Empty;
            // Unlike the other helpers, this one normalizes backslashes first. For example,
            // "a\\b/c.txt" gives "a/b", and a path with no separator gives an empty string.
            path = path.Replace("\\", "/");
            int lastIndex = path.LastIndexOf("/");
            if (lastIndex >= 0)
            {
                dir = path.Remove(lastIndex, path.Length - lastIndex);
            }
            return dir;
        }

        /// <summary>
        /// 从路径中得到扩展名
        /// <para>不包括符号'.'，只保证文件名.xxx的形式有效</para>
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string GetExtensionInPath(string path)
        {
            string ext = string.Empty;

            string fileName = path.Substring(path.LastIndexOf("/") + 1);            
            // This uses the first dot, so "a.tar.gz" gives "tar.gz". It differs from
            // GetFileNameInPathWithoutExt, which cuts at the last dot.
            int lastIndex = fileName.IndexOf(".");
            if (lastIndex >= 0)
            {
                ext = fileName.Substring(fileName.IndexOf(".") + 1);
            }
            return ext;
        }

        /// <summary>
        /// 给单个文件目录添加<para>扩展名</para>
        /// </summary>
        /// <param name="path"></param>
        /// <param name="extension"></param>
        /// <returns></returns>
        public static string AddExtensionInPath(string path, string extension)
        {
             string fileName = path.Substring(path.LastIndexOf("/") + 1);
             // The extension is appended only when the file name has no dot, and it is
             // concatenated as given, so it should include its own '.'.
             if (fileName.IndexOf(".") < 0)
             {
                 path = path + extension;
             }
             return path;
        }

        /// <summary>
        /// 扩展名转换 : 编辑器下使用
        /// </summary>
        /// <param name="oldFilePath"></param>
        /// <param name="tmpFile"></param>
        /// <returns></returns>
        public static string TryConvertFileExt(string oldFilePath, ref string tmpFile)
        {
            // Path.GetExtension keeps the leading dot, which matches the dictionary keys. The
            // lookup uses the default case-sensitive comparer, so ".BIN" is not converted.
            string fileExt = Path.GetExtension(oldFilePath);
            string newFileExt = string.Empty;
            if (ExtCovertDic.TryGetValue(fileExt, out newFileExt))
            {
                string newFile = Path.ChangeExtension(oldFilePath, newFileExt);

                // File.Copy without the overwrite flag throws if the target exists, so any earlier
                // copy is removed first.
                if (File.Exists(newFile))
                    File.Delete(newFile);

                #region DEBUG AREA
                if (File.Exists(newFile))
                {
                    CyteTia.Debug.Error("Delete And Exist ???: " + newFile);
                }
                #endregion

                // tmpFile is assigned only when a copy is made. Otherwise the caller's value is
                // left untouched and the original path is returned.
                File.Copy(oldFilePath, newFile);
                tmpFile = newFile;
                return newFile;
            }
            else
            {
                return oldFilePath;
            }
        }

        /// <summary>
        /// Ext转换获取 - 打包时使用 
        /// <seealso cref="GetReConvertFileExt"/>
        /// </summary>
        /// <param name="oldFilePath"></param>
        /// <returns></returns>
        public static string GetConvertFileExt(string oldFilePath)
        {
            // This applies the same mapping as TryConvertFileExt but only computes the name, with
            // no disk access.
            string fileExt = Path.GetExtension(oldFilePath);
            string newFileExt = string.Empty;
            if (ExtCovertDic.TryGetValue(fileExt, out newFileExt))
            {
                string newFile = Path.ChangeExtension(oldFilePath, newFileExt);
                return newFile;
            }
            else
            {
                return oldFilePath;
            }
        }

        /// <summary>
        /// Ext反转换 - 打包时 asset bundle里的转换
        /// <seealso cref="GetConvertFileExt"/>
        /// </summary>
        /// <param name="oldFilePath"></param>
        /// <returns></returns>
        public static string GetReConvertFileExt(string oldFilePath)
        {
            string fileExt = Path.GetExtension(oldFilePath);
            string newFileExt = string.Empty;
            // Several keys map to ".bytes", so this returns whichever key the dictionary
            // enumerates first. Unlike GetConvertFileExt, the result is only an extension, not a
            // full path. When nothing matches, the default pair has a null Key and the input's own
            // extension is returned.
            var data = ExtCovertDic.FirstOrDefault(x => { return x.Value == fileExt; });
            if (data.Key != null)
            {
                return data.Key;
            }
            else
            {
                return fileExt;
            } 
        }

        /// <summary>
        /// 删除文件包括文件夹
        /// </summary>
        /// <param name="dirPath"></param>
        public static void DeleteDirectory(string dirPath)
        {
            // Files are deleted first (their attributes are reset to Normal so read-only files can
            // be removed), then subdirectories are deleted recursively. The final non-recursive
            // Directory.Delete needs the directory to be empty by then.
            string[] files = Directory.GetFiles(dirPath); //文件
            string[] dirs = Directory.GetDirectories(dirPath); //文件夹

            for (int i = 0; i < files.Length; i++) // 清除文件
            {
                File.SetAttributes(files[i], FileAttributes.Normal); // 去掉文件的只读属性
                File.Delete(files[i]); // 删除文件
            }
            for (int i = 0; i < dirs.Length; i++)//清除文件夹
            {
                DeleteDirectory(dirs[i]);
            }
            Directory.Delete(dirPath, false);//删除空文件夹
        }
    }
}

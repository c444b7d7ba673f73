/*
 * Appends diagnostic text to day-named log files under the application's startup folder. Exception
 * reports go to Log\ViceErrLog\yyyyMMdd.log and free text goes to Log\yyyyMMdd_ViceInfoLog.log.
 * Both methods take the same lock, so writes from different threads of this process never
 * interleave. Each method creates its folder and file on first use and appends afterwards. Every
 * failure during logging is caught and discarded, so calling either method never throws back into
 * the caller.
 */
using System;
using System.Text;
using System.IO;

namespace ViceDisplay
{
    public static class LogWriter
    {
        /// <summary>
        /// Both write methods share this lock, so only one log write runs at a time in this
        /// process, whichever file it targets.
        /// </summary>
        private static object lockFlag = new object();

        public static void WriteErrLog(Exception ex)
        {
            // A null exception writes nothing and does not even take the lock.
            if (ex != null)
            {
                lock (lockFlag)
                {
                    FileStream fs = null;
                    try
                    {
                        string logDirectory = Path.Combine(System.Windows.Forms.Application.StartupPath, @"Log\ViceErrLog");
                        // The file name comes from the local date at the moment of writing, so
                        // entries written after midnight go to the next day's file.
                        string logFileName = Path.Combine(logDirectory, DateTime.Now.ToString("yyyyMMdd") + ".log");

                        if (!Directory.Exists(logDirectory))
                        {
                            Directory.CreateDirectory(logDirectory);
                        }
                        if (!File.Exists(logFileName))
                        {
                            fs = File.Create(logFileName);
                        }
                        else
                        {
                            File.SetAttributes(logFileName, FileAttributes.Normal); //把要写入的文件权限设置为可写
                            fs = File.Open(logFileName, FileMode.Append); //追加文件
                        }

                        if (fs != null)
                        {
                            // Builds one entry as labelled blocks: time to the millisecond, type
                            // name, message, throwing method and stack trace, each label on its
                            // own line. A blank or missing part leaves its label with nothing
                            // after it.
                            StringBuilder sb = new StringBuilder();
                            sb.Append("出现时间：\r\n");
                            sb.Append(string.Concat(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss fff"), "\r\n"));
                            sb.Append("异常类型：\r\n");
                            sb.Append(ex.GetType().ToString());
                            sb.Append("\r\n异常信息：\r\n");
                            if (!string.IsNullOrEmpty(ex.Message))
                            {
                                sb.Append(ex.Message);
                            }
                            sb.Append("\r\n异常方法：\r\n");
                            if (ex.TargetSite != null && !string.IsNullOrEmpty(ex.TargetSite.Name))
                            {
                                sb.Append(ex.TargetSite.Name);
                            }
                            sb.Append("\r\n异常堆栈：\r\n");
                            if (!string.IsNullOrEmpty(ex.StackTrace))
                            {
                                sb.Append(ex.StackTrace);
                            }
                            // Only one level of inner exception is reported; an inner exception
                            // nested inside it is not walked.
                            if (ex.InnerException != null)
                            {
                                sb.Append("\r\n\r\nInnerException异常信息：\r\n");
                                if (!string.IsNullOrEmpty(ex.InnerException.Message))
                                {
                                    sb.Append(ex.InnerException.Message);
                                }
                                sb.Append("\r\nInnerException异常方法：\r\n");
                                if (ex.InnerException.TargetSite != null && !string.IsNullOrEmpty(ex.InnerException.TargetSite.Name))
                                {
                                    sb.Append(ex.InnerException.TargetSite.Name);
                                }
                                sb.Append("\r\nInnerException异常堆栈：\r\n");
                                if (!string.IsNullOrEmpty(ex.InnerException.StackTrace))
                                {
                                    sb.Append(ex.InnerException.StackTrace);
                                }
                            }
                            // The dashed line plus a blank line separates consecutive entries in
                            // the same daily file.
                            sb.Append("\r\n--------------------------------------------------------------------\r\n\r\n");
                            // Encoding.GetBytes emits no byte-order mark, so the file gets none,
                            // even when newly created.
                            byte[] writeBuffer = Encoding.UTF8.GetBytes(sb.ToString());
                            fs.Write(writeBuffer, 0, writeBuffer.Length);
                            fs.Flush();
                        }
                    }
                    catch (Exception)
                    { }
                    finally
                    {
                        // Releasing the stream sits in its own try, so a failure while closing is
                        // also silent, and the lock is still released when the block exits.
                        try
                        {
                            if (fs != null)
                            {
                                fs.Close();
                                fs.Dispose();
                            }
                        }
                        catch (Exception)
                        { }
                    }
                }
            }
        }

        /// <summary>
        /// Writes info exactly as given, with no timestamp or line break added, so callers must
        /// supply their own separators. A null info fails at encoding; that exception is swallowed
        /// and nothing is written.
        /// </summary>
        public static void WriteInfoLog(string info)
        {
            lock (lockFlag)
            {
                FileStream fs = null;
                try
                {
                    string logDirectory = Path.Combine(System.Windows.Forms.Application.StartupPath, "Log");
                    string logFileName = Path.Combine(logDirectory, DateTime.Now.ToString("yyyyMMdd") + "_ViceInfoLog.log");

                    if (!Directory.Exists(logDirectory))
                    {
                        Directory.CreateDirectory(logDirectory);
                    }
                    // A missing file is created empty and written from the start; an existing one
                    // is opened for append so earlier entries are kept.
                    if (!File.Exists(logFileName))
                    {
                        fs = File.Create(logFileName);
                    }
                    else
                    {
                        File.SetAttributes(logFileName, FileAttributes.Normal); //把要写入的文件权限设置为可写
                        fs = File.Open(logFileName, FileMode.Append); //追加文件
                    }

                    if (fs != null)
                    {
                        byte[] writeBuffer = Encoding.UTF8.GetBytes(info);
                        fs.Write(writeBuffer, 0, writeBuffer.Length);
                        fs.Flush();
                    }
                }
                catch (Exception)
                { }
                finally
                {
                    try
                    {
                        if (fs != null)
                        {
                            fs.Close();
                            fs.Dispose();
                        }
                    }
                    catch (Exception)
                    { }
                }
            }
        }
    }
}

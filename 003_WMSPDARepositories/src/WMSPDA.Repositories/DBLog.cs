/*
 * Writes text and serialized objects to size-capped daily log files in a dblog folder beside the
 * application, and offers JSON and reflection helpers that turn objects into strings. Every write
 * goes through Log(string), which takes a shared static lock, makes sure the folder exists, asks
 * GetFileName for the current target file and writes one entry. Log(object) and LogErrorBO build
 * their entry text with SerializeObject before passing it to Log(string). GetFileName moves on to
 * a numbered file for the same day once a file grows past 10 MB.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using Newtonsoft.Json;

namespace WMSPDA.Repositories
{
    public class DBLog
    {
        /// <summary>
        /// Shared by every call to Log(string), so choosing the file and writing to it happen as
        /// one step within this process; a lock does not coordinate separate processes.
        /// </summary>
        private static readonly object LogLock = new object();

        /// <summary>
        /// 写系统运行日志[无异常日志的文件]
        /// </summary>
        /// <param name="info"></param>
        public static void Log(string info)
        {
            lock (LogLock)
            {
                string logPath = AppDomain.CurrentDomain.BaseDirectory + @"/dblog";
                if (!Directory.Exists(logPath))
                {
                    Directory.CreateDirectory(logPath);
                }
                string localfile = GetFileName();
                // Both branches write the same text followed by a line terminator: an existing
                // file is extended and a missing one is created.
                if (File.Exists(logPath + "/" + localfile))
                {
                    using (FileStream fs = new FileStream(logPath + "/" + localfile, FileMode.Append))
                    {
                        // Closing the writer flushes its buffered text to the stream before the
                        // using block disposes the stream.
                        StreamWriter m_streamWriter = new StreamWriter(fs);
                        m_streamWriter.WriteLine(info);
                        m_streamWriter.Close();
                        fs.Close();
                    }
                }
                else
                {
                    using (FileStream fs = new FileStream(logPath + "/" + localfile, FileMode.Create))
                    {
                        StreamWriter m_streamWriter = new StreamWriter(fs);
                        m_streamWriter.WriteLine(info);
                        m_streamWriter.Close();
                        fs.Close();
                    }
                }
            }
        }

        /// <summary>
        /// 获取录入数据文件或日志文件
        /// </summary>
        /// <returns>.log</returns>
        public static string GetFileName()
        {
            // Stays empty only if every name checked was an existing file over the size limit.
            string file = string.Empty;
            //文件存放目录
            string logPath = AppDomain.CurrentDomain.BaseDirectory + @"/dblog";
            string localfile = DateTime.Now.ToString("yyyyMMdd") + ".log";
            // Names are tried in order: the base name for the day, then the same name with suffix
            // 1, 2 and so on. Each numbered name is set in one pass and checked in the next.
            // Example: if the base file is 12 MB and the suffix-1 file is 3 MB, the suffix-1 file
            // is chosen.
            for (int i = 1; i < 9999; i++)
            {
                if (File.Exists(logPath + "/" + localfile))
                {
                    FileInfo fi = new FileInfo(logPath + "/" + localfile);
                    // 10485760 bytes is 10 × 1024 × 1024, so a file counts as full only once it
                    // exceeds 10 MB; a file exactly at the limit still takes entries.
                    if (fi.Length > 10485760)//文件大小超过10兆
                    {
                        localfile = DateTime.Now.ToString("yyyyMMdd") + i.ToString() + ".log";
                    }
                    else
                    {
                        file = localfile;
                        break;
                    }
                }
                else
                {
                    file = localfile;
                    break;
                }

            }
            // Reached when the loop runs out of candidates; the base file for the day is then used
            // even though it is over the limit.
            if (string.IsNullOrEmpty(file))
            {
                file = DateTime.Now.ToString("yyyyMMdd") + ".log";
            }
            return file;
        }

        /// <summary>
        /// 通过反射，获取实体对象的属性的值
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="t"></param>
        /// <param name="propertyname"></param>
        /// <returns></returns>
        public static string GetObjectPropertyValue<T>(T t, string propertyname)
        {
            // Looks up a public property by its exact name on the compile-time type T, not on the
            // runtime type of t. A missing property and a null value both give an empty string.
            var property = typeof(T).GetProperty(propertyname);
            if (property == null) return string.Empty;
            var o = property.GetValue(t, null);
            if (o == null) return string.Empty;
            return o.ToString();
        }

        /// <summary>
        /// 写系统运行日志
        /// </summary>
        /// <param name="bo"></param>
        public static void Log(object bo)
        {
            // Each entry is framed by start and end marker lines that carry the local time, so one
            // entry can be told apart from the next in the file.
            StringBuilder m_strBuild = new StringBuilder("--------------------------------开始[" + DateTime.Now.ToString() + "]--------------------------------\r\n");
            try
            {
                if (bo != null)
                {
                    Type m_type = bo.GetType();
                    m_strBuild.Append("新增" + m_type.Name + "\r\n");
                }

                // A null object adds nothing here, because SerializeObject returns an empty string
                // for null.
                m_strBuild.Append(SerializeObject(bo));
            }
            catch (Exception ex)
            {
                // A serialization failure is recorded in place of the JSON, so the entry is still
                // written.
                m_strBuild.Append("Log error: " + ex.Message);
            }
            m_strBuild.Append("\r\n--------------------------------结束[" + DateTime.Now.ToString() + "]--------------------------------\r\n");
            Log(m_strBuild.ToString());
        }

        /// <summary>
        /// 写出错BO日志
        /// </summary>
        /// <param name="bo"></param>
        public static void LogErrorBO(object bo)
        {
            // Unlike Log(object), this entry has no start or end markers, only a type-name line,
            // the JSON and a line break.
            StringBuilder m_strBuild = new StringBuilder("");
            try
            {
                if (bo != null)
                {
                    Type m_type = bo.GetType();
                    m_strBuild.Append("传入的XML: " + m_type.Name + "\r\n");
                }

                m_strBuild.Append(SerializeObject(bo));
            }
            catch (Exception ex)
            {
                m_strBuild.Append("Log error: " + ex.Message);
            }
            m_strBuild.Append("\r\n");
            Log(m_strBuild.ToString());
        }
        /// <summary>
        /// Returns the object's JSON, or an empty string when the object is null or serialization
        /// throws.
        /// </summary>
        public static string RetureStringToBo(object bo)
        {
            try
            {
                return SerializeObject(bo);
            }
            catch (Exception)
            {
               return "";
            }
          
        }
        /// <summary>
        /// Builds one line per object: Name=&lt;type name&gt;, then Name=value, pairs for each
        /// string, decimal, int, double or DateTime property, with null or empty values written as
        /// Name=,. Example: an object of type Item with Code "A1" and Qty 5 gives a line break,
        /// then Name=Item,Code=A1,Qty=5, then another line break.
        /// </summary>
        public static string GetBOPropertiesValue(object bo)
        {
            StringBuilder m_strBuild = new StringBuilder("");
            if (bo != null)
            {
                Type m_type = bo.GetType();
                m_strBuild.Append("\r\nName=" + m_type.Name + ",");
                System.Reflection.PropertyInfo[] m_BOProperty = m_type.GetProperties();
                object _value = null;
                string _BOproperty = string.Empty;

                foreach (System.Reflection.PropertyInfo m_p in m_BOProperty)
                {
                    _BOproperty = m_p.PropertyType.FullName;
                    _value = m_p.GetValue(bo, null);
                    if (m_p.PropertyType == typeof(System.String)
                        || m_p.PropertyType == typeof(decimal)
                        || m_p.PropertyType == typeof(int)
                        || m_p.PropertyType == typeof(double)
                        || m_p.PropertyType == typeof(DateTime))
                    {
                        if (_value != null && _value.ToString().Length > 0)
                        {
                            m_strBuild.Append(m_p.Name + "=" + _value.ToString() + ",");
                        }
                        else
                        {
                            m_strBuild.Append(m_p.Name + "=,");
                        }
                    }
                    else
                    {
                        // Other property types are skipped, except when the type's full name
                        // contains System.Collections.Generic and the value is enumerable. In that
                        // case each element is formatted by a recursive call and appended after
                        // the parent's line. A null collection fails the type test and is skipped.
                        if (_BOproperty.IndexOf("System.Collections.Generic") >= 0 && _value is System.Collections.IEnumerable)
                        {
                            foreach (var generic in (System.Collections.IEnumerable)_value)
                            {
                                m_strBuild.Append(GetBOPropertiesValue(generic));
                            }
                        }
                    }

                }
            }

            // The result always ends with a line break, so a null object yields just a line break.
            m_strBuild.Append("\r\n");
            return m_strBuild.ToString();
        }
        /// <summary>
        /// 序列化
        /// </summary>
        /// <param name="obj">对象</param>
        /// <returns></returns>
        public static string SerializeObject(object obj)
        {
            string _resultStr = string.Empty;
            // Null becomes an empty string rather than the JSON literal null.
            if (obj != null)
                _resultStr = JsonConvert.SerializeObject(obj);
            return _resultStr;
        }

        /// <summary>
        /// 反序列化
        /// </summary>
        /// <param name="json">json字符串</param>
        /// <returns></returns>
        public static T DeserializeObject<T>(string json)
        {
            // Passes the text straight to Json.NET, so invalid JSON surfaces as that library's
            // exception.
            return JsonConvert.DeserializeObject<T>(json);
        }
    }
}

/*
 * Extension methods that turn an object into indented XML and back with XmlSerializer.
 * Serialization writes through MyTextXmlWRiter, so the text has no declaration, no xmlns
 * attributes and CDATA text nodes. Both methods catch every exception and return <root></root> or
 * default(T) instead of throwing.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace ClassLibrary.Utilities
{
    public static class XmlSerializerUtil
    {
        private static readonly ConcurrentDictionary<string, XmlSerializer> serializerCache = new ConcurrentDictionary<string, XmlSerializer>();

        private static XmlSerializer getSerializer(Type type, Type[] types)
        {
            var key = new StringBuilder(type.AssemblyQualifiedName);
            if (types != null)
            {
                foreach (var t in types)
                {
                    key.Append('|').Append(t == null ? string.Empty : t.AssemblyQualifiedName);
                }
            }
            return serializerCache.GetOrAdd(key.ToString(), k => new XmlSerializer(type, types));
        }
        /// <summary>
        /// 将对象转换为XML字符
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="src"></param>
        /// <param name="types"></param>
        /// <returns></returns>
        public static string toXmlString<T>(this T src, Type[] types)
        {
            StringWriter sw = null;
            MyTextXmlWRiter xwrite = null;
            try
            {
                var sb = new StringBuilder();
                sw = new StringWriter(sb);

                var ns = new XmlSerializerNamespaces();
                // Mapping the empty prefix to the empty namespace stops the serializer from adding
                // the xsi and xsd xmlns attributes to the root element.
                ns.Add(string.Empty, string.Empty);//禁止增加多余的命名空间


                // types lists the extra types the serializer must know, such as derived classes
                // held in base-typed members.
                XmlSerializer xz = getSerializer(typeof(T), types);
                xwrite = new MyTextXmlWRiter(sw);
                xwrite.Formatting = Formatting.Indented;
                xwrite.Indentation = 2;
                xz.Serialize(xwrite, src, ns);
                // The text is read from the StringBuilder before the writers close; the finally
                // block then releases both.
                string strxwrite = sb.ToString();
                sw.Close();
                return strxwrite;
            }
            catch (Exception e)
            {
                e.ToString();
                return "<root></root>";
            }
            finally
            {
                if (sw != null)
                {
                    sw.Dispose();
                }

                if (xwrite != null)
                {
                    xwrite.Close();
                }
            }
        }

        /// <summary>
        /// 将XML字符转换为对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="xml"></param>
        /// <returns></returns>
        public static T xmlToObject<T>(this string xml)
        {
            // Null or empty input returns default(T) without building a serializer.
            if (string.IsNullOrEmpty(xml))
            {
                return default(T);
            }

            try
            {
                using (StringReader sr = new StringReader(xml))
                {
                    // Unlike toXmlString, no extra types are passed here, so the XML must map onto
                    // T by itself.
                    XmlSerializer ser = new XmlSerializer(typeof(T));
                    return (T)ser.Deserialize(sr);
                }
            }
            catch (Exception e)
            {
                e.ToString();
                return default(T);
            }
        }


    }
}

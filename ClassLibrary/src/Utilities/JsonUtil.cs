/*
 * Static extension helpers that convert objects to and from JSON with Newtonsoft.Json,
 * dictionaries to and from JSON, and objects to and from XML with XmlSerializer, and that convert
 * JSON and XML into each other. The methods hold no shared state, and only the UTF-8 overload of
 * XMLToObject calls another method here. The two date-formatting variants use the same "yyyy-MM-dd
 * HH:mm:ss" pattern, so text written by one can be read by the other.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace ClassLibrary.Utilities
{
    public static class JsonUtil
    {
        /// <summary>
        /// Object to Json string
        /// </summary>
        /// <typeparam name="T">Model</typeparam>
        /// <param name="t">Model对象</param>
        /// <returns>Json String</returns>
        public static string Object2JsonStringWithDefault<T>(this T t)
        {
            // With null settings, only any global JsonConvert.DefaultSettings apply; typeof(T)
            // matters only when those defaults use TypeNameHandling.Auto.
            return JsonConvert.SerializeObject(t, typeof(T), (JsonSerializerSettings)null);
        }


        /// <summary>
        /// Object to Json string
        /// </summary>
        /// <typeparam name="T">Model</typeparam>
        /// <param name="t">Model对象</param>
        /// <returns>Json String</returns>
        public static string Object2JsonStringWithDateTimeFormat<T>(this T t)
        {
            IsoDateTimeConverter timeFormat = new IsoDateTimeConverter();
            // DateTime values are written in this fixed shape with no "T", fraction or offset, so
            // time-zone information is dropped.
            timeFormat.DateTimeFormat = "yyyy-MM-dd HH:mm:ss";

            return JsonConvert.SerializeObject(t, new JsonConverter[] { timeFormat });
        }


        /// <summary>
        /// Object to Json string
        /// </summary>
        /// <typeparam name="T">Model</typeparam>
        /// <param name="t">Model对象</param>
        /// <returns>Json String</returns>
        public static string Object2JsonStringWithNull<T>(this T t)
        {
            // Null properties are left out of the output, and the result is indented.
            return JsonConvert.SerializeObject(t, typeof(T), Newtonsoft.Json.Formatting.Indented, new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore,
            });
        }


        /// <summary>
        /// 无类型
        /// </summary>
        public static string NoneObject2JsonStringWithNull(this object t)
        {
            // Serializes using the runtime type of t and default settings.
            return JsonConvert.SerializeObject(t);
        }

        /// <summary>
        /// 字典转为json字符串
        /// </summary>
        public static string Dic2JsonString(Dictionary<string, object> t)
        {
            return JsonConvert.SerializeObject(t, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// 字典转为json字符串
        /// </summary>
        public static string SerializeDictionaryToJsonString<TKey, TValue>(this Dictionary<TKey, TValue> dict)
        {
            // An empty dictionary yields an empty string instead of "{}", and a null dictionary
            // throws at the Count check.
            if (dict.Count == 0)
                return "";
            return JsonConvert.SerializeObject(dict);
        }

 

        /// <summary>
        /// 把json的字符串转为字典
        /// </summary>
        public static Dictionary<TKey, TValue> DeserializeStringToDictionary<TKey, TValue>(this string jsonStr)
        {
            // Null or empty input yields an empty dictionary, but the JSON literal null still
            // yields null from DeserializeObject.
            if (string.IsNullOrEmpty(jsonStr))
                return new Dictionary<TKey, TValue>();
            return JsonConvert.DeserializeObject<Dictionary<TKey, TValue>>(jsonStr);
        }


        /// <summary>
        /// Json String to Object
        /// </summary>
        /// <typeparam name="T">Model</typeparam>
        /// <param name="t">Json String</param>
        /// <returns>Model对象</returns>
        public static T JsonString2Object<T>(this string t)
        {
            return JsonConvert.DeserializeObject<T>(t);
        }


        /// <summary>
        /// Json String to Object
        /// </summary>
        /// <typeparam name="T">Model</typeparam>
        /// <param name="t">Json String</param>
        /// <returns>Model对象</returns>
        public static T JsonString2ObjectWithDateTimeFormat<T>(this string t)
        {
            IsoDateTimeConverter timeFormat = new IsoDateTimeConverter();
            timeFormat.DateTimeFormat = "yyyy-MM-dd HH:mm:ss";

            // Date strings are parsed exactly against the same pattern the writer uses; any other
            // shape makes deserialization throw.
            return JsonConvert.DeserializeObject<T>(t, new JsonConverter[] { timeFormat });
        }


        /// <summary>
        /// Json String to 匿名类型对象
        /// </summary>
        public static T JsonString2AnonymousType<T>(this string t)
        {
            // Makes the same call as JsonString2Object.
            return JsonConvert.DeserializeObject<T>(t);
        }


        /// <summary>
        /// Object to XML
        /// </summary>
        /// <typeparam name="T">Model</typeparam>
        /// <param name="t">Model对象</param>
        /// <returns>XML</returns>
        public static string ObjectToXML<T>(this T t)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            using (MemoryStream stream = new MemoryStream())
            {
                // Mapping the empty prefix to the empty namespace stops the serializer from adding
                // the usual xsi and xsd namespace declarations to the root element.
                XmlSerializerNamespaces nsSerializer = new XmlSerializerNamespaces();
                nsSerializer.Add(string.Empty, string.Empty);
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));
                xmlSerializer.Serialize(stream, t, nsSerializer);
                // Rewinds the stream to the start after writing; without this, ReadToEnd would
                // return an empty string.
                stream.Position = 0;
                using (StreamReader reader = new StreamReader(stream))
                {
                    return reader.ReadToEnd();
                }
            }
        }


        /// <summary>
        /// XML to Object 
        /// </summary>
        /// <typeparam name="T">Model</typeparam>
        /// <param name="source">XML</param>
        /// <returns>Model对象</returns>
        public static T XMLToObject<T>(this string source)
        {
            Encoding encoding = Encoding.UTF8;

            // Uses UTF-8 bytes when no encoding is given.
            return XMLToObject<T>(source, encoding);
        }


        /// <summary>
        /// XML to Object 
        /// </summary>
        /// <typeparam name="T">Model</typeparam>
        /// <param name="source">XML</param>
        /// <returns>Model对象</returns>
        public static T XMLToObject<T>(this string source, Encoding encoding)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            // The XML text is first encoded into bytes with the given encoding, and those bytes
            // are then parsed.
            using (MemoryStream stream = new MemoryStream(encoding.GetBytes(source)))
            using (XmlReader xmlReader = XmlReader.Create(stream, new XmlReaderSettings { XmlResolver = null, DtdProcessing = DtdProcessing.Prohibit }))
            {
                return (T)serializer.Deserialize(xmlReader);
            }
        }


        /// <summary>
        /// Json to Xml
        /// </summary>
        /// <param name="json">Json字符串</param>
        /// <returns>Xml字符串</returns>
        public static string Json2Xml(this string json)
        {
            // The JSON reader presents JSON as XML with a root element named "root" and a type
            // attribute on each element; the Max quotas lift the reader's size limits.
            XmlDictionaryReader reader = JsonReaderWriterFactory.CreateJsonReader(Encoding.UTF8.GetBytes(json), XmlDictionaryReaderQuotas.Max);
            XmlDocument doc = new XmlDocument();
            doc.Load(reader);
            return doc.OuterXml;
        }


        /// <summary>
        /// Xml to Json
        /// </summary>
        /// <param name="xml">Xml字符串</param>
        /// <returns>Json字符串</returns>
        public static string xml2Json(this string xml)
        {
            XmlDocument doc = new XmlDocument();
            // No resolver is set, so no external entities or DTDs are fetched while loading.
            doc.XmlResolver = null;
            doc.LoadXml(xml);
            // Attributes become properties prefixed with "@", and an XML declaration becomes a
            // "?xml" property.
            return JsonConvert.SerializeXmlNode(doc);
        }

        /// <summary>
        /// 转义要放进 JSON 字符串值的文本（反斜杠、双引号）；null 原样返回
        /// </summary>
        public static string EscapeJsonString(string value)
        {
            // Backslashes are doubled before quotes are escaped, because the other order would
            // double the backslash just added before each quote. For example, a"b\ becomes a\"b\\.
            // Only these two characters change.
            return value == null ? value : value.Replace("\\", "\\\\").Replace("\"", "\\\"");
        }

    }
}

/*
 * An XmlTextWriter that writes non-empty element text without "]]>" as a CDATA section and never writes the
 * XML declaration. XmlSerializerUtil.toXmlString serializes through it.
 */
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Text;

namespace ClassLibrary.Utilities
{
    /// <summary>
    /// 自定义作为XML基础操作的类
    /// </summary>
    public class MyTextXmlWRiter : XmlTextWriter
    {
        public MyTextXmlWRiter(Stream w, Encoding encoding)
            : base(w, encoding)
        { }

        public MyTextXmlWRiter(string filename, Encoding encoding)
            : base(filename, encoding)
        { }

        public MyTextXmlWRiter(TextWriter w)
            : base(w)
        { }

        public override void WriteString(string text)
        {
            try
            {
                // Null or empty text writes nothing, so the element stays empty instead of holding
                // an empty CDATA section.
                if (WriteState == WriteState.Attribute || (text != null && text.Contains("]]>")))
                    base.WriteString(text);
                else if (!string.IsNullOrEmpty(text))
                    WriteCData(text);
            }
            catch
            {
                throw;
            }
        }


        /// <summary>
        /// Empty on purpose, so no &lt;?xml ...?&gt; line is written.
        /// </summary>
        public override void WriteStartDocument() { }


    }
}

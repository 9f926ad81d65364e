/*
 * Reads and writes a small XML envelope around an Encrypt element. extract returns a three-slot
 * object array: slot 0 is AesException.OK, slot 1 is the text of the first Encrypt element, and
 * slot 2 stays null. generate formats an envelope from its four strings.
 */
using System;
using System.Xml;

namespace ClassLibrary.SynevexSign
{
    public class DigstXMLParse
    {
        
        public static Object[] extract(string xmltext)
        {
            object[] rst = new object[3];
            try
            {
                XmlDocument doc = new XmlDocument();
                // A null XmlResolver keeps LoadXml from fetching external DTDs or entities.
                doc.XmlResolver = null;
                doc.LoadXml(xmltext);
                XmlNodeList nodelist1 = doc.FirstChild.SelectNodes("//Encrypt");
                rst[0] = AesException.OK;
                rst[1] = nodelist1[0].InnerText;
                return rst;
            }
            catch (Exception e)
            {
                // Any failure becomes ParseXmlError, including a missing Encrypt element that
                // leaves nodelist1[0] null. The original exception is not kept.
                e.ToString();
                throw new AesException(AesException.ParseXmlError);
            }
        }
        
        public static string generate(string encrypt, string signature, string timestamp, string nonce)
        {
            // encrypt, signature and nonce go inside CDATA sections, while timestamp is inserted
            // bare; all four values are inserted unchanged.
            string format = "<xml>\n"
                    + "<Encrypt><![CDATA[{0}]]></Encrypt>\n"
                    + "<MsgSignature><![CDATA[{1}]]></MsgSignature>\n"
                    + "<TimeStamp>{2}</TimeStamp>\n" + "<Nonce><![CDATA[{3}]]></Nonce>\n"
                    + "</xml>";

            return string.Format(format, encrypt, signature, timestamp, nonce);
        }
    }
}

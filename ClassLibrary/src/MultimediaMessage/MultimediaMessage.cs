/*
 * Describes a message with sender, addressee, title, body, summary, web and mobile addresses, HTML
 * bodies and status flags, all held as strings. The three DateTime members carry JsonIgnore, so
 * Newtonsoft.Json leaves them out when serializing and leaves them at their default value when
 * deserializing.
 */
using ClassLibrary.TableStructure;
using Newtonsoft.Json;
using System;

namespace ClassLibrary.MultimediaMessage
{
    public class MultimediaMessage
    {
        public string sender { get; set; }
        public string addressee { get; set; }
        public string title { get; set; }
        public string content { get; set; }
        public string resume { get; set; }
        public string messAddrWeb { get; set; }
        public string messAddrMobile { get; set; }
        public string htmlContentWeb { get; set; }
        public string htmlContentMobile { get; set; }
        public string classification { get; set; }
        public string importanceLevel { get; set; }
        public string readed { get; set; }

        [JsonIgnore]
        public DateTime termValidity { get; set; }

        public string top { get; set; }
        public string state { get; set; }

        [JsonIgnore]
        public DateTime createTime { get; set; }

        [JsonIgnore]
        public DateTime updateTime { get; set; }
    }
}

/*
 * Describes one upload from a client: who sent it and from where, the business period it covers,
 * transaction counts and money totals, plus audit fields. Extra values go as rows in dataAttrs.
 * Each row has a name, description and value, and carries an uploadDataId field.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Data.SqlClient;
using ClassLibrary.TableStructure;
using System.Web;
using ClassLibrary.UIShow;

namespace ClassLibrary.Entities
{
    public class ClientUploadData
    {
        public string id { get; set; }
        public string accountId { get; set; }
        public string clientVersion { get; set; }
        public string clientIp { get; set; }
        public string clientId { get; set; }
        public string clientOsVersion { get; set; }
        public DateTime clientUploadTime { get; set; }
        public DateTime busiStartTime { get; set; }
        public DateTime busiEndTime { get; set; }
        /// <summary>
        /// The three counts are set on their own; nothing here makes cashTransCount plus
        /// mobileTransCount equal totalTransCount.
        /// </summary>
        public int totalTransCount { get; set; }
        public int cashTransCount { get; set; }
        public int mobileTransCount { get; set; }
        /// <summary>
        /// totalProfit is stored as given and is not worked out here from totalAmout minus
        /// totalCost.
        /// </summary>
        public double totalAmout { get; set; }
        public double totalCost { get; set; }
        public double totalProfit { get; set; }
        public string creator { get; set; }
        public DateTime createTime { get; set; }
        public DateTime updateTime { get; set; }
        public string lastModifiedBy { get; set; }
        public string remark { get; set; }
        /// <summary>
        /// No constructor sets this list, so it stays null until assigned.
        /// </summary>
        public List<ClientUploadDataAttr> dataAttrs { get; set; }
    }

    public class ClientUploadDataAttr
    {
        public string uploadDataId { get; set; }
        public string attrName { get; set; }
        public string attrDesc { get; set; }
        public string attrValue { get; set; }
        public string creator { get; set; }
        public DateTime createTime { get; set; }
        public DateTime updateTime { get; set; }
        public string lastModifiedBy { get; set; }
        public string remark { get; set; }
    }
}

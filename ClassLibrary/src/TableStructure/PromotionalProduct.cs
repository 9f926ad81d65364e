namespace ClassLibrary.TableStructure
{
    /// <summary>
    /// 积分兑换的赠品
    /// </summary>
    public class PromotionalProduct
    {
        public string id { get; set; }
        public string warehouseId { get; set; }
        public string comCode { get; set; }
        public string comName { get; set; }
        public string comUnit { get; set; }
        public string comCategory { get; set; }
        public double comStock { get; set; }
        public string sponsorId { get; set; }
        public double marketValue { get; set; }
        public double costPrice { get; set; }
        public double exchangeCost { get; set; }
        public string deleteState { get; set; }
        public string changeAuthority { get; set; }
        public string creator { get; set; }
        public string createTime { get; set; }
        public string updateTime { get; set; }
        public string lastModifiedBy { get; set; }
        public string comment { get; set; }
    }
}

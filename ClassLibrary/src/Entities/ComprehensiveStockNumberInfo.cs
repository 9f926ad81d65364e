/*
 * Pairs a stock quantity, kept as a double so it can be fractional, with the name of its unit.
 */
namespace ClassLibrary.Entities
{
    public class ComprehensiveStockNumberInfo
    {
        public double comprehensiveStockNumber{get;set;}
        public string comprehensiveStockNumberUnit{get;set;}
    }
}

using System;

namespace ClassLibrary.UIShow
{
    public class TypeShow
    {
        /// <summary>
        /// 取值
        /// </summary>
        public string TypeValue { get; set; }
        /// <summary>
        /// 取值名称
        /// </summary>
        public string TypeName { get; set; }
        /// <summary>
        /// 取值代码
        /// </summary>
        public string TypeCode { get; set; }
    }
}

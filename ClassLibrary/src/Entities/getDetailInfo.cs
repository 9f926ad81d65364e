/*
 * Wraps a list of PayChannelInfo objects under the property name chanels; the list stays null
 * until assigned.
 */
using System.Collections.Generic;
using ClassLibrary.TableStructure;

namespace ClassLibrary.Entities
{
    public class getDetailInfo
    {
        public List<PayChannelInfo> chanels { get; set; }
    }
}

/*
 * Holds one entry of the product category hierarchy. Every property is backed by a private field,
 * and the accessors contain no logic. status and is_parent start at 1, and every other member
 * starts at null. id, parent_id and account_id are plain strings, and nothing here checks that
 * they match anything.
 */
using System;

namespace ClassLibrary.UIShow
{
    /// <summary>
    /// 商品的分类层级
    /// </summary>
    public class ProductTypeShow
    {
        private string _id;
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        private string _parent_id;
        public string parent_id
        {
            get { return _parent_id; }
            set { _parent_id = value; }
        }
        private string _name;
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// A new instance reports status 1 until it is set; assigning null clears it.
        /// </summary>
        private int? _status = 1;
        public int? status
        {
            get { return _status; }
            set { _status = value; }
        }
        private int? _sort_order;
        public int? sort_order
        {
            get { return _sort_order; }
            set { _sort_order = value; }
        }
        /// <summary>
        /// is_parent also starts at 1 instead of null, so a newly created entry reads 1 until it is
        /// changed.
        /// </summary>
        private int? _is_parent = 1;
        public int? is_parent
        {
            get { return _is_parent; }
            set { _is_parent = value; }
        }
        private string _icon;
        public string icon
        {
            get { return _icon; }
            set { _icon = value; }
        }
        private string _remark;
        public string remark
        {
            get { return _remark; }
            set { _remark = value; }
        }
        private int? _frequency;
        public int? frequency
        {
            get { return _frequency; }
            set { _frequency = value; }
        }
        /// <summary>
        /// create_time and update_time are nullable, so an unset time stays null rather than
        /// DateTime.MinValue.
        /// </summary>
        private DateTime? _create_time;
        public DateTime? create_time
        {
            get { return _create_time; }
            set { _create_time = value; }
        }
        private DateTime? _update_time;
        public DateTime? update_time
        {
            get { return _update_time; }
            set { _update_time = value; }
        }
        private string _account_id;
        public string account_id
        {
            get { return _account_id; }
            set { _account_id = value; }
        }
        
    }
}

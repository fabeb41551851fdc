/*
 * Marks a property with the data-source column it maps to, and with whether that column is an
 * identity or a key. At most one attribute is allowed per property, and DataField stays null when
 * the parameterless constructor is used.
 */
using System;

namespace PrireTor.Persistents
{
    /// <summary>
    /// 支持的数据源列属性
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class DbColumnAttribute : Attribute
    {
        /// <summary>
        /// 指定数据源的列索引名称
        /// </summary>
        public string DataField { get; set; }

        /// <summary>
        /// 指定属性值是否自动增量的
        /// </summary>
        public bool IsIdentity { get; set; }

        /// <summary>
        /// 指定属性是否对象的主键
        /// </summary>
        public bool IsKey { get; set; }

        /// <summary>
        /// 创建 DbColumnAttribute 类的实例
        /// </summary>
        public DbColumnAttribute()
        {
        }

        /// <summary>
        /// 创建 DbColumnAttribute 类的实例
        /// </summary>
        /// <param name="dataField">指定数据源的列索引名称</param>
        public DbColumnAttribute(string dataField)
        {
            DataField = dataField;
        }
    }
}

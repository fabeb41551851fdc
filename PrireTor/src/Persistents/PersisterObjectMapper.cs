/*
 * Maps the rows of a data reader to objects of T: each column goes to the public settable property
 * of the same name, ignoring case (or the one whose DbColumnAttribute names the column). Columns
 * with no such property and null cells are skipped, and values are converted to the property's
 * type, since SQLite hands integers back as Int64 and dates as text. One mapper per type is built
 * on first use and shared.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Reflection;

namespace PrireTor.Persistents
{
    public class PersisterObjectMapper<T> where T : new()
    {
        private static readonly PersisterObjectMapper<T> _instance = new PersisterObjectMapper<T>();
        private readonly Dictionary<string, PropertyInfo> _properties = new Dictionary<string, PropertyInfo>(StringComparer.OrdinalIgnoreCase);

        private PersisterObjectMapper()
        {
            foreach (PropertyInfo property in typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (property.GetSetMethod() == null || property.GetIndexParameters().Length > 0)
                    continue;
                DbColumnAttribute column = (DbColumnAttribute)Attribute.GetCustomAttribute(property, typeof(DbColumnAttribute));
                _properties[column != null && column.DataField != null ? column.DataField : property.Name] = property;
            }
        }

        public static PersisterObjectMapper<T> Get()
        {
            return _instance;
        }

        public List<T> Map(IDataReader reader)
        {
            PropertyInfo[] columns = new PropertyInfo[reader.FieldCount];
            for (int i = 0; i < columns.Length; i++)
            {
                _properties.TryGetValue(reader.GetName(i), out columns[i]);
            }
            List<T> list = new List<T>();
            while (reader.Read())
            {
                T item = new T();
                for (int i = 0; i < columns.Length; i++)
                {
                    if (columns[i] == null || reader.IsDBNull(i))
                        continue;
                    object value = reader.GetValue(i);
                    Type type = Nullable.GetUnderlyingType(columns[i].PropertyType) ?? columns[i].PropertyType;
                    if (!type.IsInstanceOfType(value))
                        value = Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
                    columns[i].SetValue(item, value, null);
                }
                list.Add(item);
            }
            return list;
        }
    }
}

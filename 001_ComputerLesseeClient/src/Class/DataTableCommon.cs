/*
 * Builds a DataTable from a list by reflection, with one column per public instance property of T.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;

namespace ComputerLesseeClient.Class
{
    public static class DataTableCommon
    {
        /// <summary>
        /// List转DataTable：每个公共属性一列（可空类型取其基础类型），每个元素一行
        /// </summary>
        public static DataTable ListToDataTable<T>(List<T> list)
        {
            DataTable dt = new DataTable(typeof(T).Name);
            PropertyInfo[] properties = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance);
            foreach (PropertyInfo property in properties)
            {
                // A DataTable column cannot take Nullable<T> as its type, so an int? property
                // becomes an int column whose missing values are DBNull.
                dt.Columns.Add(property.Name, Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType);
            }
            // A null list yields a table that has columns but no rows.
            if (list != null)
            {
                foreach (T item in list)
                {
                    DataRow dr = dt.NewRow();
                    foreach (PropertyInfo property in properties)
                    {
                        // DataRow cells take DBNull rather than null, so null property values are
                        // stored as DBNull.Value.
                        dr[property.Name] = property.GetValue(item, null) ?? DBNull.Value;
                    }
                    dt.Rows.Add(dr);
                }
            }
            return dt;
        }
    }
}

/*
 * Extension methods that copy the named columns' values from one DataRow into another, optionally
 * passing each value through a conversion function first. The params-only overload forwards to the
 * converting overload with no converter.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace CommonExtend.DataTableEx
{
    public static class Row
    {
        /// <summary>
        /// 将一行的指定列拷贝到另外一个DataRow
        /// </summary>
        /// <param name="source"></param>
        /// <param name="target"></param>
        /// <param name="columnNames"></param>
        public static void CopyTo(this DataRow source, DataRow target, params string[] columnNames)
        {
            // The null binds to the converter parameter, so values are copied unchanged.
            source.CopyTo(target, null, columnNames);
        }

        /// <summary>
        /// 将一行的指定列拷贝到另外一个DataRow（可进行类型转换）
        /// </summary>
        /// <param name="source"></param>
        /// <param name="target"></param>
        /// <param name="convertor"></param>
        /// <param name="columnNames"></param>
        public static void CopyTo(this DataRow source, DataRow target, Func<object, object> convertor = null, params string[] columnNames)
        {
            // A null or empty name list leaves the target row untouched.
            if (columnNames == null || columnNames.Length == 0)
            {
                return;
            }
            foreach (var col in columnNames)
            {
                // Each name must exist in both rows, or the row indexer throws. The converter
                // receives DBNull.Value for null cells.
                target[col] = convertor == null ? source[col] : convertor(source[col]);
            }
        }
    }
}

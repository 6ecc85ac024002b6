using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace CommonExtend.DataTableEx
{
    /// <summary>
    /// 表的扩展方法集合
    /// </summary>
    public static class Table
    {
        #region 数值方法

        /// <summary>
        /// 从一个datatable里把指定列的行全部复制过来
        /// </summary>
        /// <param name="dt">要被复制的DataTable</param>
        /// <param name="columnNames">指定列</param>
        /// <returns></returns>
        public static DataTable CopyTo(this DataTable dt, params string[] columnNames)
        {
            // The new table keeps only the table name and each column's name and type. Keys,
            // constraints and expressions are not carried over.
            var result = new DataTable(dt.TableName);
            // Names that dt lacks are skipped silently. A name listed twice makes Columns.Add
            // throw a DuplicateNameException.
            foreach (var colname in columnNames)
            {
                if (dt.Columns.Contains(colname))
                {
                    result.Columns.Add(dt.Columns[colname].ColumnName, dt.Columns[colname].DataType);
                }
            }

            foreach (DataRow row in dt.Rows)
            {
                var newrow = result.NewRow();
                // Rows keep source order. With no matching columns, the result still gets one
                // empty row per source row.
                result.Rows.Add(newrow);
                foreach (DataColumn colname in result.Columns)
                {
                    newrow[colname.ColumnName] = row[colname.ColumnName];
                }
            }
            return result;
        }

        #endregion

        #region 委托相关
        /// <summary>
        /// 遍历一个DataTable里的所有列
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="action"></param>
        public static void ForEachColumn(this DataTable dt, Action<DataColumn> action)
        {
            // The action must not add or remove columns, because that changes the collection being
            // enumerated.
            foreach (DataColumn col in dt.Columns)
            {
                action(col);
            }
        }

        /// <summary>
        /// 遍历一个DataTable里的所有行
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="action"></param>
        public static void ForEachRow(this DataTable dt, Action<DataRow> action)
        {
            // The action must not add or remove rows, because that changes the collection being
            // enumerated.
            foreach (DataRow r in dt.Rows)
            {
                action(r);
            }
        }

        #endregion

        #region 用Linq获取列和行
        /// <summary>
        /// 获取所有列
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static IEnumerable<DataColumn> AllColumns(this DataTable dt)
        {
            // This is lazy: columns are read only when the sequence is enumerated, so changes made
            // before that are seen.
            foreach (DataColumn col in dt.Columns)
            {
                yield return col;
            }
        }

        /// <summary>
        /// 使用Linq获取所有行
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static IEnumerable<DataRow> AllRows(this DataTable dt)
        {
            foreach (DataRow row in dt.Rows)
            {
                yield return row;
            }
        }
        #endregion

        #region 获取头一行，通用版

        /// <summary>
        /// 从DataTable中获取头一行，如果没有行，则返回null
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static DataRow FirstRow(this DataTable dt)
        {
            // An empty table gives null, not an exception, so callers must check for null.
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 按指定条件获取第一行
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="isTure">条件函数</param>
        /// <returns></returns>
        public static DataRow FirstRow(this DataTable dt, Func<DataRow, bool> isTure)
        {
            // Rows are scanned in table order and the scan stops at the first match. The result is
            // null when nothing matches.
            foreach (DataRow row in dt.Rows)
            {
                if (isTure(row))
                {
                    return row;
                }
            }
            return null;
        }

        /// <summary>
        /// 按指定条件获取第一行
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="filterExpression"></param>
        /// <returns></returns>
        public static DataRow FirstRow(this DataTable dt, string filterExpression)
        {
            // The filter uses DataTable.Select syntax, and an invalid expression throws. Without a
            // sort, which row is first depends on Select's default order.
            var rows = dt.Select(filterExpression);
            if (rows.Length > 0)
            {
                return rows[0];
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 按指定条件获取第一行
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="filterExpression"></param>
        /// <param name="sort"></param>
        /// <returns></returns>
        public static DataRow FirstRow(this DataTable dt, string filterExpression, string sort)
        {
            // The sort decides which row is first. For example, a sort of "ID desc" returns the
            // matching row with the largest ID.
            var rows = dt.Select(filterExpression, sort);
            if (rows.Length > 0)
            {
                return rows[0];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 按指定条件获取第一行
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="filterExpression"></param>
        /// <param name="sort"></param>
        /// <param name="recordStates"></param>
        /// <returns></returns>
        public static DataRow FirstRow(this DataTable dt, string filterExpression, string sort, DataViewRowState recordStates)
        {
            // recordStates chooses which row versions are searched, so deleted or original rows
            // can also be returned.
            var rows = dt.Select(filterExpression, sort, recordStates);
            if (rows.Length > 0)
            {
                return rows[0];
            }
            else
            {
                return null;
            }
        }

        #endregion

        #region 获取最后一行，通用版
        /// <summary>
        /// 获取最后一行，如果没有行，则返回null
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static DataRow LastRow(this DataTable dt)
        {
            // This is the last row by position in Rows, not by any sort or view.
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[dt.Rows.Count - 1];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 按指定条件获取最后一行
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="isTure"></param>
        /// <returns></returns>
        public static DataRow LastRow(this DataTable dt, Func<DataRow, bool> isTure)
        {
            // The loop walks backwards, so the first match found is the last one in table order.
            for (int i = dt.Rows.Count - 1; i >= 0; i--)
            {
                if (isTure(dt.Rows[i]))
                {
                    return dt.Rows[i];
                }
            }
            return null;
        }
        #endregion

        #region 选择、去重、聚合查询Linq版
        /// <summary>
        /// 选择数据，用法如：TB_Temperature_06_02_BGXX.SelectRows(row => (int)row["TEM_TIME"] <=10 && row.IsNull("TEM_NWD_BAD") && (bool)row["TEM_NWD_EN"] == true)
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="isTure">条件谓词</param>
        /// <returns>数据集中符合条件的行</returns>
        public static List<DataRow> SelectRows(this DataTable dt, Func<DataRow, bool> isTure)
        {
            // The list holds the table's own rows, not copies, so editing them edits the table.
            // The list is empty, never null, when nothing matches.
            var list = new List<DataRow>();
            foreach (DataRow row in dt.Rows)
            {
                if (isTure(row))
                {
                    list.Add(row);
                }
            }
            return list;
        }


        #region 数据去重复
        /// <summary>
        /// 数据去重复,用法如：result = result.DistinctRows((r1, r2) => (int)r1["type"] == (int)r2["type"])
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="isTure">判断同一个</param>
        /// <returns></returns>
        public static List<DataRow> DistinctRows(this DataTable dt, Func<DataRow, DataRow, bool> isTure)
        {
            // The first row of each set judged equal is kept. The predicate runs against every
            // kept row, so 1000 distinct rows cost 0+1+...+999 = 499,500 calls.
            var result = new List<DataRow>();
            foreach (DataRow row in dt.Rows)
            {
                // The kept row is passed first and the current row second.
                if (!result.Exists(r => isTure(r, row)))
                {
                    result.Add(row);
                }
            }
            return result;
        }
        #endregion

        #region 分组
        /// <summary>
        /// 按指定表达式进行分组
        /// </summary>
        /// <typeparam name="TKey"></typeparam>
        /// <param name="dt"></param>
        /// <param name="keySelector"></param>
        /// <returns></returns>
        public static IEnumerable<IGrouping<TKey, DataRow>> GroupRowsBy<TKey>(this DataTable dt, Func<DataRow, TKey> keySelector)
        {
            // Grouping is deferred until the result is enumerated. Groups come out in the order
            // their keys first appear.
            return dt.AllRows().GroupBy(keySelector);
        }
        #endregion

        #region 排序
        /// <summary>
        /// 按指定表达式进行排序
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="sortString">类似于：FILL_TIME asc, TEM_CODE asc, MD asc</param>
        /// <returns></returns>
        public static DataTable Sort(this DataTable dt, string sortString)
        {
            // This changes the sort on the source table's own DefaultView, and the change remains
            // after the call. An invalid sort string throws.
            dt.DefaultView.Sort = sortString;
            // Clone copies the schema only. Rows are added as value arrays, so the result holds
            // new rows in the Added state, not linked to dt.
            DataTable dtSort = dt.Clone();
            // The DefaultView's RowFilter and RowStateFilter also apply, so rows they hide are
            // left out.
            foreach (DataRowView drv in dt.DefaultView)
            {
                dtSort.Rows.Add(drv.Row.ItemArray);
            }
            return dtSort;
        }
        #endregion

        #region 聚合
        /// <summary>
        /// 查找数据集中的最小值
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="resultSelector"></param>
        /// <returns></returns>
        public static TResult Min<TResult>(this DataTable dt, Func<DataRow, TResult> resultSelector)
        {
            // Enumerable.Min on an empty table throws for a non-nullable value TResult, and
            // returns null for reference or nullable types.
            return dt.AllRows().Min(resultSelector);
        }

        /// <summary>
        /// 查找数据集中的最大值
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="resultSelector"></param>
        /// <returns></returns>
        public static TResult Max<TResult>(this DataTable dt, Func<DataRow, TResult> resultSelector)
        {
            // Enumerable.Max on an empty table throws for a non-nullable value TResult, and
            // returns null for reference or nullable types.
            return dt.AllRows().Max(resultSelector);
        }

        /// <summary>
        /// Computes the sum of the sequence of System.Nullable<T>(Decimal)?(System.Decimal?) values obtained by invoking a transform function on each element of the input sequence.
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="selector"></param>
        /// <returns></returns>
        public static decimal? Sum(this DataTable dt, Func<DataRow, decimal?> selector)
        {
            // Nullable sums skip null values. An empty table gives 0, not null.
            return dt.AllRows().Sum(selector);
        }

        /// <summary>
        /// Computes the sum of the sequence of System.Int32(Decimal)?(System.Decimal?) values obtained by invoking a transform function on each element of the input sequence.
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="selector"></param>
        /// <returns></returns>
        public static decimal Sum(this DataTable dt, Func<DataRow, decimal> selector)
        {
            return dt.AllRows().Sum(selector);
        }

        /// <summary>
        /// Computes the sum of the sequence of System.Int32(Double)?(System.Double?) values obtained by invoking a transform function on each element of the input sequence.
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="selector"></param>
        /// <returns></returns>
        public static double? Sum(this DataTable dt, Func<DataRow, double?> selector)
        {
            return dt.AllRows().Sum(selector);
        }

        /// <summary>
        /// Computes the sum of the sequence of System.Int32(Double)?(System.Double?) values obtained by invoking a transform function on each element of the input sequence.
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="selector"></param>
        /// <returns></returns>
        public static double Sum(this DataTable dt, Func<DataRow, double> selector)
        {
            // Double sums are unchecked, so an overflow gives infinity instead of throwing.
            return dt.AllRows().Sum(selector);
        }
        /// <summary>
        ///Computes the sum of the sequence of System.Int32(Single)?(System.Single?) values obtained by invoking a transform function on each element of the input sequence.
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="selector"></param>
        /// <returns></returns>
        public static float? Sum(this DataTable dt, Func<DataRow, float?> selector)
        {
            return dt.AllRows().Sum(selector);
        }

        /// <summary>
        /// Computes the sum of the sequence of System.Int32(Single)?(System.Single?) values obtained by invoking a transform function on each element of the input sequence.
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="selector"></param>
        /// <returns></returns>
        public static float Sum(this DataTable dt, Func<DataRow, float> selector)
        {
            return dt.AllRows().Sum(selector);
        }

        /// <summary>
        ///Computes the sum of the sequence of System.Int32(Int32)?(System.Int32?) values obtained by invoking a transform function on each element of the input sequence.
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="selector"></param>
        /// <returns></returns>
        public static Int32? Sum(this DataTable dt, Func<DataRow, Int32?> selector)
        {
            return dt.AllRows().Sum(selector);
        }

        /// <summary>
        /// Computes the sum of the sequence of System.Int32(Int32)?(System.Int32?) values obtained by invoking a transform function on each element of the input sequence.
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="selector"></param>
        /// <returns></returns>
        public static Int32 Sum(this DataTable dt, Func<DataRow, Int32> selector)
        {
            // Int32 sums are checked. Two rows of 2,000,000,000 throw an OverflowException instead
            // of wrapping.
            return dt.AllRows().Sum(selector);
        }

        /// <summary>
        /// Computes the sum of the sequence of System.Int32(Int64)?(System.Int64?) values obtained by invoking a transform function on each element of the input sequence.
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="selector"></param>
        /// <returns></returns>
        public static Int64? Sum(this DataTable dt, Func<DataRow, Int64?> selector)
        {
            return dt.AllRows().Sum(selector);
        }

        /// <summary>
        ///Computes the sum of the sequence of System.Int32(Int64)?(System.Int64?) values obtained by invoking a transform function on each element of the input sequence.
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="selector"></param>
        /// <returns></returns>
        public static Int64 Sum(this DataTable dt, Func<DataRow, Int64> selector)
        {
            // Int64 sums are checked as well and throw an OverflowException on overflow.
            return dt.AllRows().Sum(selector);
        }

        #endregion
        #endregion

    }
}

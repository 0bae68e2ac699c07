/*
 * Runs SQL Server statements for the data-access classes, opening a new SqlConnection from the
 * ConnectionString app setting on every call and closing it before returning. Non-query calls
 * report an affected row count or a success flag. Query calls fill a DataTable: they either
 * replace the caller's reference or, in the paged overload, copy one window of rows into the
 * caller's table. Any failure is rethrown as a plain Exception carrying the original exception's
 * full text.
 */
using System;
using System.Web;

using System.Data;
using System.Data.SqlClient;
using System.Configuration;

namespace DRAVIDEX.ashx
{
    /// <summary>
    /// SQLServer数据库操作类。
    /// </summary>
    public class DbHelper
    {
        private static string Get_ConnectionString()
        {
            // Read from configuration on every call rather than cached.
            return System.Configuration.ConfigurationSettings.AppSettings["ConnectionString"];
        }

        /// <summary>
        /// 加引号的 SQL 字符串
        /// </summary>
        public static string SQLString(string value)
        {
            // Example: O'Neil becomes 'O''Neil', and null becomes ''.
            return "'" + (value ?? "").Replace("'", "''") + "'";
        }

        public static int ExecuteCommand(string safeSql)
        {
            int count = 0;
            try
            {
                using (SqlConnection conn = new SqlConnection(Get_ConnectionString()))
                {
                    conn.Open();
                    SqlCommand ddlCmd = new SqlCommand(safeSql, conn);
                    // Returns the affected row count, which is -1 for statements that report none.
                    count = ddlCmd.ExecuteNonQuery();
                    conn.Close();
                }
            }
            catch (Exception Ex)
            {
                // The original exception type and inner exception are not kept; only their
                // ToString text, stack trace included, travels in the new message.
                throw new Exception(Ex.ToString());
            }
            return count;
        }

        public static bool ExecuteSql(string safeSql)
        {
            Boolean result = false;
            try
            {
                using (SqlConnection conn = new SqlConnection(Get_ConnectionString()))
                {
                    conn.Open();
                    SqlCommand ddlCmd = new SqlCommand(safeSql, conn);
                    // Zero affected rows still counts as success. Only a -1 result from a
                    // statement with no row count yields false, and errors throw instead of
                    // returning false.
                    if (ddlCmd.ExecuteNonQuery() >= 0)
                    {
                        result = true;
                    }
                    conn.Close();
                }
            }
            catch (Exception Ex)
            {
                throw new Exception(Ex.ToString());
            }
            return result;
        }


        /// <summary>
        /// 返回 DataTable
        /// </summary>
        public static DataTable GetDataSet(string sql, params SqlParameter[] values)
        {
            DataTable dt = new DataTable();
            try
            {
                using (SqlConnection conn = new SqlConnection(Get_ConnectionString()))
                {
                    conn.Open();

                    DataSet ds = new DataSet();
                    SqlCommand dataCommand = new SqlCommand(sql, conn);
                    // The values become command parameters; with no arguments the params array is
                    // empty and nothing is added.
                    dataCommand.Parameters.AddRange(values);
                    SqlDataAdapter dataAdapter = new SqlDataAdapter(dataCommand);
                    dataAdapter.Fill(ds);
                    // Only the first result set is kept, and a batch that returns none makes
                    // Tables[0] throw.
                    dt = ds.Tables[0];
                    conn.Close();
                }
            }
            catch (Exception Ex)
            {
                throw new Exception(Ex.ToString());
            }
            return dt;
        }


        public static void GetTable(string sql, ref DataTable p_dtData)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(Get_ConnectionString()))
                {
                    conn.Open();

                    DataSet ds = new DataSet();
                    SqlCommand dataCommand = new SqlCommand(sql, conn);
                    SqlDataAdapter dataAdapter = new SqlDataAdapter(dataCommand);
                    dataAdapter.Fill(ds);
                    // Reassigns the caller's variable to the adapter's table, dropping whatever
                    // table was passed in.
                    p_dtData = ds.Tables[0];
                    conn.Close();
                }
            }
            catch (Exception Ex)
            {
                throw new Exception(Ex.ToString());
            }
        }

        /// <summary>
        /// p_intPageNumber is used as a zero-based starting row index, not as a page number.
        /// </summary>
        public static void GetTable(string sql, ref DataTable p_dtData, int p_intPageNumber, int p_intPageSize)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(Get_ConnectionString()))
                {
                    conn.Open();

                    DataSet ds = new DataSet();
                    SqlCommand dataCommand = new SqlCommand(sql, conn);
                    SqlDataAdapter dataAdapter = new SqlDataAdapter(dataCommand);
                    // The whole result set is loaded first, and the window is then cut in memory.
                    dataAdapter.Fill(ds);
                    if (p_intPageSize <= 0)
                    {
                        p_dtData = ds.Tables[0];
                    }
                    else
                    {
                        // Columns are added by name only, so they are string-typed and values are
                        // stored as text; the caller's table must not already have these names.
                        for (int intCol = 0; intCol < ds.Tables[0].Columns.Count; intCol++)
                        {
                            p_dtData.Columns.Add(ds.Tables[0].Columns[intCol].ColumnName.ToString());
                        }
                        // Copies rows from start to start + size - 1 and skips indexes past the
                        // end: start 20 and size 10 over 25 rows copies rows 20 to 24.
                        for (int intRow = p_intPageNumber; intRow < p_intPageNumber + p_intPageSize; intRow++)
                        {
                            if (intRow < ds.Tables[0].Rows.Count)
                            {
                                DataRow rowdata = p_dtData.NewRow();
                                for (int intCol = 0; intCol < ds.Tables[0].Columns.Count; intCol++)
                                {
                                    rowdata[ds.Tables[0].Columns[intCol].ColumnName.ToString()] = ds.Tables[0].Rows[intRow][intCol];
                                }
                                p_dtData.Rows.Add(rowdata);
                            }
                        }
                        
                    }
                    conn.Close();
                }
            }
            catch (Exception Ex)
            {
                throw new Exception(Ex.ToString());
            }
        }

    }
}

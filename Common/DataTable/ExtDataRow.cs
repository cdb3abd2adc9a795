/*
 * Reads a typed DataRow value, returning the default when the column is missing or DBNull.
 */
using System.Data;

namespace Common.DataTable
{
    public static class ExtDataRow
    {
        public static T Field<T>(DataRow row, string field, T defaultValue)
        {
            if (!row.Table.Columns.Contains(field) || row.IsNull(field)) return defaultValue;
            return (T)row[field];
        }
    }
}

/*
 * Maps row classes to SQLite tables by reflection. Columns fixes a type's columns and their order,
 * and every statement is built from those names, with values bound as @p0, @p1... through
 * SqliteHelper. OpenConnection must come first, since every other method uses sqliteHelper, which
 * CloseConnection sets back to null. Values pass through ToDb going in and FromDb coming out, so
 * booleans are stored as text and numbers return as the member's type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Microsoft.Data.Sqlite;
using jalriNor.Datas.Sqlites.Orm.Attributes;

namespace jalriNor.Datas.Sqlites.Orm
{
    /// <summary>
    /// IOrm over SQLite: one table per row class, named after it; a column for each public field or
    /// property not marked Ignore; rows are matched by the IsPrimaryKey member.
    /// </summary>
    public class YxSqliteOrmHelper : IOrm
    {
        /// <summary>
        /// Set by OpenConnection and set back to null by CloseConnection.
        /// </summary>
        public SqliteHelper sqliteHelper;

        public void OpenConnection(String connectionString)
        {
            SqliteConnection connection = new SqliteConnection(connectionString);
            connection.Open();
            sqliteHelper = new SqliteHelper(connection);
        }

        public void CloseConnection()
        {
            if (sqliteHelper != null)
            {
                sqliteHelper.Connection.Close();
                sqliteHelper = null;
            }
        }

        public Boolean IsTableExist<T>(T t) where T : class { return IsTableExist(typeof(T)); }
        public Boolean IsTableExist<T>() where T : class { return IsTableExist(typeof(T)); }
        public Boolean IsTableExist(Type type)
        {
            // The type name is bound as @p0. count(*) arrives as a 64-bit integer, which is why
            // the result is cast to long.
            DataTable result = sqliteHelper.ExecuteQuery("SELECT count(*) FROM sqlite_master WHERE type='table' AND name=@p0", type.Name);
            return (long)result.Rows[0][0] > 0;
        }

        public void CreateTable<T>() where T : class { CreateTable(typeof(T)); }
        public void CreateTable<T>(T t) where T : class { CreateTable(typeof(T)); }
        public void CreateTable(Type type)
        {
            // A class with int id, string AchTit and float x gives "id INTEGER, AchTit TEXT, x
            // REAL". No key constraint is declared, so SQLite itself does not keep ids unique.
            string columns = string.Join(", ", Columns(type).Select(c => c.Name + " " + SqlType(ColumnType(c))));
            // With IF NOT EXISTS, an existing table is left as it is, even if the class has gained
            // members since.
            sqliteHelper.ExecuteNonQuery("CREATE TABLE IF NOT EXISTS " + type.Name + " (" + columns + ")");
        }

        public void DropTable<T>() where T : class
        {
            sqliteHelper.ExecuteNonQuery("DROP TABLE IF EXISTS " + typeof(T).Name);
        }

        public void Insert<T>(T t) where T : class { Insert(t, typeof(T)); }

        public void BulkInsert<T>(List<T> list) where T : class { BulkInsert(list, typeof(T)); }
        public void BulkInsert(IList list, Type type)
        {
            // begin and end (SQLite's COMMIT) wrap all the inserts in one transaction.
            sqliteHelper.ExecuteNonQuery("begin");
            foreach (object item in list)
            {
                Insert(item, type);
            }
            sqliteHelper.ExecuteNonQuery("end");
        }

        public void Delete<T>(T t) where T : class
        {
            MemberInfo key = Key(typeof(T));
            // Deletes every row whose key column equals the item's key value.
            sqliteHelper.ExecuteNonQuery("DELETE FROM " + typeof(T).Name + " WHERE " + key.Name + "=@p0", ToDb(GetValue(key, t)));
        }

        public void DeleteAll<T>() where T : class
        {
            sqliteHelper.ExecuteNonQuery("DELETE FROM " + typeof(T).Name);
        }

        public void Update<T>(T t) where T : class { UpdateRow(t, typeof(T)); }

        public void InsertOrUpdate<T>(T t) where T : class
        {
            // ExecuteNonQuery gives the number of rows changed. When no row has this key the
            // update changes 0 rows, and the item is inserted instead.
            if (UpdateRow(t, typeof(T)) == 0)
            {
                Insert(t, typeof(T));
            }
        }

        public List<T> SelectAll<T>() where T : class { return SelectAll(typeof(T)).Cast<T>().ToList(); }
        public IList SelectAll(Type type)
        {
            DataTable table = sqliteHelper.ExecuteQuery("SELECT * FROM " + type.Name);
            List<MemberInfo> columns = Columns(type);
            // Builds a List of the row type itself, so the Cast in SelectAll<T> succeeds.
            IList list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(type));
            foreach (DataRow row in table.Rows)
            {
                // Each row is built with the type's parameterless constructor.
                object item = Activator.CreateInstance(type);
                foreach (MemberInfo column in columns)
                {
                    // Table columns with no matching member are skipped. Members with no matching
                    // column keep the value the constructor gave them.
                    if (table.Columns.Contains(column.Name))
                    {
                        SetValue(column, item, FromDb(row[column.Name], ColumnType(column)));
                    }
                }
                list.Add(item);
            }
            return list;
        }

        private void Insert(object item, Type type)
        {
            List<MemberInfo> columns = Columns(type);
            string names = string.Join(", ", columns.Select(c => c.Name));
            // Parameters are numbered in column order, matching the order of the values array.
            string values = string.Join(", ", columns.Select((c, i) => "@p" + i));
            sqliteHelper.ExecuteNonQuery("INSERT INTO " + type.Name + " (" + names + ") VALUES (" + values + ")",
                columns.Select(c => ToDb(GetValue(c, item))).ToArray());
        }

        private int UpdateRow(object item, Type type)
        {
            List<MemberInfo> columns = Columns(type);
            MemberInfo key = Key(type);
            // For columns id, a, b keyed on id, this gives "UPDATE T SET id=@p0, a=@p1, b=@p2
            // WHERE id=@p3". The values are id, a, b and then id again.
            string sets = string.Join(", ", columns.Select((c, i) => c.Name + "=@p" + i));
            object[] values = columns.Select(c => ToDb(GetValue(c, item))).Append(ToDb(GetValue(key, item))).ToArray();
            return sqliteHelper.ExecuteNonQuery("UPDATE " + type.Name + " SET " + sets + " WHERE " + key.Name + "=@p" + columns.Count, values);
        }

        private static List<MemberInfo> Columns(Type type)
        {
            // Takes public instance fields, plus public properties that can be both read and
            // written and take no index; members marked Ignore are dropped. Sorting by
            // MetadataToken keeps declaration order within fields. Field tokens come from a lower
            // metadata table than property tokens, so every field column precedes every property
            // column.
            return type.GetMembers(BindingFlags.Public | BindingFlags.Instance)
                .Where(m => m is FieldInfo || (m is PropertyInfo p && p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0))
                .Where(m => !(m.GetCustomAttribute<ColumnAttribute>()?.Ignore ?? false))
                .OrderBy(m => m.MetadataToken)
                .ToList();
        }

        private static MemberInfo Key(Type type)
        {
            List<MemberInfo> columns = Columns(type);
            // The key is the first member marked IsPrimaryKey, or else the first column.
            return columns.FirstOrDefault(m => m.GetCustomAttribute<ColumnAttribute>()?.IsPrimaryKey ?? false) ?? columns[0];
        }

        private static Type ColumnType(MemberInfo m) { return m is FieldInfo f ? f.FieldType : ((PropertyInfo)m).PropertyType; }
        private static object GetValue(MemberInfo m, object item) { return m is FieldInfo f ? f.GetValue(item) : ((PropertyInfo)m).GetValue(item); }
        private static void SetValue(MemberInfo m, object item, object value)
        {
            if (m is FieldInfo f) f.SetValue(item, value); else ((PropertyInfo)m).SetValue(item, value);
        }

        private static string SqlType(Type type)
        {
            // Every other type, bool and string included, is declared TEXT.
            if (type == typeof(int) || type == typeof(long) || type == typeof(short) || type == typeof(byte)) return "INTEGER";
            if (type == typeof(float) || type == typeof(double) || type == typeof(decimal)) return "REAL";
            return "TEXT";
        }

        /// <summary>Booleans are kept as the text True/False, as the generator's SQL writes them.</summary>
        private static object ToDb(object value)
        {
            return value is bool b ? (b ? "True" : "False") : value;
        }

        private static object FromDb(object value, Type type)
        {
            // A NULL gives the member type's default, such as 0 or false, or null for a reference
            // type.
            if (value == null || value is DBNull) return type.IsValueType ? Activator.CreateInstance(type) : null;
            // Accepts either the text written by ToDb, parsed without regard to case, or an
            // integer, where any value other than 0 is true.
            if (type == typeof(bool)) return value is string s ? bool.Parse(s) : Convert.ToInt64(value) != 0;
            if (type == typeof(string)) return Convert.ToString(value, CultureInfo.InvariantCulture);
            // A REAL read into an int member is truncated toward zero, so 2.9 becomes 2.
            if (type == typeof(int) && value is double d) return (int)d;
            // Other conversions, such as long to int, go through Convert.ChangeType, which throws
            // OverflowException when the value does not fit.
            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }
    }
}

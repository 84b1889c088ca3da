using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using GALRIVAN.Commons;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Interface;

namespace GALRIVAN.Fensatro.DAO
{
    /// <summary>
    /// The standard methods of every DAO. The table is named as the entity, its key column is
    /// "ID" + the table name (mapped to Id), and the other columns are named as the entity's
    /// writable properties of a column type (RecordSecurityLevel aside).
    /// </summary>
    public class BaseDAO<T> : BaseDAO where T : Entity, new()
    {
        private static readonly Type[] ColumnTypes = { typeof(Guid), typeof(string), typeof(int), typeof(double), typeof(DateTime), typeof(bool), typeof(byte[]) };

        protected static readonly string Table = typeof(T).Name;
        protected static readonly string Key = "ID" + Table;
        private static readonly string ByKey = string.Format("\"{0}\"=@p0", Key);
        protected static readonly PropertyInfo[] Columns = typeof(T).GetProperties()
            .Where(p => p.CanWrite && p.Name != "Id" && p.Name != "RecordSecurityLevel" && ColumnTypes.Contains(p.PropertyType))
            .ToArray();

        public BaseDAO(IDatabase db) : base(db)
        {
        }

        /// <summary>
        /// Inserts the entity when its Id is empty (giving it a new Id first) or no row has its Id
        /// (inserted with that Id), else updates its row.
        /// </summary>
        public void Save(T o, IDbConnection con, IDbTransaction ts)
        {
            bool insert = o.Id == Guid.Empty;
            if (insert)
                o.Id = Guid.NewGuid();
            else
                insert = Query(SelectSql(ByKey, "", "\"" + Key + "\""), con, ts, o.Id).Tables[0].Rows.Count == 0;
            List<object> values = new List<object> { o.Id };
            values.AddRange(Columns.Select(p => p.GetValue(o)));
            string sql;
            if (insert)
                sql = string.Format("INSERT INTO \"{0}\" (\"{1}\"{2}) VALUES (@p0{3})", Table, Key,
                    string.Concat(Columns.Select(p => ", \"" + p.Name + "\"")),
                    string.Concat(Columns.Select((p, i) => ", @p" + (i + 1))));
            else if (Columns.Length == 0)
                return;
            else
                sql = string.Format("UPDATE \"{0}\" SET {1} WHERE ", Table,
                    string.Join(", ", Columns.Select((p, i) => "\"" + p.Name + "\"=@p" + (i + 1)))) + ByKey;
            Execute(sql, con, ts, values.ToArray());
        }

        public void Delete(Guid id, IDbConnection con, IDbTransaction ts)
        {
            Execute(string.Format("DELETE FROM \"{0}\" WHERE ", Table) + ByKey, con, ts, id);
        }

        public void DeleteDynamic(string where, IDbConnection con, IDbTransaction ts)
        {
            Execute(string.Format("DELETE FROM \"{0}\"", Table) + Where(where), con, ts);
        }

        public T Get(Guid id)
        {
            DataTable dt = Query(SelectSql(ByKey, ""), id).Tables[0];
            return dt.Rows.Count > 0 ? ToEntity(dt.Rows[0]) : null;
        }

        /// <summary>
        /// The rows that where keeps, in order: both are checked and their literals bound by Bind.
        /// </summary>
        public DataSet SelectDynamic(string where, string order)
        {
            List<object> values = new List<object>();
            return Query(SelectSql(Bind(where, values), Bind(order, values)), values.ToArray());
        }

        public DataSet SelectDynamic(string where, string order, IDbConnection con, IDbTransaction ts)
        {
            List<object> values = new List<object>();
            return Query(SelectSql(Bind(where, values), Bind(order, values)), con, ts, values.ToArray());
        }

        public DataSet SelectAll()
        {
            return SelectDynamic("", "");
        }

        protected static string SelectSql(string where, string order, string columns = "*")
        {
            string sql = string.Format("SELECT {0} FROM \"{1}\"", columns, Table) + Where(where);
            if (!string.IsNullOrEmpty(order))
                sql += " ORDER BY " + order;
            return sql;
        }

        /// <summary>
        /// The row security of the rows of alias (a row of this table): LEFT JOIN RecordSecurity rs.
        /// </summary>
        protected static string SecurityJoin(string alias)
        {
            return string.Format(" LEFT JOIN \"RecordSecurity\" rs ON rs.\"RSIDRow\" = {0}.\"{1}\" AND rs.\"RSTable\" = '{2}'", alias, Key, Table);
        }

        protected const string SecurityColumns = ", rs.\"RSIDGroupUser\", rs.\"RSSecurityLevel\"";

        protected static string Where(string where)
        {
            return string.IsNullOrEmpty(where) ? "" : " WHERE " + where;
        }

        /// <summary>
        /// Maps a row (of this table, or of a table whose columns are named the same) to an entity;
        /// a missing column or DBNull leaves the property at its default.
        /// </summary>
        public static T ToEntity(DataRow row)
        {
            T o = new T();
            DataColumnCollection cols = row.Table.Columns;
            if (cols.Contains(Key))
                o.Id = (Guid)FromDb(row[Key], typeof(Guid));
            foreach (PropertyInfo p in Columns)
            {
                if (cols.Contains(p.Name) && row[p.Name] != DBNull.Value)
                    p.SetValue(o, FromDb(row[p.Name], p.PropertyType));
            }
            return o;
        }

        private static object FromDb(object v, Type t)
        {
            if (t == typeof(Guid))
                return Common.ParseGuid(v);
            if (t == typeof(byte[]))
                return v;
            return Convert.ChangeType(v, t);
        }
    }
}

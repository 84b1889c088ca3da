using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using GALRIVAN.Interface;

namespace GALRIVAN.Fensatro.DAO
{
    /// <summary>
    /// Runs SQL with its values bound as parameters, for every DAO.
    /// </summary>
    public abstract class BaseDAO
    {
        protected IDatabase db;

        protected BaseDAO(IDatabase db)
        {
            this.db = db;
        }

        /// <summary>
        /// " AND (@pN IS NULL OR column LIKE @pN)": the text filter bound as @pN by Like, where null
        /// filters nothing.
        /// </summary>
        protected static string Contains(string column, int index)
        {
            return string.Format(" AND (@p{0} IS NULL OR {1} LIKE @p{0})", index, column);
        }

        /// <summary>
        /// " AND column >= @pF AND column <= @pT", where a bound of 0 is open.
        /// </summary>
        protected static string Range(string column, int from, int to)
        {
            return string.Format(" AND (@p{0} = 0 OR {2} >= @p{0}) AND (@p{1} = 0 OR {2} <= @p{1})", from, to, column);
        }

        /// <summary>
        /// Keeps the rows whose date column falls on the day bound as @pN by Day; null filters nothing.
        /// </summary>
        protected static string OnDay(string column, int index)
        {
            return string.Format(" AND (@p{0} IS NULL OR CAST({1} AS DATE) = @p{0})", index, column);
        }

        /// <summary>
        /// The value of a date filter given as a string: null (no filter) when empty, else its day.
        /// </summary>
        protected static object Day(string text)
        {
            return string.IsNullOrEmpty(text) ? null : (object)DateTime.Parse(text, CultureInfo.InvariantCulture).Date;
        }

        /// <summary>
        /// " AND (dynamic)" when the caller's condition is given, else "", its literals bound into
        /// values by Bind.
        /// </summary>
        protected static string And(string dynamic, List<object> values)
        {
            return string.IsNullOrEmpty(dynamic) ? "" : " AND (" + Bind(dynamic, values) + ")";
        }

        private static readonly Regex Token = new Regex(@"\G\s*(?:[Nn]?'(?<text>(?:[^']|'')*)'|(?<number>-?\d+(?:\.\d+)?)"
            + @"|(?<part>""[^""]+""|[\p{L}_][\p{L}\d_]*)(?:\.(?<part>""[^""]+""|[\p{L}_][\p{L}\d_]*))?|(?<sign><>|!=|<=|>=|[=<>,()]))\s*");

        private static readonly string[] Words = { "AND", "OR", "NOT", "IS", "NULL", "LIKE", "IN", "BETWEEN", "ASC", "DESC" };

        /// <summary>
        /// A condition or order given as text, as SQL whose string literals ('text', N'text') are
        /// bound as parameters: each is added to values and written @p + its index there. The text
        /// may hold only names (a column, "a column", alias.column), which are written quoted,
        /// string literals, numbers, = &lt;&gt; != &lt; &gt; &lt;= &gt;=, the words AND OR NOT IS NULL
        /// LIKE IN BETWEEN ASC DESC, commas and balanced parentheses (not after a name); anything
        /// else throws.
        /// </summary>
        protected static string Bind(string text, List<object> values)
        {
            if (string.IsNullOrEmpty(text))
                return text;
            StringBuilder sql = new StringBuilder();
            int depth = 0;
            bool afterName = false;
            for (int i = 0; i < text.Length; )
            {
                Match m = Token.Match(text, i);
                string sign = m.Groups["sign"].Value;
                depth += sign == "(" ? 1 : sign == ")" ? -1 : 0;
                if (!m.Success || m.Length == 0 || depth < 0 || (sign == "(" && afterName))
                    throw new ArgumentException("Điều kiện không hợp lệ: " + text.Substring(i));
                i += m.Length;
                CaptureCollection parts = m.Groups["part"].Captures;
                string word = parts.Count == 1 ? parts[0].Value.ToUpperInvariant() : null;
                afterName = parts.Count > 0 && !Words.Contains(word);
                if (m.Groups["text"].Success)
                {
                    values.Add(m.Groups["text"].Value.Replace("''", "'"));
                    sql.Append(" @p").Append(values.Count - 1);
                }
                else if (afterName)
                    sql.Append(' ').Append(string.Join(".", parts.Cast<Capture>().Select(c => "\"" + c.Value.Trim('"') + "\"")));
                else
                    sql.Append(' ').Append(parts.Count > 0 ? word : m.Value.Trim());
            }
            if (depth != 0)
                throw new ArgumentException("Điều kiện không hợp lệ: " + text);
            return sql.ToString();
        }

        /// <summary>
        /// The value of a text filter: null (no filter) when empty, else "%text%".
        /// </summary>
        protected static string Like(string text)
        {
            return string.IsNullOrEmpty(text) ? null : "%" + text + "%";
        }

        /// <summary>
        /// " LEFT JOIN" the customer (k), its LoaiKH (l) and the LoaiDV (d) of the rows of alias,
        /// which hold IDKhachHang and IDLoaiDV.
        /// </summary>
        protected static string CustomerJoins(string alias)
        {
            return string.Format(" LEFT JOIN \"KhachHang\" k ON k.\"IDKhachHang\" = {0}.\"IDKhachHang\" LEFT JOIN \"LoaiKH\" l ON l.\"IDLoaiKH\" = k.\"IDLoaiKH\""
                + " LEFT JOIN \"LoaiDV\" d ON d.\"IDLoaiDV\" = {0}.\"IDLoaiDV\"", alias);
        }

        /// <summary>
        /// Runs a query whose values are bound as @p0, @p1, ... on a connection of its own.
        /// </summary>
        protected DataSet Query(string sql, params object[] values)
        {
            return Query(sql, Positional(values));
        }

        /// <summary>
        /// Runs a query whose values are bound by name on a connection of its own.
        /// </summary>
        protected DataSet Query(string sql, IEnumerable<KeyValuePair<string, object>> values)
        {
            IDbConnection con = db.GetConnection();
            try
            {
                return Fill(Command(sql, con, null, values));
            }
            finally
            {
                con.Close();
            }
        }

        protected DataSet Query(string sql, IDbConnection con, IDbTransaction ts, params object[] values)
        {
            return Fill(Command(sql, con, ts, Positional(values)));
        }

        private DataSet Fill(IDbCommand cmd)
        {
            IDbDataAdapter adapter = db.CreateDataAdapter();
            adapter.SelectCommand = cmd;
            DataSet ds = new DataSet();
            adapter.Fill(ds);
            return ds;
        }

        protected void Execute(string sql, IDbConnection con, IDbTransaction ts, params object[] values)
        {
            Command(sql, con, ts, Positional(values)).ExecuteNonQuery();
        }

        private static IEnumerable<KeyValuePair<string, object>> Positional(object[] values)
        {
            return values.Select((v, i) => new KeyValuePair<string, object>("@p" + i, v));
        }

        /// <summary>
        /// A command with its values bound by name; null and DateTime.MinValue are bound as DBNull.
        /// </summary>
        private static IDbCommand Command(string sql, IDbConnection con, IDbTransaction ts, IEnumerable<KeyValuePair<string, object>> values)
        {
            IDbCommand cmd = con.CreateCommand();
            cmd.CommandText = sql;
            cmd.Transaction = ts;
            foreach (KeyValuePair<string, object> v in values)
            {
                IDbDataParameter p = cmd.CreateParameter();
                p.ParameterName = v.Key;
                p.Value = v.Value == null || (v.Value is DateTime && (DateTime)v.Value == DateTime.MinValue) ? DBNull.Value : v.Value;
                cmd.Parameters.Add(p);
            }
            return cmd;
        }
    }
}

/*
 * Looks up users by username through the user DAO and removes rows a user may not see from query
 * results. SecurityFilter loads the user once, then checks each row of every table that has both
 * the RSIDGroupUser and RSSecurityLevel columns against CheckSecurity. Tables lacking either
 * column are left untouched. The user named by AdminUser keeps every row.
 */
using System;
using System.Data;
using System.Linq;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Fensatro.Mapping;
using GALRIVAN.Fensatro.DAO;
using System.Web;
using GALRIVAN.Databases;
using GALRIVAN.Interface;
using GALRIVAN.Commons;

namespace WebService
{
    public class Security
    {
        public static string AdminUser = "admin";

        /// <summary>
        /// Kiểm tra username và password
        /// </summary>
        public static DataSet CheckLogin(String username, String password)
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            UserDAO usDAO = new UserDAO(db);
            DataSet ds = usDAO.Login(username, password);
            return ds;
        }

        /// <summary>
        /// Lấy user thông qua username
        /// </summary>
        public static User GetUser(string username)
        {
            IDatabase db = DatabaseFactory.GetDatabase();
            UserDAO userdao = new UserDAO(db);
            // Single quotes are doubled before the name is placed in the filter text, and a null
            // name becomes an empty one. Only the first matching row is mapped; null means no
            // match.
            DataSet ds = userdao.SelectDynamic(string.Format("Username='{0}'", (username ?? "").Replace("'", "''")), "");
            if (ds.Tables[0].Rows.Count > 0)
                return MappingLocalEntityDataRow.ToEntityUser(ds.Tables[0].Rows[0]);
            return null;
        }

        public static Guid GetIDUser(string username)
        {
            User u = GetUser(username);
            // Guid.Empty stands for "no such user".
            return u == null ? Guid.Empty : u.Id;
        }

        /// <summary>
        /// A row is rejected only when its level is 1, its group is set, and that group differs
        /// from the user's. For example, level 1 with row group G1 and user group G2 is rejected,
        /// but level 0, or level 1 with an empty row group, passes.
        /// </summary>
        private static bool CheckSecurity(DataRow row, User user)
        {
            return !(Common.ParseInt(row["RSSecurityLevel"] + "") == 1 && Common.ParseGuid(row["RSIDGroupUser"]) != user.IDGroupUser && Common.ParseGuid(row["RSIDGroupUser"]) != Guid.Empty) || user.Username == AdminUser;
        }

        public static void SecurityFilter(DataSet ds, string username)
        {
            // A username that no user has filters as a user with no group.
            User u = GetUser(username) ?? new User();
            foreach (DataTable table in ds.Tables)
            {
                if (table.Columns.Contains("RSIDGroupUser") && table.Columns.Contains("RSSecurityLevel"))
                {
                    for (int i = 0; i < table.Rows.Count; i++)
                    {
                        DataRow dr = table.Rows[i];
                        if (!CheckSecurity(dr, u))
                        {
                            // After RemoveAt the next row shifts into index i, so i is stepped
                            // back to check it rather than skip it.
                            table.Rows.RemoveAt(i);
                            i--;
                        }
                    }
                }
            }
        }
    }
}

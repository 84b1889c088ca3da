using System;
using System.Data;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Interface;

namespace GALRIVAN.Fensatro.DAO
{
    public class UserDAO : BaseDAO<User>
    {
        public UserDAO(IDatabase db) : base(db)
        {
        }

        /// <summary>
        /// The rows of User whose Username and Password match; none otherwise.
        /// </summary>
        public DataSet Login(string username, string password)
        {
            return Query("SELECT * FROM \"User\" WHERE \"Username\"=@p0 AND \"Password\"=@p1", username, password);
        }

        /// <summary>
        /// The departments that users have, each once.
        /// </summary>
        public DataSet SelectDepartmentAll()
        {
            return Query("SELECT DISTINCT \"Department\" FROM \"User\" WHERE \"Department\" <> '' ORDER BY \"Department\"");
        }

        /// <summary>
        /// Users with their group's name, each filter kept when the column contains it.
        /// </summary>
        public DataSet SelectUserCondition(string groupUserName, string userName, string name, string department)
        {
            return Query("SELECT u.*, g.\"GroupUserName\" FROM \"User\" u LEFT JOIN \"GroupUser\" g ON g.\"IDGroupUser\" = u.\"IDGroupUser\" WHERE 1=1"
                + Contains("g.\"GroupUserName\"", 0) + Contains("u.\"Username\"", 1) + Contains("u.\"Name\"", 2) + Contains("u.\"Department\"", 3)
                + " ORDER BY u.\"Username\"", Like(groupUserName), Like(userName), Like(name), Like(department));
        }
    }
}

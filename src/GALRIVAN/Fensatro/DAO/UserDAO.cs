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

        public DataSet SelectDepartmentAll()
        {
            throw new NotImplementedException();
        }

        public DataSet SelectUserCondition(string groupUserName, string userName, string name, string department)
        {
            throw new NotImplementedException();
        }
    }
}

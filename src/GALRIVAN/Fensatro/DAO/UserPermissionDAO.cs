/*
 * Reads the Permission rows linked to one user through UserPermission, narrowed by a filter on the
 * form name.
 */
using System;
using System.Data;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Interface;

namespace GALRIVAN.Fensatro.DAO
{
    public class UserPermissionDAO : BaseDAO<UserPermission>
    {
        public UserPermissionDAO(IDatabase db) : base(db)
        {
        }

        /// <summary>
        /// The permissions (Permission rows) that the user holds on the form.
        /// </summary>
        public DataSet SelectCondition(Guid idUser, string formName)
        {
            // The 1 given to Contains matches the position of Like(formName) among the arguments,
            // after idUser, which fills @p0.
            return Query("SELECT p.* FROM \"Permission\" p JOIN \"UserPermission\" up ON up.\"IDPermission\" = p.\"IDPermission\" WHERE up.\"IDUser\" = @p0"
                + Contains("p.\"FormName\"", 1), idUser, Like(formName));
        }
    }
}

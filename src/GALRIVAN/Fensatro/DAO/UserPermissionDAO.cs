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

        public DataSet SelectCondition(Guid idUser, string formName)
        {
            throw new NotImplementedException();
        }
    }
}

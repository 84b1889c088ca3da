using System;
using System.Collections.Generic;
using System.Data;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Interface;

namespace GALRIVAN.Fensatro.DAO
{
    public class GeneralDAO
    {
        private IDatabase db;

        public GeneralDAO(IDatabase db)
        {
            this.db = db;
        }

        public bool CheckUnique(string value, string fieldName, string tableName, string idField, Guid id, List<string> lsValues, string op)
        {
            throw new NotImplementedException();
        }

        public DataSet ExecuteDataSet(PrintDataSource dataSource)
        {
            throw new NotImplementedException();
        }
    }
}

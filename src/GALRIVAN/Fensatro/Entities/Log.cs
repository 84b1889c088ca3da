/*
 * One log entry. LogDAO selects entries by Table and IDRow and orders them by NgayUpdate, newest
 * first.
 */
using System;

namespace GALRIVAN.Fensatro.Entities
{
    [Serializable]
    public class Log : Entity
    {
        public Guid IDNguoiUpdate { get; set; }

        public Guid IDRow { get; set; }

        public string Table { get; set; }

        public DateTime NgayUpdate { get; set; }

        public string Username { get; set; }
    }
}

/*
 * Serializable link that grants one Permission to one User by their IDs.
 */
using System;

namespace GALRIVAN.Fensatro.Entities
{
    [Serializable]
    public class UserPermission : Entity
    {
        public Guid IDUser { get; set; }

        public Guid IDPermission { get; set; }
    }
}

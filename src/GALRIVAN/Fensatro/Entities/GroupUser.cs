/*
 * Serializable entity that adds only GroupUserName to the Entity base.
 */
using System;

namespace GALRIVAN.Fensatro.Entities
{
    [Serializable]
    public class GroupUser : Entity
    {
        public string GroupUserName { get; set; }
    }
}

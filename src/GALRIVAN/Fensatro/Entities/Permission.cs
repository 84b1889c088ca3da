/*
 * Serializable entity whose only own field is FormName; UserPermission links users to it by
 * IDPermission.
 */
using System;

namespace GALRIVAN.Fensatro.Entities
{
    [Serializable]
    public class Permission : Entity
    {
        public string FormName { get; set; }
    }
}

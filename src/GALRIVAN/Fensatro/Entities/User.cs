/*
 * Serializable account with login fields, a display Name and a Department, belonging to one
 * GroupUser through IDGroupUser.
 */
using System;

namespace GALRIVAN.Fensatro.Entities
{
    [Serializable]
    public class User : Entity
    {
        public string Username { get; set; }

        public string Password { get; set; }

        public Guid IDGroupUser { get; set; }

        public string Name { get; set; }

        public string Department { get; set; }
    }
}

/*
 * Join entity that pairs one GroupUser with one Permission by their ids.
 */
using System;

namespace GALRIVAN.Fensatro.Entities
{
    [Serializable]
    public class GroupUserPermission : Entity
    {
        public Guid IDGroupUser { get; set; }

        public Guid IDPermission { get; set; }
    }
}

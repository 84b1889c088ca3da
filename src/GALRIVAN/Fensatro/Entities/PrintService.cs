/*
 * Serializable entity that declares no members of its own beyond Entity.
 */
using System;

namespace GALRIVAN.Fensatro.Entities
{
    [Serializable]
    public class PrintService : Entity
    {
    }
}

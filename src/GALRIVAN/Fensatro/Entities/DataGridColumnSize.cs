/*
 * Serializable entity that declares nothing beyond the Entity base.
 */
using System;

namespace GALRIVAN.Fensatro.Entities
{
    [Serializable]
    public class DataGridColumnSize : Entity
    {
    }
}

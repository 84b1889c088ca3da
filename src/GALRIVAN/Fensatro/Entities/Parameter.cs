/*
 * Serializable name and value pair, both held as strings.
 */
using System;

namespace GALRIVAN.Fensatro.Entities
{
    [Serializable]
    public class Parameter : Entity
    {
        public string ParameterName { get; set; }

        public string Value { get; set; }
    }
}

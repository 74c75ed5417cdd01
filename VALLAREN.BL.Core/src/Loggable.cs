/*
 * Attribute for properties, repeatable on one property, carrying a Use flag that starts false.
 */
using System;

namespace VALLAREN.BL.Core
{
    [AttributeUsage(AttributeTargets.Property,
        AllowMultiple = true)]
    public class Loggable : Attribute
    {
        public bool Use;

        public Loggable()
        {
            this.Use = false;
        }
    }
}

using System;

namespace FSUtilities.Objects
{
    /// <summary>
    /// The place of a property in the Properties grid (see PropertySorter)
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class PropertyOrderAttribute : Attribute
    {
        /// <summary>
        /// Lower Order comes first in the Properties grid. Properties without the attribute sort as
        /// 0.
        /// </summary>
        public PropertyOrderAttribute(int Order)
        {
            this.Order = Order;
        }

        public int Order { get; private set; }
    }
}

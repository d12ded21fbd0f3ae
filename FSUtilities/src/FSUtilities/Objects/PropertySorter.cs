/*
 * Hands the Properties grid an object's properties sorted by their PropertyOrder value. A property
 * without the attribute counts as 0, so it comes before every positive order, and OrderBy keeps
 * descriptor order among ties.
 */
using System;
using System.ComponentModel;
using System.Linq;

namespace FSUtilities.Objects
{
    /// <summary>
    /// Gives the Properties grid an entry's properties in their PropertyOrder
    /// </summary>
    public class PropertySorter : ExpandableObjectConverter
    {
        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(value, attributes);
            string[] ordered = pdc.Cast<PropertyDescriptor>()
                .OrderBy(pd => (pd.Attributes[typeof(PropertyOrderAttribute)] as PropertyOrderAttribute)?.Order ?? 0)
                .Select(pd => pd.Name).ToArray();
            // Sort with the name array puts the properties in exactly that order.
            return pdc.Sort(ordered);
        }
    }
}

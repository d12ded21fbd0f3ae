using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;

using BrightIdeasSoftware;
using System.Data;

namespace veldeVo
{
    //This class is used to filter dynamically any list, so WE COULD FILTER ANY ROW WE NEED to populate the list
    //The clas is also a single value based filter that is used to handle and show values on the row selected. In fact, this class is also linked to the column
    public class DynamicModelFilter : IModelFilter
    {
        //The description that will be used when the filter is applied
        public string HumanReadableDescription { get; set; }

        //Our implementation of IModelFilter should be able to work with both physical (existing) columns AND also
        //with virtual (not present in the datalistview) filtering columns, 
        //we need a "PropertyName" field to be able to retrieve data even in cases where the filering column does not exists on the source dataview!

        /// <summary>
        /// The datatable field name to be filtered. Can be used also in case you want to filter a "not existing column" in the list
        /// </summary>
        public string PropertyName { get; set; }

        /// <summary>
        /// The field used to filter the list. The value contained here will be applied in the filter function.
        /// </summary>
        public object PropertyFilteredValue { get; set; }

        /// <summary>
        /// ActualValue is read from the model object, FilteredValue is the value typed in the
        /// dialog, and the flag is HighPrecisionFlag.
        /// </summary>
        public delegate bool CMP(dynamic ActualValue, dynamic FilteredValue, bool HighPrecisionRequested);
        public CMP Comparer { get; set; }

        public bool HighPrecisionFlag { get; set; }

        /// <summary>
        /// A DataRowView that is not detached is read by column name. Any other object is read
        /// through a public property of that name. The result is null when neither exists.
        /// </summary>
        public object GetActualValue(object modelObject)
        {
            //We provide our filter with the possibility to work with DataTables / Collections also via Reflection
            DataRowView drvActualRow = modelObject as DataRowView;
            // A detached row falls through to reflection on the DataRowView object itself.
            if (drvActualRow != null) if (drvActualRow.Row.RowState != DataRowState.Detached) return drvActualRow[this.PropertyName];
            //Work via Reflection when modelObject is not a DataTable
            PropertyInfo actualPiProp = modelObject.GetType().GetProperty(this.PropertyName);
            if (actualPiProp != null) return actualPiProp.GetValue(modelObject, null);
            return null; //If there were no columns having the filter name it returns null: the column with the given name has not been found so it will not filter!

        }

        public DynamicModelFilter(string HumanReadableDescription, string PropertyName, CMP Comparer)
        {
            this.HumanReadableDescription = HumanReadableDescription;
            this.PropertyName = PropertyName;
            this.Comparer = Comparer;
            this.HighPrecisionFlag = false;
        }
        public DynamicModelFilter(string HumanReadableDescription, string PropertyName, object PropertyFilteredValue, bool HighPrecisionFlag, CMP Comparer)
        {
            this.PropertyFilteredValue = PropertyFilteredValue;
            this.HumanReadableDescription = HumanReadableDescription;
            this.PropertyName = PropertyName;
            this.HighPrecisionFlag = HighPrecisionFlag;
            this.Comparer = Comparer;
        }

        /// <summary>
        /// Return the Object given to createa a "copy" of the current DynamicModelFilter
        /// </summary>
        /// <returns>A new DynamicModelFilter</returns>
        public DynamicModelFilter Clone()
        {
            // The same comparer delegate and the same PropertyFilteredValue reference are passed
            // to the new instance.
            return new DynamicModelFilter(this.HumanReadableDescription, this.PropertyName, this.PropertyFilteredValue, this.HighPrecisionFlag, this.Comparer);
        }

        #region IModelFilter Members
        public bool Filter(object modelObject)
        {
            //Just a "switch" to verify if the caller is actually using our filter (most of the time it simply will not do any comparisons...)
            if (this.Comparer != null) return Comparer(GetActualValue(modelObject), this.PropertyFilteredValue, this.HighPrecisionFlag);
            return true;
        }
        #endregion
    }
}

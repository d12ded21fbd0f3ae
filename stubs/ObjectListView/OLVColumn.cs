// Stand-in for ObjectListView (BrightIdeasSoftware), which no registry here serves.
// Written from FSUtilities' own callers: only the members they use.
using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    /// <summary>
    /// Marks a model property that Generator turns into a column
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class OLVColumnAttribute : Attribute
    {
        public int DisplayIndex { get; set; } = -1;
        public int MinimumWidth { get; set; } = -1;
        public bool IsVisible { get; set; } = true;
        public HorizontalAlignment TextAlign { get; set; } = HorizontalAlignment.Left;
    }

    /// <summary>
    /// A column that reads its cells from one property (the aspect) of the row's model
    /// </summary>
    public class OLVColumn : ColumnHeader
    {
        public string AspectName { get; set; }
        public Type DataType { get; set; }
        public bool IsVisible { get; set; } = true;
        public int MinimumWidth { get; set; } = -1;
        public IModelFilter ValueBasedFilter { get; set; }
        public IList ValuesChosenForFiltering { get; set; } = new ArrayList();

        public object GetValue(object model)
        {
            return model?.GetType().GetProperty(AspectName)?.GetValue(model, null);
        }

        internal string GetText(object model)
        {
            return Convert.ToString(GetValue(model));
        }
    }

    public static class Generator
    {
        /// <summary>
        /// Makes one column for each property of the type that carries [OLVColumn], in DisplayIndex order
        /// </summary>
        public static void GenerateColumns(ObjectListView olv, Type type, bool allProperties)
        {
            olv.AllColumns.Clear();
            foreach (PropertyInfo pi in type.GetProperties()
                .Where(p => allProperties || p.GetCustomAttribute<OLVColumnAttribute>() != null)
                .OrderBy(p => p.GetCustomAttribute<OLVColumnAttribute>()?.DisplayIndex ?? -1))
            {
                OLVColumnAttribute a = pi.GetCustomAttribute<OLVColumnAttribute>() ?? new OLVColumnAttribute();
                olv.AllColumns.Add(new OLVColumn
                {
                    AspectName = pi.Name,
                    Name = pi.Name,
                    Text = pi.GetCustomAttribute<DisplayNameAttribute>()?.DisplayName ?? pi.Name,
                    DataType = pi.PropertyType,
                    IsVisible = a.IsVisible,
                    MinimumWidth = a.MinimumWidth,
                    TextAlign = a.TextAlign,
                    Width = Math.Max(a.MinimumWidth, 110)
                });
            }
            olv.RebuildColumns();
        }
    }
}

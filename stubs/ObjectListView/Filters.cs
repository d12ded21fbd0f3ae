// Stand-in for ObjectListView (BrightIdeasSoftware), which no registry here serves.
// Written from FSUtilities' own callers: only the members they use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    public interface IModelFilter
    {
        bool Filter(object modelObject);
    }

    public abstract class CompositeFilter : IModelFilter
    {
        public IList<IModelFilter> Filters { get; set; }

        protected CompositeFilter(IEnumerable<IModelFilter> filters)
        {
            Filters = new List<IModelFilter>(filters);
        }

        public abstract bool Filter(object modelObject);
    }

    /// <summary>
    /// A model passes when it passes all the filters
    /// </summary>
    public class CompositeAllFilter : CompositeFilter
    {
        public CompositeAllFilter(List<IModelFilter> filters) : base(filters) { }

        public override bool Filter(object modelObject)
        {
            return Filters.All(f => f.Filter(modelObject));
        }
    }

    /// <summary>
    /// A model passes when it passes at least one of the filters
    /// </summary>
    public class CompositeAnyFilter : CompositeFilter
    {
        public CompositeAnyFilter(List<IModelFilter> filters) : base(filters) { }

        public override bool Filter(object modelObject)
        {
            return Filters.Any(f => f.Filter(modelObject));
        }
    }

    /// <summary>
    /// A model passes when the text of one of the list's columns contains the text, case aside
    /// </summary>
    public class TextMatchFilter : IModelFilter
    {
        public ObjectListView ListView { get; private set; }
        public string Text { get; private set; }

        public static TextMatchFilter Contains(ObjectListView olv, string text)
        {
            return new TextMatchFilter { ListView = olv, Text = text };
        }

        public bool Filter(object modelObject)
        {
            return ListView.Columns.OfType<OLVColumn>().Any(c => IndexOf(c.GetText(modelObject), 0) >= 0);
        }

        internal int IndexOf(string s, int start)
        {
            return s.IndexOf(Text, start, StringComparison.CurrentCultureIgnoreCase);
        }
    }

    public class FilterEventArgs : EventArgs
    {
        public IEnumerable Objects { get; private set; }

        public FilterEventArgs(IEnumerable objects)
        {
            Objects = objects;
        }
    }

    /// <summary>
    /// Draws a cell's text with the parts that match the filter painted in FillBrush
    /// </summary>
    public class HighlightTextRenderer
    {
        public TextMatchFilter Filter { get; private set; }
        public Brush FillBrush { get; set; }

        public HighlightTextRenderer(TextMatchFilter filter)
        {
            Filter = filter;
        }

        internal void Render(DrawListViewSubItemEventArgs e, string text, Font font, bool selected)
        {
            const TextFormatFlags flags = TextFormatFlags.NoPadding | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine;
            e.Graphics.FillRectangle(selected ? SystemBrushes.Highlight : SystemBrushes.Window, e.Bounds);
            int start;
            for (int at = 0; Filter != null && Filter.Text.Length > 0 && (start = Filter.IndexOf(text, at)) >= 0; at = start + Filter.Text.Length)
            {
                int left = TextRenderer.MeasureText(e.Graphics, text.Substring(0, start), font, Size.Empty, flags).Width;
                Size match = TextRenderer.MeasureText(e.Graphics, text.Substring(start, Filter.Text.Length), font, Size.Empty, flags);
                e.Graphics.FillRectangle(FillBrush, e.Bounds.X + 2 + left, e.Bounds.Y, match.Width, e.Bounds.Height);
            }
            TextRenderer.DrawText(e.Graphics, text, font, new Rectangle(e.Bounds.X + 2, e.Bounds.Y, e.Bounds.Width - 2, e.Bounds.Height),
                selected ? SystemColors.HighlightText : SystemColors.WindowText, flags | TextFormatFlags.VerticalCenter);
        }
    }
}

using System;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using System.Security.Cryptography;
using System.Collections;
using System.Security.Permissions;
using FSUtilities.Components;
using System.Collections.Generic;
using FSUtilities.Objects;
using System.Drawing.Imaging;
using System.Drawing.Design;


namespace FSUtilities.Objects
{
    /// <summary>
    /// Holds the current selection, its item type and the view it comes from
    /// </summary>
    public class Selection
    {
		public Selection()
		{
		}
		
		/// <summary>
		/// Static, so one selection is shared across the whole program. It starts as an empty array
		/// rather than null, while Type and Source start as null.
		/// </summary>
		public static IList Objects = new object[]{};
		public static Type Type = null;
		public static UniversalView Source = null;
    }
}

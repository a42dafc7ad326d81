// Stand-in for Telerik's RadGridView for Silverlight: keeps one record per item and prints them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Telerik.Windows.Controls
{
    public class RadGridView : FrameworkElement
    {
        public List<object> Records { get; } = new();

        // A list makes one record per item; null leaves the records as they are.
        public IEnumerable ItemsSource
        {
            // Set-only here; Telerik's ItemsSource can also be read.
            set
            {
                if (value != null)
                {
                    Records.Clear();
                    Records.AddRange(value.Cast<object>());
                }
            }
        }

        // One line a record: the item's public property values joined by " | ".
        public override string ToString()
        {
            return string.Join(Environment.NewLine, Records.Select(r => string.Join(" | ", r.GetType().GetProperties().Select(p => p.GetValue(r)))));
        }
    }
}

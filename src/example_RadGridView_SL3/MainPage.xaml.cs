/*
 * Builds fourteen Data rows that share the same second value and have increasing first and third
 * values, then binds them to the grid. A clear button detaches the source and empties the grid's
 * records, but myList keeps every row.
 */
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;

namespace example_RadGridView_SL3
{
    public partial class MainPage : UserControl
    {
        /// <summary>
        /// Kept as a field so the rows outlive the constructor; clearing the grid does not remove
        /// them from this list.
        /// </summary>
        List<Data> myList = new List<Data>();
        public MainPage()
        {
            InitializeComponent();
            myList.Add(new Data(1, "345", "6543211"));
            myList.Add(new Data(2, "345", "6543212"));
            myList.Add(new Data(3, "345", "6543213"));
            myList.Add(new Data(4, "345", "6543214"));
            myList.Add(new Data(5, "345", "6543215"));
            myList.Add(new Data(6, "345", "6543216"));
            myList.Add(new Data(7, "345", "6543217"));
            myList.Add(new Data(8, "345", "6543218"));
            myList.Add(new Data(9, "345", "6543219"));
            myList.Add(new Data(10, "345", "65432110"));
            myList.Add(new Data(11, "345", "65432111"));
            myList.Add(new Data(12, "345", "65432112"));
            myList.Add(new Data(13, "345", "65432113"));
            myList.Add(new Data(14, "345", "65432114"));
            // List<T> raises no change notifications, so rows added to myList after this point
            // would not show up in the grid.
            this.RadGrid.ItemsSource = myList;
        }

        private void btnClear_Click(object sender, RoutedEventArgs e)
        {
            // The source is detached first; Records is cleared afterwards only if it still holds
            // any entries.
            this.RadGrid.ItemsSource = null;
            if (this.RadGrid.Records.Count > 0)
                this.RadGrid.Records.Clear();
        }
    }
}

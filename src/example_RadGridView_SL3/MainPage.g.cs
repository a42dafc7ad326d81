// What Silverlight's build makes of x:Name="RadGrid" in MainPage.xaml.
namespace example_RadGridView_SL3
{
    public partial class MainPage
    {
        internal Telerik.Windows.Controls.RadGridView RadGrid => (Telerik.Windows.Controls.RadGridView)FindName("RadGrid");
    }
}

// Stand-in for the Silverlight SDK controls (System.Windows.Controls.dll and the toolkit's
// VisualTreeExtensions): ChildWindow over a WPF window, and the "sdk:" XAML namespace mapped to WPF's
// DataGrid, TabControl and DatePicker; Silverlight's ItemCollection is a list of objects (First).
using System.Collections.Generic;
using System.Linq;
using System.Windows.Markup;
using System.Windows.Media;

[assembly: XmlnsDefinition("http://schemas.microsoft.com/winfx/2006/xaml/presentation/sdk", "System.Windows.Controls")]
[assembly: XmlnsDefinition("http://schemas.microsoft.com/winfx/2006/xaml/presentation/sdk", "System.Windows.Controls.Sdk")]

namespace System.Windows.Controls
{
    /// <summary>A dialog shown over the application; setting DialogResult closes it.</summary>
    public class ChildWindow : ContentControl
    {
        private Window host;
        private bool? dialogResult;

        public event EventHandler Closed;

        public bool? DialogResult
        {
            get { return dialogResult; }
            set
            {
                dialogResult = value;
                Close();
            }
        }

        /// <summary>Opens the window (not modal: the caller goes on and learns the result from Closed).</summary>
        public void Show()
        {
            host = new Window { Content = this, SizeToContent = SizeToContent.WidthAndHeight };
            if (Application.Current != null && Application.Current.MainWindow != null && Application.Current.MainWindow.IsVisible)
                host.Owner = Application.Current.MainWindow;
            host.Closed += (s, e) =>
            {
                host.Content = null;
                host = null;
                OnClosed(EventArgs.Empty);
            };
            host.Show();
        }

        public void Close()
        {
            if (host != null) host.Close();
        }

        protected virtual void OnClosed(EventArgs e)
        {
            if (Closed != null) Closed(this, e);
        }
    }

    /// <summary>The list members of Silverlight's ItemCollection.</summary>
    public static class ItemCollectionExtensions
    {
        public static object First(this ItemCollection items)
        {
            return items.Cast<object>().First();
        }
    }
}

namespace System.Windows.Controls.Sdk
{
    /// <summary>sdk:DataGrid.</summary>
    public class DataGrid : Controls.DataGrid { }
    /// <summary>sdk:DataGridTextColumn.</summary>
    public class DataGridTextColumn : Controls.DataGridTextColumn { }
    /// <summary>sdk:DataGridTemplateColumn.</summary>
    public class DataGridTemplateColumn : Controls.DataGridTemplateColumn { }
    /// <summary>sdk:TabControl.</summary>
    public class TabControl : Controls.TabControl { }
    /// <summary>sdk:TabItem.</summary>
    public class TabItem : Controls.TabItem { }
    /// <summary>sdk:DatePicker.</summary>
    public class DatePicker : Controls.DatePicker { }
}

namespace System.Windows.Controls.Primitives
{
    /// <summary>Walks the visual tree.</summary>
    public static class VisualTreeExtensions
    {
        /// <summary>Every visual below the element, depth first.</summary>
        public static IEnumerable<DependencyObject> GetVisualDescendants(this DependencyObject element)
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(element); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(element, i);
                yield return child;
                foreach (DependencyObject descendant in child.GetVisualDescendants())
                    yield return descendant;
            }
        }
    }
}

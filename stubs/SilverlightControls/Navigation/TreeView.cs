// Stand-in for the third-party Silverlight tree view (namespace Telerik.Windows.Controls, XAML
// namespace http://schemas.telerik.com/2008/xaml/presentation) that Pelreria.Silverlight.Holidays uses: RadTreeView,
// RadTreeViewItem, RadTreeViewItemPreparedEventArgs, SelectionChangedEventArgs/Handler and
// HierarchicalDataTemplate, over WPF's ItemsControl. Kept apart from the other controls because its
// SelectionChangedEventArgs would clash with WPF's in Pelreria.Silverlight.Schedule, which does not use the tree.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls")]

namespace Telerik.Windows.Controls
{
    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

    public class SelectionChangedEventArgs : RoutedEventArgs { }

    public class RadTreeViewItemPreparedEventArgs : RoutedEventArgs
    {
        public RadTreeViewItemPreparedEventArgs(RadTreeViewItem preparedItem) { PreparedItem = preparedItem; }
        public RadTreeViewItem PreparedItem { get; private set; }
    }

    /// <summary>The XAML template of an item with children.</summary>
    public class HierarchicalDataTemplate : System.Windows.HierarchicalDataTemplate { }

    /// <summary>A tree of items with one selected item; every item container made is announced by ItemPrepared.</summary>
    public class RadTreeView : ItemsControl
    {
        private object selectedItem;

        public event SelectionChangedEventHandler SelectionChanged;
        public event System.EventHandler<RadTreeViewItemPreparedEventArgs> ItemPrepared;

        public object SelectedItem
        {
            get { return selectedItem; }
            set
            {
                if (Equals(selectedItem, value)) return;
                selectedItem = value;
                if (SelectionChanged != null) SelectionChanged(this, new SelectionChangedEventArgs());
            }
        }

        protected override DependencyObject GetContainerForItemOverride() { return new RadTreeViewItem(this); }
        protected override bool IsItemItsOwnContainerOverride(object item) { return item is RadTreeViewItem; }

        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
            OnItemPrepared((RadTreeViewItem)element, item);
        }

        internal void OnItemPrepared(RadTreeViewItem container, object item)
        {
            container.Item = item;
            if (ItemPrepared != null) ItemPrepared(this, new RadTreeViewItemPreparedEventArgs(container));
        }
    }

    /// <summary>One node: its item shown as header, its children below; a click selects it.</summary>
    public class RadTreeViewItem : HeaderedItemsControl
    {
        private readonly RadTreeView tree;

        public RadTreeViewItem(RadTreeView tree) { this.tree = tree; }

        /// <summary>The data item this node shows.</summary>
        public object Item { get; set; }
        public bool IsLoadOnDemandEnabled { get; set; }

        protected override DependencyObject GetContainerForItemOverride() { return new RadTreeViewItem(tree); }
        protected override bool IsItemItsOwnContainerOverride(object item) { return item is RadTreeViewItem; }

        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
            tree.OnItemPrepared((RadTreeViewItem)element, item);
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            tree.SelectedItem = Item;
            e.Handled = true;
        }
    }
}

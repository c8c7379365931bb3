// Stand-in for the third-party Silverlight controls (namespaces Telerik.Windows and
// Telerik.Windows.Controls, XAML namespace http://schemas.telerik.com/2008/xaml/presentation) that
// Pelreria.Silverlight.Schedule and .Holidays use: RadBusyIndicator, RadMaskedTextBox, RadSlider, RadContextMenu, RadMenuItem,
// RadPanelBarItem and their event types, over WPF's controls. The tree view is in the Navigation
// stand-in beside this one.
using System;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls")]

namespace Telerik.Windows
{
    public delegate void RadRoutedEventHandler(object sender, RadRoutedEventArgs e);

    public class RadRoutedEventArgs : RoutedEventArgs
    {
        public RadRoutedEventArgs(RoutedEvent routedEvent, object source) : base(routedEvent, source) { }
    }
}

namespace Telerik.Windows.Controls
{
    /// <summary>Shows its content; while IsBusy the content takes no input and the wait cursor shows.</summary>
    public class RadBusyIndicator : ContentControl
    {
        public static readonly DependencyProperty IsBusyProperty = DependencyProperty.Register("IsBusy", typeof(bool), typeof(RadBusyIndicator),
            new PropertyMetadata(false, (d, e) =>
            {
                var indicator = (RadBusyIndicator)d;
                indicator.IsHitTestVisible = !(bool)e.NewValue;
                indicator.Cursor = (bool)e.NewValue ? Cursors.Wait : null;
            }));

        public bool IsBusy
        {
            get { return (bool)GetValue(IsBusyProperty); }
            set { SetValue(IsBusyProperty, value); }
        }
    }

    public enum MaskType { None, Standard }

    public class RadMaskedTextBoxValueChangingEventArgs : RoutedEventArgs
    {
        public RadMaskedTextBoxValueChangingEventArgs(object newValue) { NewValue = newValue; }
        public object NewValue { get; private set; }
    }

    /// <summary>
    /// A text box with a Standard mask where '#' takes a digit and other characters are literals:
    /// MaskedText is the text shown ("08:30"), Value the typed characters only ("0830").
    /// ValueChanging comes before each typed change; a handler that sets Handled refuses it.
    /// </summary>
    public class RadMaskedTextBox : TextBox
    {
        public event EventHandler<RadMaskedTextBoxValueChangingEventArgs> ValueChanging;

        public MaskType MaskType { get; set; }
        public string Mask { get; set; }

        public string MaskedText
        {
            get { return Text; }
            set { Text = value; }
        }

        public object Value
        {
            get
            {
                string value = Unmask(Text);
                return value.Length == 0 ? null : value;
            }
            set { Text = ApplyMask(value == null ? "" : value.ToString()); }
        }

        protected override void OnPreviewTextInput(TextCompositionEventArgs e)
        {
            string text = Text.Remove(SelectionStart, SelectionLength).Insert(SelectionStart, e.Text);
            var args = new RadMaskedTextBoxValueChangingEventArgs(Unmask(text));
            if (ValueChanging != null) ValueChanging(this, args);
            if (args.Handled) e.Handled = true;
            else base.OnPreviewTextInput(e);
        }

        private string Unmask(string text)
        {
            if (string.IsNullOrEmpty(Mask)) return text ?? "";
            var value = new StringBuilder();
            for (int i = 0; i < text.Length; i++)
                if (i >= Mask.Length || Mask[i] == '#') value.Append(text[i]);
            return value.ToString();
        }

        private string ApplyMask(string value)
        {
            if (string.IsNullOrEmpty(Mask)) return value;
            var text = new StringBuilder();
            int next = 0;
            foreach (char m in Mask)
                text.Append(m == '#' ? (next < value.Length ? value[next++] : '_') : m);
            return text.ToString();
        }
    }

    /// <summary>WPF's slider, which has the selection range.</summary>
    public class RadSlider : Slider { }

    /// <summary>A header with items, as in a panel bar.</summary>
    public class RadPanelBarItem : HeaderedItemsControl { }

    /// <summary>A menu item whose Click carries RadRoutedEventArgs.</summary>
    public class RadMenuItem : MenuItem
    {
        public new event RadRoutedEventHandler Click;

        protected override void OnClick()
        {
            base.OnClick();
            if (Click != null) Click(this, new RadRoutedEventArgs(MenuItem.ClickEvent, this));
        }
    }

    /// <summary>A context menu that opens on the event named by EventName of the element it is set on.</summary>
    public class RadContextMenu : ContextMenu
    {
        public static readonly DependencyProperty ContextMenuProperty = DependencyProperty.RegisterAttached("ContextMenu", typeof(RadContextMenu), typeof(RadContextMenu));

        public double IconColumnWidth { get; set; }
        public bool AttachOnHandledEvents { get; set; }
        public string EventName { get; set; }

        public static RadContextMenu GetContextMenu(UIElement element)
        {
            return (RadContextMenu)element.GetValue(ContextMenuProperty);
        }

        public static void SetContextMenu(UIElement element, RadContextMenu menu)
        {
            element.SetValue(ContextMenuProperty, menu);
            RoutedEvent routedEvent = EventManager.GetRoutedEventsForOwner(typeof(UIElement)).First(r => r.Name == (menu.EventName ?? "MouseRightButtonUp"));
            element.AddHandler(routedEvent, new RoutedEventHandler((s, e) =>
            {
                RadContextMenu current = GetContextMenu(element);
                if (current == null) return;
                current.PlacementTarget = element;
                current.IsOpen = true;
            }), menu.AttachOnHandledEvents);
        }
    }
}

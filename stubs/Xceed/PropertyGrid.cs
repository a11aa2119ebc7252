// Plain stand-in for the toolkit's property grid (not the real toolkit), written from the
// add-in's callers: it lists the selected object's browsable properties in PropertyOrder order,
// one row per property, and reports the selected row's property name.
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;

[assembly: XmlnsDefinition("http://schemas.xceed.com/wpf/xaml/toolkit", "Xceed.Wpf.Toolkit.PropertyGrid")]

namespace Xceed.Wpf.Toolkit.PropertyGrid.Attributes
{
    /// <summary>
    /// The place of a property among the rows of the grid; lower comes first.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Property)]
    public class PropertyOrderAttribute : System.Attribute
    {
        public PropertyOrderAttribute(int order)
        {
            Order = order;
        }

        public int Order { get; private set; }
    }
}

namespace Xceed.Wpf.Toolkit.PropertyGrid
{
    /// <summary>
    /// One row of the grid: a property of the selected object with its category, display name and
    /// value.
    /// </summary>
    public class PropertyItem
    {
        public PropertyItem(PropertyDescriptor descriptor, object owner)
        {
            PropertyDescriptor = descriptor;
            Value = descriptor.GetValue(owner);
        }

        public PropertyDescriptor PropertyDescriptor { get; private set; }

        public object Value { get; private set; }

        public override string ToString()
        {
            return PropertyDescriptor.Category + " | " + PropertyDescriptor.DisplayName + ": " + Value;
        }
    }

    public class PropertyGrid : ListBox
    {
        public static readonly RoutedEvent SelectedPropertyItemChangedEvent = EventManager.RegisterRoutedEvent(
            "SelectedPropertyItemChanged", RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<PropertyItem>), typeof(PropertyGrid));

        private object m_selectedObject;

        /// <summary>
        /// Raised when another row is selected, after SelectedProperty has changed.
        /// </summary>
        public event RoutedPropertyChangedEventHandler<PropertyItem> SelectedPropertyItemChanged
        {
            add { AddHandler(SelectedPropertyItemChangedEvent, value); }
            remove { RemoveHandler(SelectedPropertyItemChangedEvent, value); }
        }

        /// <summary>
        /// Setting it lists the object's browsable properties, ordered by PropertyOrder (a property
        /// without one comes last); null empties the grid.
        /// </summary>
        public object SelectedObject
        {
            get { return m_selectedObject; }
            set
            {
                m_selectedObject = value;
                Items.Clear();
                if (value == null)
                    return;
                IEnumerable<PropertyDescriptor> browsable = TypeDescriptor.GetProperties(value).Cast<PropertyDescriptor>().Where(p => p.IsBrowsable);
                foreach (PropertyDescriptor descriptor in browsable.OrderBy(Order))
                    Items.Add(new PropertyItem(descriptor, value));
            }
        }

        /// <summary>
        /// The stand-in has neither sort buttons nor a search box, so these are only kept.
        /// </summary>
        public bool ShowSortOptions { get; set; }

        public bool ShowSearchBox { get; set; }

        public string FilterWatermark { get; set; }

        /// <summary>
        /// The name of the selected row's property, or null when no row is selected.
        /// </summary>
        public object SelectedProperty
        {
            get
            {
                PropertyItem item = SelectedItem as PropertyItem;
                return item == null ? null : item.PropertyDescriptor.Name;
            }
        }

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            PropertyItem oldItem = e.RemovedItems.Count > 0 ? e.RemovedItems[0] as PropertyItem : null;
            RaiseEvent(new RoutedPropertyChangedEventArgs<PropertyItem>(oldItem, SelectedItem as PropertyItem, SelectedPropertyItemChangedEvent));
        }

        private static int Order(PropertyDescriptor descriptor)
        {
            PropertyOrderAttribute order = descriptor.Attributes[typeof(PropertyOrderAttribute)] as PropertyOrderAttribute;
            return order == null ? int.MaxValue : order.Order;
        }
    }
}

/*
 * A ListView view that borrows ItemsControl's container style and item template, and WrapPanel's
 * item width and height, through AddOwner, so XAML can set them on the view itself and the view's
 * template can bind to them. Its appearance comes from a theme resource keyed "myListViewTiled".
 */
using System.Windows;
using System.Windows.Controls;

namespace ComplementosInterfaz
{
    public class ListViewTiled : ViewBase
    {
        public static readonly DependencyProperty ItemContainerStyleProperty =
        ItemsControl.ItemContainerStyleProperty.AddOwner(typeof(ListViewTiled));
        public Style ItemContainerStyle
        {
            get { return (Style)GetValue(ItemContainerStyleProperty); }
            set { SetValue(ItemContainerStyleProperty, value); }
        }
        public static readonly DependencyProperty ItemTemplateProperty =
            ItemsControl.ItemTemplateProperty.AddOwner(typeof(ListViewTiled));
        public DataTemplate ItemTemplate
        {
            get { return (DataTemplate)GetValue(ItemTemplateProperty); }
            set { SetValue(ItemTemplateProperty, value); }
        }
        public static readonly DependencyProperty ItemWidthProperty =
            WrapPanel.ItemWidthProperty.AddOwner(typeof(ListViewTiled));
        public double ItemWidth
        {
            get { return (double)GetValue(ItemWidthProperty); }
            set { SetValue(ItemWidthProperty, value); }
        }
        public static readonly DependencyProperty ItemHeightProperty =
            WrapPanel.ItemHeightProperty.AddOwner(typeof(ListViewTiled));
        public double ItemHeight
        {
            get { return (double)GetValue(ItemHeightProperty); }
            set { SetValue(ItemHeightProperty, value); }
        }

        /// <summary>
        /// The key uses the runtime type, so a subclass looks up a resource with the same name
        /// under its own type.
        /// </summary>
        protected override object DefaultStyleKey => new ComponentResourceKey(GetType(), "myListViewTiled");
    }
}

/*
 * ListView that sorts its rows when a column header is clicked. Header clicks reach it as bubbling
 * ButtonBase.Click events, handled by a method attached on Loaded and removed on Unloaded. That
 * method picks the direction from the previous click and derives the sort key from the column. It
 * then sorts either a DataView data context or the default view of the items, and swaps an up or
 * down arrow header template in. The last header clicked and its direction persist between clicks.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;

namespace ComplementosInterfaz
    {
    public class ListViewOrdenable : ListView
        {
        private GridViewColumnHeader _lastHeaderClicked;

        private ListSortDirection _lastDirection;

        public override void OnApplyTemplate()
            {
            base.OnApplyTemplate();
            Loaded += OnLoad;
            Unloaded += OnUnload;
            }

        protected override void OnPreviewMouseRightButtonDown(MouseButtonEventArgs e)
            {
            // Right-button presses are marked handled in the preview phase, so the list and its
            // items do not act on them through ordinary handlers.
            e.Handled = true;
            base.OnPreviewMouseRightButtonDown(e);
            }

        private void OnLoad(object sender, RoutedEventArgs e)
            {
            // GridViewColumnHeader derives from ButtonBase, so header clicks arrive here. Clicks
            // from other buttons inside the list also arrive and are filtered out below.
            AddHandler(ButtonBase.ClickEvent, new RoutedEventHandler(GridViewColumnHeaderClickedHandler));
            }

        private void OnUnload(object sender, RoutedEventArgs e)
            {
            // A new delegate for the same method and target compares equal, so this detaches the
            // handler added in OnLoad.
            RemoveHandler(ButtonBase.ClickEvent, new RoutedEventHandler(GridViewColumnHeaderClickedHandler));
            }

        private void GridViewColumnHeaderClickedHandler(object sender, RoutedEventArgs e)
            {
            GridViewColumnHeader headerClicked = null;
            ListSortDirection direction;

            if (e.OriginalSource is GridViewColumnHeader header)
                {
                headerClicked = header;
                }
            // The padding header fills the space after the last column and has no column to sort.
            if ((headerClicked != null) && (headerClicked.Role != GridViewColumnHeaderRole.Padding))
                {
                // Example: the first click on a header sorts ascending, a second click on it
                // descending, a third ascending again. Clicking another header starts again at
                // ascending.
                if (headerClicked != _lastHeaderClicked)
                    {
                    direction = ListSortDirection.Ascending;
                    }
                else if (_lastDirection == ListSortDirection.Ascending)
                    {
                    direction = ListSortDirection.Descending;
                    }
                else
                    {
                    direction = ListSortDirection.Ascending;
                    }

                string sortBy;
                if (headerClicked.Column.DisplayMemberBinding != null)
                    {
                    sortBy = "";
                    // The sort key is the binding path; a null path leaves an empty key.
                    if (((Binding) headerClicked.Column.DisplayMemberBinding).Path.Path is string p)
                        {
                        sortBy = p;
                        }
                    }
                else
                    {
                    // Template columns carry their sort key in the Tag of the root element their
                    // CellTemplate creates. LoadContent builds a fresh copy just so the Tag can be
                    // read.
                    sortBy =
                        (string)
                        ((FrameworkElement) headerClicked.Column.CellTemplate.LoadContent()).Tag;
                    }
                // Only a DataContext whose exact type is DataView takes this path, since the
                // GetType comparison excludes subclasses. Its Sort string becomes, for example,
                // "Nombre ASC".
                if ((DataContext != null) && (DataContext.GetType() == typeof(DataView)))
                    {
                    if (direction == ListSortDirection.Ascending)
                        {
                        ((DataView) DataContext).Sort = sortBy + " " + "ASC";
                        }
                    else
                        {
                        ((DataView) DataContext).Sort = sortBy + " " + "DESC";
                        }
                    }
                else
                    {
                    // Otherwise a single SortDescription replaces any previous ones, so only one
                    // column sorts at a time.
                    ICollectionView dataView =
                        CollectionViewSource.GetDefaultView(Items);
                    dataView.SortDescriptions.Clear();
                    SortDescription sd = new SortDescription(sortBy, direction);
                    dataView.SortDescriptions.Add(sd);
                    dataView.Refresh();
                    }

                // The dictionary holding the arrow templates is loaded from the assembly's
                // generic.xaml on every click.
                ResourceDictionary rd = new ResourceDictionary()
                    {
                    Source = new Uri(
                        "/ComplementosInterfaz;component/Themes/generic.xaml", UriKind.RelativeOrAbsolute)
                    };

                if (direction == ListSortDirection.Ascending)
                    {
                    headerClicked.Column.HeaderTemplate =
                        (DataTemplate) rd["HeaderTemplateArrowUp"];
                    }
                else
                    {
                    headerClicked.Column.HeaderTemplate =
                        (DataTemplate) rd["HeaderTemplateArrowDown"];
                    }

                // The previous header loses its arrow; re-clicking the same header keeps the arrow
                // just assigned.
                if ((_lastHeaderClicked != null) && (_lastHeaderClicked != headerClicked))
                    {
                    _lastHeaderClicked.Column.HeaderTemplate = null;
                    }

                _lastHeaderClicked = headerClicked;
                _lastDirection = direction;
                }
            }
        }
    }

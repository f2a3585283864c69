using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace TriviaEngine.Attachables
{
    /// <summary>
    /// Arranges the given UIElements over X columns and Y rows. Rows and columns
    /// share the available space equally.
    /// </summary>
    public static class ItemGrid
    {
        /// <summary>
        /// Every attached property shares UpdateGrid, so changing any one of them rebuilds the
        /// layout.
        /// </summary>
        public static readonly DependencyProperty ItemTemplateProperty = DependencyProperty.RegisterAttached("ItemTemplate",
            typeof(DataTemplate),
            typeof(ItemGrid),
            new PropertyMetadata(null, UpdateGrid));

        public static readonly DependencyProperty ItemSourceProperty = DependencyProperty.RegisterAttached("ItemSource",
            typeof(System.Collections.IEnumerable),
            typeof(ItemGrid),
            new PropertyMetadata(null, UpdateGrid));

        public static readonly DependencyProperty ItemCountProperty = DependencyProperty.RegisterAttached("ItemCount",
            typeof(int),
            typeof(ItemGrid),
            new PropertyMetadata(0, UpdateGrid));

        public static readonly DependencyProperty ColumnCountProperty = DependencyProperty.RegisterAttached("ColumnCount",
            typeof(int),
            typeof(ItemGrid),
            new PropertyMetadata(0, UpdateGrid));

        public static readonly DependencyProperty TopDownProperty = DependencyProperty.RegisterAttached("TopDown",
            typeof(bool),
            typeof(ItemGrid),
            new PropertyMetadata(false, UpdateGrid));

        /// <summary>
        /// When any of the attached properties change, the grid will be updated accordingly through a change callback
        /// </summary>
        /// <param name="sender">Attached to a grid.</param>
        /// <param name="e"></param>
        private static void UpdateGrid(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            // These properties only take effect on a Grid.
            Grid grid = sender as Grid;
            System.Collections.IEnumerable items = GetItemSource(grid);

            // Nothing is built until a template is set. A null source leaves the existing children
            // as they are.
            if(GetItemTemplate(grid) == null) { return;  }

            if (items != null)
            {
                List<object> source = items.Cast<object>().ToList();
                int itemCount = GetItemCount(grid);

                // Get a min/max extent of controls to display
                int max = itemCount;
                // An ItemCount of zero or less shows every source item. A positive ItemCount caps
                // the child count, which never exceeds the number of source items, because each
                // child indexes into the source.
                max = itemCount > 0 ? Math.Min(max, source.Count) : source.Count;

                // Get template to use for child control generation
                DataTemplate template = GetItemTemplate(grid);

                // Children are added or removed only at the end. Existing ones are kept and just
                // get a new DataContext.
                while (grid.Children.Count != max)
                {
                    // Remove control to meet max
                    if (grid.Children.Count > max)
                    {
                        grid.Children.Remove(grid.Children.Cast<UIElement>().Last());
                    }

                    // Add control to meet min
                    else
                    {
                        // The template root must be a FrameworkElement, because the DataContext
                        // loop casts each child to one.
                        FrameworkElement g = template.LoadContent() as FrameworkElement;
                        grid.Children.Add(g);
                    }
                }

                // Assign a datacontext to each child after their generated
                foreach (FrameworkElement element in grid.Children)
                {
                    // Child positions map one to one onto source positions.
                    element.DataContext = source[grid.Children.IndexOf(element)];
                }

                // Create target row/columns for the grid
                if (grid.Children.Count > 0)
                {
                      int index;

                      int columns = GetColumnCount(grid);

                     foreach (UIElement element in grid.Children)
                     {
                          index = grid.Children.IndexOf(element);

                          // A ColumnCount of 0 means the ceiling of the square root of the child
                          // count. For example, 5 children get 3 columns and fill rows left to
                          // right.
                          Grid.SetColumn (element, index % (columns == 0 ? (int)Math.Ceiling(Math.Sqrt(grid.Children.Count)) : columns));
                          Grid.SetRow    (element, index / (columns == 0 ? (int)Math.Ceiling(Math.Sqrt(grid.Children.Count)) : columns));
                     }

                     // Max rows and columns from current grid.
                     int rows = grid.Children.Cast<UIElement>().Max(C => Grid.GetRow(C)) + 1;
                     // The grid size is derived from the highest assigned row and column, so 5
                     // children in 3 columns need 2 rows and 3 columns.
                     int cols = grid.Children.Cast<UIElement>().Max(C => Grid.GetColumn(C)) + 1;

                     // Resize the grid collections based on number of items sorted
                     while (grid.RowDefinitions.Count != rows)
                     {
                          // Remove rows to meet max
                          if (grid.RowDefinitions.Count > rows)
                          {
                               grid.RowDefinitions.Remove(grid.RowDefinitions.Last());
                          }

                          // Add rows to meet min
                          else
                          {
                               // Star sizing gives every row an equal share of the height. Surplus
                               // rows are removed from the end.
                               grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
                          }
                     }

                     while (grid.ColumnDefinitions.Count != cols)
                     {
                          // Remove columns to meet max
                          if (grid.ColumnDefinitions.Count > cols)
                          {
                               grid.ColumnDefinitions.Remove(grid.ColumnDefinitions.Last());
                          }

                          // Add columns to meet min
                          else
                          {
                               // Each column likewise gets an equal share of the width.
                               grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                          }
                     }
                }
            }
        }

        public static DataTemplate GetItemTemplate(Grid grid)
        {
            return grid.GetValue(ItemTemplateProperty) as DataTemplate;
        }

        public static void SetItemTemplate(Grid g, DataTemplate value)
        {
            g.SetValue(ItemTemplateProperty, value);
        }

        public static System.Collections.IEnumerable GetItemSource(Grid g)
        {
            return (System.Collections.IEnumerable)g.GetValue(ItemSourceProperty);
        }

        public static void SetItemSource(Grid grid, System.Collections.IEnumerable value)
        {
            grid.SetValue(ItemSourceProperty, value);
        }

        public static int GetItemCount(Grid g)
        {
            return (int)g.GetValue(ItemCountProperty);
        }

        public static void SetItemCount(Grid g, int value)
        {
            g.SetValue(ItemCountProperty, value);
        }

        public static int GetColumnCount(Grid g)
        {
            return (int)g.GetValue(ColumnCountProperty);
        }

        public static void SetColumnCount(Grid g, int value)
        {
            g.SetValue(ColumnCountProperty, value);
        }

        public static bool GetTopDown(Grid g)
        {
            return (bool)g.GetValue(TopDownProperty);
        }

        public static void SetTopDown(Grid g, bool value)
        {
            g.SetValue(TopDownProperty, value);
        }
    }
}

/*
 * Turns a StackPanel's own children into a single Grid, topped by a blue rounded header that shows
 * Title. When the panel loads, the handler builds the row and column definitions for the chosen
 * Columns layout. It then snapshots and clears the children, adds the header across every column,
 * and hands the snapshot to setControlPosition to lay out the MetaControl fields. Columns and
 * Title must be set before Loaded, since the layout is built only then.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace FenviRa
{
    public class GroupPanel : StackPanel 
    {
        /// <summary>
        /// Static and shared by every panel, so a change only affects panels that load afterwards.
        /// </summary>
        public static int HeaderHeight = 30;
        public static int HeadCornerRadius = 7;

        /// <summary>
        /// Double is used when Columns is never set.
        /// </summary>
        private Column _columns = Column.Double;
        private string _title = string.Empty;

        public Column Columns
        {
            set { _columns = value; }
            get { return _columns; }
        }

        public string Title 
        {
            set { _title = value; }
            get { return _title; }
        }

        /// <summary>
        /// Becomes the panel's only child. Row 0 holds the header, and fields start at row 1.
        /// </summary>
        private Grid grid = new Grid();

        public GroupPanel()
        {
            this.Loaded += new RoutedEventHandler(GroupPanel_Loaded);
            // Each panel gets its own collection; the registered default would be shared by all.
            SetValue(ControlsProperty, new Collection<MetaControl>());
        }

        public void GroupPanel_Loaded(object sender, RoutedEventArgs e) 
        {
            // The layout is built once; Loaded fires again each time the panel re-enters the tree.
            this.Loaded -= GroupPanel_Loaded;
            grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(HeaderHeight, GridUnitType.Pixel) });
            // The first row of fields; setControlPosition adds a row for each further one.
            grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(0, GridUnitType.Star) });
            
            // Single gets one star column and Triple gets three equal star columns (thirds).
            // Double and any unknown value get two Auto columns that size to their content.
            switch (_columns) 
            {
                case Column.Single:
                    grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(100, GridUnitType.Star) });
                    break;
                case Column.Triple:
                    grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(100, GridUnitType.Star) });
                    grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(100, GridUnitType.Star) });
                    grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(100, GridUnitType.Star) });
                    break;
                case Column.Double:
                default:
                    grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(300, GridUnitType.Auto ) });
                    grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(300, GridUnitType.Auto ) });
                    break;
            }

            // The snapshot is needed because Clear empties Children. WPF also refuses to add an
            // element to the grid while this panel is still its parent.
            UIElement[] copyChildren = new UIElement[this.Children.Count];
            this.Children.CopyTo(copyChildren, 0);
            this.Children.Clear();
            Border border = CreateGroupPanel(this.Title);

            border.SetValue(Grid.RowProperty, 0);
            border.SetValue(Grid.ColumnProperty, 0);
            // The span equals the column count just built, so the header stretches across one, two
            // or three columns.
            border.SetValue(Grid.ColumnSpanProperty, grid.ColumnDefinitions.Count);
            grid.Children.Add(border);
            this.Children.Add(grid);

            setControlPosition(copyChildren);
        }

        /// <summary>
        /// Only MetaControl children are placed. Any other child has already been cleared and is
        /// not added back. For Triple, the fifth field (r = 4) gets row 2, column 1.
        /// </summary>
        private void setControlPosition(UIElement[] copyChildren) 
        {
            // r counts only MetaControls, so children of other types leave no gaps in the layout.
            int r = 0;
            foreach (UIElement element in copyChildren) 
            {
                if (element is MetaControl) 
                {
                    switch (_columns) 
                    {
                        case Column.Single:
                            element.SetValue(Grid.RowProperty, r + 1);
                            element.SetValue(Grid.ColumnProperty, 0);
                            break;
                        case Column.Triple:
                            element.SetValue(Grid.RowProperty, r / 3 + 1);
                            element.SetValue(Grid.ColumnProperty, r % 3);
                            break;
                        case Column.Double:
                        default:
                            // For example, the fourth field (r = 3) gets row 3 / 2 + 1 = 2 and
                            // column 3 % 2 = 1.
                            element.SetValue(Grid.RowProperty, r / 2 + 1);
                            element.SetValue(Grid.ColumnProperty, r % 2);
                            break;
                    }
                    // Adds Auto rows until the element's row exists. In Double, r = 2 targets row
                    // 2 while only rows 0 and 1 exist, so one row is added.
                    while (grid.RowDefinitions.Count <= Grid.GetRow(element))
                        grid.RowDefinitions.Add(new RowDefinition() { Height = GridLength.Auto });
                    grid.Children.Add(element);
                    r++;
                }
            }
        }

        /// <summary>
        /// If Width was never set it is NaN, so the border's width stays NaN and it sizes
        /// automatically.
        /// </summary>
        private Border CreateGroupPanel(string groupName) 
        {
            return new Border()
            {
                Margin = UIDefaults.GetMargin(),
                CornerRadius = new CornerRadius(HeadCornerRadius),
                HorizontalAlignment = HorizontalAlignment.Left,
                Width = this.Width - UIDefaults.Margin * 2,
                Background = new SolidColorBrush() { Color = Colors.Blue },
                Child = new TextBlock() { Text = groupName, Foreground = new SolidColorBrush() { Color=Colors.White } }
            };
        }

        /// <summary>
        /// Registered under the name "Templates", matching the property wrapper rather than the
        /// field's name. Its metadata default is a single collection instance.
        /// </summary>
        public static readonly DependencyProperty ControlsProperty = DependencyProperty.Register( 
                      "Templates",
                      typeof(Collection<MetaControl>),
                      typeof(GroupPanel),
                      new PropertyMetadata(new Collection<MetaControl>()));

        /// <summary>
        /// Read-only: it returns whatever collection was set on ControlsProperty, normally the one
        /// made in the constructor.
        /// </summary>
        public Collection<MetaControl> Templates
        {
            get { return (Collection<MetaControl>)GetValue(ControlsProperty); }
        }

    }
}

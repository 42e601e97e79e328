/*
 * A user control around a grid named TheGrid that shows whatever collection is assigned to
 * EntityCollection.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace FenviRa
{
    public partial class MetaGrid : UserControl
    {
        private ICollection _entityCollection;

        public MetaGrid()
        {
            InitializeComponent();
        }
        public ICollection EntityCollection
        {
            get
            {
                return _entityCollection;
            }
            set
            {
                _entityCollection = value;
                // Assigning null also clears the grid's items.
                TheGrid.ItemsSource = value;
            }
        }
    }
}

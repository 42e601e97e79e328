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
        private ICollection c;

        public MetaGrid()
        {
            InitializeComponent();
        }
        public ICollection EntityCollection
        {
            get
            {
                return c;
            }
            set
            {
                c = value;
                TheGrid.ItemsSource = value;
            }
        }
    }
}

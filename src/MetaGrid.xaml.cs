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
        /// <summary>
        /// Only stored here; nothing in this class passes it to TheGrid, so setting it does not
        /// change the rows shown.
        /// </summary>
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
            }
        }
    }
}

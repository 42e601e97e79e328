/*
 * A vertical StackPanel that stacks a caption TextBlock above an editor, or holds an editor alone,
 * and records the name of the property it shows; DataPanel builds one per visible property.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;


namespace FenviRa
{
    #region MetaControl:
    public class MetaControl : StackPanel
    {
        #region Label-Control:
        public MetaControl(TextBlock label, Control control)
        {
            Orientation = Orientation.Vertical;
            Children.Add(label);
            Children.Add(control);
        }

        /// <summary>
        /// Overload taking a TextBlock in place of a control, as DataPanel uses for its Unknown
        /// Control placeholder.
        /// </summary>
        public MetaControl(TextBlock label, TextBlock control)
        {
            Orientation = Orientation.Vertical;
            Children.Add(label);
            Children.Add(control);
        }

        public MetaControl(Control control)
        {
            Orientation = Orientation.Vertical;
            Children.Add(control);
        }
        #endregion

            private string _MetaDataName;
        public string MetaDataName {get { return _MetaDataName; } set { _MetaDataName = value; } }
    }
    #endregion
}

/*
 * Event data for a factory's binding events, carrying the Metadata, the control and the entity
 * object being bound; its public DataBinded field starts false and any handler can set it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;


namespace FenviRa
{
    #region BindingEventArgs:
    public class BindingEventArgs
    {
        private Metadata _Metadata;         public Metadata Metadata { get { return _Metadata; } set { _Metadata = value; } }
        private System.Windows.Controls.Control _Control;        public System.Windows.Controls.Control Control { get { return _Control; } set { _Control = value; } }
        private object _Entity;        public object Entity { get { return _Entity; } set { _Entity = value; } }

        public bool DataBinded = false;
    }
    #endregion
}

/*
 * Event data for a factory's control-creation events, carrying the Metadata and a Control slot
 * that a handler can fill, plus a ControlCreated field that starts false.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;


namespace FenviRa
{
    #region CreateControlEventArgs:
    public class CreateControlEventArgs
    {
        #region Properties:
        private Metadata _Metadata;         public Metadata Metadata { get { return _Metadata; } set { _Metadata = value; } }
        private System.Windows.Controls.Control _Control;        public System.Windows.Controls.Control Control { get { return _Control; } set { _Control = value; } }


        public bool ControlCreated = false;
        #endregion
    }
    #endregion
}

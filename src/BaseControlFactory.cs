/*
 * Abstract contract for turning a property's Metadata into a WPF control and binding that control
 * to an entity object. DataPanel calls CreateControl and then SetBinding on
 * UIDefaults.DefaultControlFactory. Implementations expose creation and binding events with the
 * matching argument types.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;


namespace FenviRa
{
    #region BaseControlFactory:
    public abstract class BaseControlFactory
    {
        #region Delegates:
        public delegate void CreateControlHandler(object sender, CreateControlEventArgs e);
        public delegate void BindingHandler(object sender, BindingEventArgs e);
        #endregion

        public abstract Control CreateControl(Metadata metadata);
        
        public abstract event CreateControlHandler OnControlCreate;
        public abstract event CreateControlHandler OnUnknownControl;
        
        public abstract event BindingHandler OnBinding;
        public abstract event BindingHandler OnUnknownBinding; 
        
        
        public abstract void SetBinding(Control control, Metadata metadata,object entity);

    }
    #endregion
}

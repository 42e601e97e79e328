/*
 * Builds a control for a property described by Metadata and binds it to an entity. Both steps
 * first raise an event so handlers can take over. CreateControl otherwise picks a type registered
 * in UIDefaults, then falls back to collection or enum rules, and raises the unknown-control event
 * if nothing fits. SetBinding binds the named property on the entity to the control's main value
 * property and raises the unknown-binding event for control types it does not handle. The
 * constructor attaches empty handlers to all four events, so they can be raised without a null
 * check.
 */
using FenviRa.Utility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Data;
using AlsavoSLLib.Properties;
using System.Windows;
using System.Reflection;


namespace FenviRa
{
    public class ControlFactory : BaseControlFactory
    {

        #region  EVENT DECLARE
        /// <summary>
        /// Backing delegates for the overridden events; the accessors forward to them and this
        /// class raises them directly.
        /// </summary>
        event BindingHandler _onBinding;
        public override event BindingHandler OnBinding
        {
            add { _onBinding += value; }
            remove { _onBinding -= value; }
        }
        
        event BindingHandler _onUnknownBinding;
        public override event BindingHandler OnUnknownBinding
        {
            add { _onUnknownBinding += value; }
            remove { _onUnknownBinding -= value; }
        }

        event CreateControlHandler _onControlCreate;
        public override event CreateControlHandler OnControlCreate
        {
            add { _onControlCreate += value; }
            remove { _onControlCreate -= value; }
        }


        event CreateControlHandler _onUnknownControl;
        public override event CreateControlHandler OnUnknownControl
        {
            add { _onUnknownControl += value; }
            remove { _onUnknownControl -= value; }
        }

        #endregion

        public ControlFactory() : base()
        {
            // These no-op handlers keep every delegate non-null, because CreateControl and
            // SetBinding invoke them unchecked.
            _onControlCreate += new CreateControlHandler(ControlFactory_OnControlCreate);
            _onUnknownControl += new CreateControlHandler(ControlFactory_OnUnknownControl);
            _onBinding += new BindingHandler(ControlFactory_OnBinding);
            _onUnknownBinding += new BindingHandler(ControlFactory_OnUnknownBinding);
        }

        void ControlFactory_OnUnknownControl(object sender, CreateControlEventArgs e)
        {
              
        }

        void ControlFactory_OnControlCreate(object sender, CreateControlEventArgs e)
        {
            
        }

        void ControlFactory_OnUnknownBinding(object sender, BindingEventArgs e)
        {
            
        }

        void ControlFactory_OnBinding(object sender, BindingEventArgs e)
        {
           
        }

        #region Abstract Class members
        public override Control CreateControl(Metadata metadata)
        {
            Control control = null;
            // Null metadata returns null without raising any event.
            if (metadata == null)
                return control;
            // Control starts null; a handler claims creation by setting ControlCreated and
            // supplying Control.
            CreateControlEventArgs cea = new CreateControlEventArgs { Metadata = metadata, Control = control };
            _onControlCreate(this, cea);
            if (cea.ControlCreated)
                return cea.Control;

            // A registered type wins over the collection and enum rules, and its entry also
            // supplies the width.
            if (UIDefaults.IsRegisterdControl(metadata.MetaType))
            {
                control = (Control)Activator.CreateInstance(UIDefaults.RegisterdControls[metadata.MetaType].ControlType);
                control.Width = UIDefaults.RegisterdControls[metadata.MetaType].DefaultWidth;
            }
            else
            {

                // A string reaches this branch only if string itself is not registered, since it
                // implements IEnumerable.
                if ((metadata.MetaType.IsClass && typeof(IEnumerable).IsAssignableFrom(metadata.MetaType)))
                {
                    if (metadata.MetaType.IsGenericType)
                    {
                        // For example, List<int> with int registered gets the IEnumerable control,
                        // while Dictionary<string,int> has two type arguments and gets the
                        // ICollection control.
                        if (metadata.MetaType.GetGenericArguments().Length == 1 && (UIDefaults.IsRegisterdControl(metadata.MetaType.GetGenericArguments()[0])))
                        {
                            control = (Control)Activator.CreateInstance(UIDefaults.RegisterdControls[typeof(IEnumerable)].ControlType);
                        }
                        else
                        {
                            control = (Control)Activator.CreateInstance(UIDefaults.RegisterdControls[typeof(ICollection)].ControlType);
                        }
                    }
                    else
                        if (typeof(ICollection).IsAssignableFrom(metadata.MetaType))
                            control = (Control)Activator.CreateInstance(UIDefaults.RegisterdControls[typeof(ICollection)].ControlType);
                        else
                            control = (Control)Activator.CreateInstance(UIDefaults.RegisterdControls[typeof(IEnumerable)].ControlType);
                }
                else if (metadata.MetaType.IsEnum)
                {
                    // All enum types share the control registered under Enum.
                    control = (Control)Activator.CreateInstance(UIDefaults.RegisterdControls[typeof(Enum)].ControlType);
                    // A ComboBox lists the enum's name/value pairs, showing the name and using the
                    // enum value as SelectedValue.
                    if ((control as ComboBox) != null)
                    {
                        (control as ComboBox).DisplayMemberPath = "Key";
                        (control as ComboBox).SelectedValuePath = "Value";
                        (control as ComboBox).ItemsSource = OtherExtra.GetEnumCollection(metadata.MetaType);
                    }
                }
            }


            // If nothing matched, the unknown-control handlers receive the same args with Control
            // still null, and whatever they set is returned, which may still be null.
            if (control == null)
            {
                _onUnknownControl(this, cea);
                return cea.Control;
            }
            else
                return control;

        }

        public override void SetBinding(Control control, Metadata metadata, object entity)
        {
            // A handler can bind the control itself and set DataBinded to skip the default
            // binding.
            BindingEventArgs bea = new BindingEventArgs { Entity = entity, Metadata = metadata, Control = control };
            _onBinding(this, bea);

            if (bea.DataBinded)
                return;

            // A read-only property binds one way; any other binds two way, so edits reach the entity.
            Binding b = new Binding(metadata.Name) { Source = entity, Mode = metadata.ReadOnly ? BindingMode.OneWay : BindingMode.TwoWay };

            if (control is TextBox)
            {
                control.SetBinding(TextBox.TextProperty, b);
            }
            else if (control is CheckBox)
            {
                control.SetBinding(CheckBox.IsCheckedProperty, b);
            }
            else if (control is DatePicker)
            {
                control.SetBinding(DatePicker.SelectedDateProperty, b);
            }
            else if (control is ListBox)
            {
                // A ListBox takes the whole collection as its items; a ComboBox binds its selected
                // value, which matches the Value path set for enums.
                control.SetBinding(ListBox.ItemsSourceProperty, b);
            }
            else if (control is ComboBox)
            {
                control.SetBinding(ComboBox.SelectedValueProperty, b);
            }
            else if (control is MetaGrid)
            {
                // A MetaGrid receives the property's value as its DataContext.
                control.SetBinding(FrameworkElement.DataContextProperty, b);
            }
            else
            {
                // Control types without a case here go to the unknown-binding handlers with
                // DataBinded reset to false.
                bea.DataBinded = false;
                _onUnknownBinding(this, bea);
            }
        }

        #endregion
    }
}

/*
 * Holds process-wide defaults shared by the form code: the metadata provider and control factory
 * that DataPanel and MetadataProvider.GetMetadataCollection call, the uniform margin, and a table
 * mapping a property type to the control class, default width and dependency property used to show
 * it. The static constructor fills all of these the first time UIDefaults is touched. Every public
 * static member can be reassigned afterwards, which changes behaviour for all later callers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows;
using AlsavoSLLib;

namespace FenviRa
{
    #region UIDefaults:
    public static class UIDefaults
    {
        #region Providers:
        /// <summary>
        /// Both are read at each use, so replacing either affects every DataPanel built afterwards.
        /// </summary>
        public static MetadataProvider DefaultMetadataProvider;
        public static BaseControlFactory DefaultControlFactory;
        #endregion

        /// <summary>
        /// Initialised before the static constructor body runs, so the Add calls below find a ready
        /// dictionary.
        /// </summary>
        private static Dictionary<Type, RegisterdControl> _registerdControls = new Dictionary<Type, RegisterdControl>();

        static UIDefaults()
        {
            DefaultMetadataProvider = new MetadataProvider();
            DefaultControlFactory = new ControlFactory();
            
            #region RegisterdControls
            // Keys are exact types; adding a type already present throws ArgumentException, so
            // later registrations should check IsRegisterdControl first or assign through the
            // indexer.
            RegisterdControls.Add(typeof(string), new RegisterdControl() { ControlType = typeof(TextBox), DefaultWidth = 200, BindingProperty = TextBox.TextProperty });
            RegisterdControls.Add(typeof(int), new RegisterdControl() { ControlType = typeof(TextBox), DefaultWidth = 50, BindingProperty = TextBox.TextProperty });
            RegisterdControls.Add(typeof(short), new RegisterdControl() { ControlType = typeof(TextBox), DefaultWidth = 50, BindingProperty = TextBox.TextProperty });
            RegisterdControls.Add(typeof(long), new RegisterdControl() { ControlType = typeof(TextBox), DefaultWidth = 80, BindingProperty = TextBox.TextProperty });
            RegisterdControls.Add(typeof(double), new RegisterdControl() { ControlType = typeof(TextBox), DefaultWidth = 80, BindingProperty = TextBox.TextProperty });
            RegisterdControls.Add(typeof(float), new RegisterdControl() { ControlType = typeof(TextBox), DefaultWidth = 100, BindingProperty = TextBox.TextProperty });
            RegisterdControls.Add(typeof(bool), new RegisterdControl() { ControlType = typeof(CheckBox), DefaultWidth = 50, BindingProperty = CheckBox.IsCheckedProperty });
            RegisterdControls.Add(typeof(DateTime), new RegisterdControl() { ControlType = typeof(DatePicker), DefaultWidth = 150, BindingProperty = DatePicker.SelectedDateProperty });
            RegisterdControls.Add(typeof(Date), new RegisterdControl() { ControlType = typeof(DatePicker), DefaultWidth = 120, BindingProperty = DatePicker.SelectedDateProperty });
            RegisterdControls.Add(typeof(System.Collections.IEnumerable), new RegisterdControl() { ControlType = typeof(ListBox), DefaultWidth = 100, BindingProperty = ItemsControl.ItemsSourceProperty });
            // Enum, IEnumerable and ICollection are stored as those exact Type objects, so a
            // concrete enum or list type does not match them by key.
            RegisterdControls.Add(typeof(Enum), new RegisterdControl() { ControlType = typeof(ComboBox), DefaultWidth = 100, BindingProperty = ItemsControl.ItemsSourceProperty });
            RegisterdControls.Add(typeof(System.Collections.ICollection), new RegisterdControl() { ControlType = typeof(MetaGrid), DefaultWidth = 100, BindingProperty = FrameworkElement.DataContextProperty });
            #endregion
        }
        #region Comman Defaults:
        /// <summary>
        /// Assigning a new dictionary discards all registrations made in the static constructor.
        /// </summary>
        public static Dictionary<Type, RegisterdControl> RegisterdControls { get { return _registerdControls; } set { _registerdControls = value; } }
        /// <summary>
        /// Uniform thickness used by GetMargin; a change affects only controls sized afterwards.
        /// </summary>
        public static int Margin = 2;
        #endregion

        #region IsRegisterdControl
        /// <summary>
        /// Exact key match only: IsRegisterdControl(typeof(DayOfWeek)) is false even though Enum is
        /// registered.
        /// </summary>
        public static bool IsRegisterdControl(Type type)
        {
            return RegisterdControls.ContainsKey(type);
        }
        #endregion

        #region GetMargin
        /// <summary>
        /// New Thickness on each call; for example Margin 2 gives 2 on the left, top, right and
        /// bottom.
        /// </summary>
        public static Thickness GetMargin()
        {
            return new Thickness(Margin);
        }
        #endregion
    }
    /// <summary>
    /// One entry of the type table: the control class that shows a value, which of its dependency
    /// properties is bound, and a width hint.
    /// </summary>
    public class RegisterdControl
    {
        #region ControlType:
        private Type _controlType;
        public Type ControlType { get { return _controlType; } set { _controlType = value; } }
        #endregion

        #region BindingProperty:
        //Used to bind the ItemsSource for ListBox and ComboBox, the SelectedDate for DatePicker, the Text for TextBox, and IsChecked for CheckBox
        private DependencyProperty _bindingProperty;
        public DependencyProperty BindingProperty { get { return _bindingProperty; } set { _bindingProperty = value; } }
        #endregion

        #region DefaultWidth:
        /// <summary>
        /// Entries that never set DefaultWidth get 100.
        /// </summary>
        private int _defaultWidth = 100;
        public int DefaultWidth { get { return _defaultWidth; } set { _defaultWidth = value; } }
        #endregion
    }
    #endregion

}

// Stand-in for AlsavoSLLib, the maker's own separate library, which no package registry serves.
// It holds only the members that FenviRa uses, and is compiled into FenviRa itself.
using System;
using System.Reflection;

namespace AlsavoSLLib
{
    /// <summary>
    /// UIDefaults registers a control for this type; nothing else of it is used.
    /// </summary>
    public class Date
    {
    }
}

namespace AlsavoSLLib.Properties
{
}

namespace AlsavoSLLib.Attributes
{
    /// <summary>
    /// How a property shows in a data-entry form.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class VisualizationAttribute : Attribute
    {
        private string _title;
        public string Title { get { return _title; } set { _title = value; } }

        private string _groupName;
        public string GroupName { get { return _groupName; } set { _groupName = value; } }

        private int _index;
        public int Index { get { return _index; } set { _index = value; } }

        private bool _readOnly;
        public bool ReadOnly { get { return _readOnly; } set { _readOnly = value; } }

        private bool _visible = true;
        public bool Visible { get { return _visible; } set { _visible = value; } }

        private bool _enable = true;
        public bool Enable { get { return _enable; } set { _enable = value; } }

        private bool _autoSize;
        public bool AutoSize { get { return _autoSize; } set { _autoSize = value; } }

        private bool _fullWidth;
        public bool FullWidth { get { return _fullWidth; } set { _fullWidth = value; } }

        private double _width;
        public double Width { get { return _width; } set { _width = value; } }

        private double _height;
        public double Height { get { return _height; } set { _height = value; } }
    }
}

namespace AlsavoSLLib.Utility
{
    public static class CustomAttribute
    {
        /// <summary>
        /// True with the attribute when the property carries one of type T, else false with null.
        /// </summary>
        public static bool HasAttribute<T>(PropertyInfo pInfo, out T attribute) where T : Attribute
        {
            attribute = (T)Attribute.GetCustomAttribute(pInfo, typeof(T));
            return attribute != null;
        }
    }
}

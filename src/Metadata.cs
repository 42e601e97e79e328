/*
 * Describes one reflected property for display: its name, title, type, read-only, enabled and
 * visible flags, an index and a group name. The constructor copies name and type from the
 * PropertyInfo and fills in defaults, then getUIAtributes overwrites them from a
 * VisualizationAttribute if the property has one. Title, ReadOnly, Enable, Visible and Index can
 * be changed afterwards, while Name, MetaType and Visualization keep their construction values.
 */
using AlsavoSLLib.Attributes;
using AlsavoSLLib.Utility;
using System;
using System.Reflection;

namespace FenviRa
{
    public class Metadata
    {
        PropertyInfo _pInfo = null;
        string _name = string.Empty;
        string _title = string.Empty;
        Type _type = null;
        bool _readOnly = false;
        bool _enable = true;
        bool _visible = true;
        int _index = 0;
        VisualizationAttribute _visualization = null;

        /// <summary>
        /// pInfo is dereferenced at once, so a null argument throws here.
        /// </summary>
        public Metadata(PropertyInfo pInfo)
        {
            _pInfo = pInfo;
            _name = pInfo.Name;
            // The title falls back to the property name and is replaced only when the attribute is
            // found.
            _title = _name;
            
            _type = pInfo.PropertyType;
            // A property without a setter starts read-only, and the attribute's ReadOnly value
            // cannot make it editable.
            _readOnly = !_pInfo.CanWrite;

            // Runs after the defaults are set so that attribute values override them.
            getUIAtributes();
        }

        //------------------public-------------------------
        public string Name
        {
            get
            {
                return _name;
            }
        }
        public string Title
        {
            get
            {
                return _title;
            }
            set
            {
                _title = value;
            }
        }
        public Type MetaType
        {
            get
            {
                return _type;
            }
        }
        public bool ReadOnly
        {
            get
            {
                return _readOnly;
            }
            set
            {
                _readOnly = value;
            }
        }
        public bool Enable
        {
            get
            {
                return _enable;
            }
            set
            {
                _enable = value;
            }
        }
        public bool Visible
        {
            get
            {
                return _visible;
            }
            set
            {
                _visible = value;
            }
        }
        public int Index
        {
            get
            {
                return _index;
            }
            set
            {
                _index = value;
            }
        }
        public VisualizationAttribute Visualization
        {
            get
            {
                return _visualization;
            }
        }
        public string GroupName
        {
            get
            {
                // Without an attribute the group name is an empty string, never null.
                return _visualization == null ? string.Empty : _visualization.GroupName;
            }
        }
        //-------------------------------------------------

        void getUIAtributes()
        {
            // If no attribute is found, every field keeps its default: visible, enabled, index 0,
            // title equal to the name.
            if (CustomAttribute.HasAttribute(_pInfo, out _visualization))
            {
                // Either source can force read-only, so a getter-only property stays read-only
                // even when the attribute's ReadOnly is false.
                _readOnly = _visualization.ReadOnly || !_pInfo.CanWrite;
                _visible = _visualization.Visible;
                _enable = _visualization.Enable;
                _title = _visualization.Title;
                _index = _visualization.Index;
            }
        }
    }
}

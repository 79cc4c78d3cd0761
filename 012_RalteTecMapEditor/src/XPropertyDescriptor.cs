/*
 * Lets a property grid show localized labels for any property. Category, Description and
 * DisplayName are each used as a name to look up in the plugin's resource table; the resource text
 * is returned when such an entry exists, and the original string when it does not. Value access
 * and type information go unchanged to the wrapped descriptor, so the grid reads and writes the
 * real property.
 */
using System;
using System.ComponentModel;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 扩展属性描述符类
    /// </summary>
    public class XPropertyDescriptor : PropertyDescriptor
    {
        /// <summary>
        /// Every member forwards to this descriptor. Only Category, Description and DisplayName
        /// are translated.
        /// </summary>
        private PropertyDescriptor basePropertyDescriptor;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="basePropertyDescriptor">属性描述符</param>
        public XPropertyDescriptor(PropertyDescriptor basePropertyDescriptor)
            : base(basePropertyDescriptor)
        {
            // The base constructor copies the name and attributes, and this field keeps the
            // descriptor that receives every call.
            this.basePropertyDescriptor = basePropertyDescriptor;
        }

        /// <summary>
        /// These are the untranslated attributes, so a DescriptionAttribute read from here still
        /// holds the resource name and not the text.
        /// </summary>
        public override AttributeCollection Attributes
        {
            get { return this.basePropertyDescriptor.Attributes; }
        }

        public override string Category
        {
            get 
            {
                string strCategory = null;
                // GetString returns null when no resource has this name; for example, a category
                // of "Common" with no matching entry is shown as "Common".
                strCategory =
                    RalteTec.MapEditor.Plugin.Properties.Resources.
                    ResourceManager.GetString(this.basePropertyDescriptor.Category);
                if (strCategory == null)
                {
                    strCategory = this.basePropertyDescriptor.Category;
                }

                return strCategory;
            }
        }

        public override Type ComponentType
        {
            get { return this.basePropertyDescriptor.ComponentType; }
        }

        public override string Description
        {
            get 
            {
                string strDescription = null;
                // With the group classes' attributes, "String_ShowUndo" becomes the resource text
                // stored under that name, if there is one.
                strDescription =
                    RalteTec.MapEditor.Plugin.Properties.Resources.
                    ResourceManager.GetString(this.basePropertyDescriptor.Description);
                if (strDescription == null)
                {
                    strDescription = this.basePropertyDescriptor.Description;
                }

                return strDescription;
            }
        }

        public override string DisplayName
        {
            get 
            {
                string strDisplayName = null;
                // DisplayName defaults to the member name, so a property called String_Undo is
                // looked up as a resource name as well.
                strDisplayName =
                    RalteTec.MapEditor.Plugin.Properties.Resources.
                    ResourceManager.GetString(this.basePropertyDescriptor.DisplayName);
                if (strDisplayName == null)
                {
                    strDisplayName = this.basePropertyDescriptor.DisplayName;
                }

                return strDisplayName; 
            }
        }

        public override string Name
        {
            get 
            {
                // Name is not translated, so code that matches properties by Name sees the
                // real member name.
                return this.basePropertyDescriptor.Name; 
            }
        }

        public override bool IsReadOnly
        {
            get { return this.basePropertyDescriptor.IsReadOnly; }
        }

        public override Type PropertyType
        {
            get { return this.basePropertyDescriptor.PropertyType; }
        }

        public override bool CanResetValue(object component)
        {
            return this.basePropertyDescriptor.CanResetValue(component);
        }

        /// <summary>
        /// Reads through the wrapped descriptor, so the value comes from the actual property on the
        /// component.
        /// </summary>
        public override object GetValue(object component)
        {
            return this.basePropertyDescriptor.GetValue(component);
        }

        public override void ResetValue(object component)
        {
            this.basePropertyDescriptor.ResetValue(component);
        }

        /// <summary>
        /// Writes through the wrapped descriptor, so a grid edit reaches the component's own
        /// setter.
        /// </summary>
        public override void SetValue(object component, object value)
        {
            this.basePropertyDescriptor.SetValue(component, value);
        }

        public override bool ShouldSerializeValue(object component)
        {
            return this.basePropertyDescriptor.ShouldSerializeValue(component);
        }
    }
}

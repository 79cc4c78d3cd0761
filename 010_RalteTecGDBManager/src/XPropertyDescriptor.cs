/*
 * Makes property-grid metadata appear in the user's language by wrapping a PropertyDescriptor.
 * Category, Description and DisplayName each treat the wrapped descriptor's text as a resource key
 * in the plugin resources. If no resource has that key, they fall back to the raw text. Value
 * access, type, read-only state and reset or serialize checks go to the wrapped descriptor
 * unchanged, so edits in the grid still reach the original component.
 */
using System;
using System.Data;
using System.ComponentModel;
using RalteTec.GDBManager.Plugin.Properties;

namespace RalteTec.GDBManager
{
    /// <summary>
    /// Wraps another property descriptor and passes every member through to it, except that
    /// Category, Description and DisplayName are looked up as resource keys so they appear in the
    /// user's language.
    /// </summary>
    class XPropertyDescriptor:PropertyDescriptor
    {
        /// <summary>
        /// Every override reads from this wrapped descriptor rather than from the state the base
        /// constructor copies.
        /// </summary>
        private PropertyDescriptor basePropertyDescriptor;

        public XPropertyDescriptor(PropertyDescriptor basePropertyDescriptor)
            : base(basePropertyDescriptor) 
        {
            this.basePropertyDescriptor = basePropertyDescriptor;
        }

        public override AttributeCollection Attributes
        {
            // Attributes are passed through untranslated, so a CategoryAttribute here still holds
            // the resource key, not the localized text.
            get { return basePropertyDescriptor.Attributes; }
        }

        public override string Category
        {
            get 
            {
                // This starts as null. If the lambda throws, for example because GetString gets a
                // null key, and DoTryCatch does not rethrow, the getter returns null.
                string cgStr = null;
                RalteTec.PlugUtility.XTryCatch.DoTryCatch("",()=>
                    {
                        // GetString returns null when no resource has this key. For example, a
                        // category "Misc" with no matching entry is shown as "Misc".
                        cgStr = Resources.ResourceManager.GetString(basePropertyDescriptor.Category);
                        if (cgStr == null) 
                        {
                            cgStr = basePropertyDescriptor.Category;
                        }
                    });
                return cgStr;

            }
        }

        public override Type ComponentType
        {
            get { return basePropertyDescriptor.ComponentType; }
        }

        public override string Description
        {
            get 
            {
                string str = null;
                RalteTec.PlugUtility.XTryCatch.DoTryCatch("", () =>
                    {
                        // This uses the same key lookup and fallback as Category, applied to the
                        // description text.
                        str = Resources.ResourceManager.GetString(basePropertyDescriptor.Description);
                        if (str == null) 
                        {
                            str = basePropertyDescriptor.Description;
                        }
                    } );
                return str; 
            }
        }

        public override string DisplayName
        {
            get
            {
                string str = null;
                RalteTec.PlugUtility.XTryCatch.DoTryCatch("", () =>
                {
                    // The display name is localized through the same lookup, while Name below
                    // stays the raw member name.
                    str = Resources.ResourceManager.GetString(basePropertyDescriptor.DisplayName);
                    if (str == null)
                    {
                        str = basePropertyDescriptor.DisplayName;
                    }
                });
                return str;
            }
        }

        public override string Name
        {
            get
            {
                // Name is not translated, so code that matches properties by Name sees the
                // real member name.
                return basePropertyDescriptor.Name;
            }
        }

        public override bool IsReadOnly
        {
            get { return basePropertyDescriptor.IsReadOnly; }
        }

        public override Type PropertyType
        {
            get { return basePropertyDescriptor.PropertyType; }
        }

        public override bool CanResetValue(object component)
        {
            return basePropertyDescriptor.CanResetValue(component);
        }

        public override object GetValue(object component)
        {
            // GetValue goes straight to the wrapped descriptor, so the value it returns is never
            // translated.
            return basePropertyDescriptor.GetValue(component);
        }

        public override void ResetValue(object component)
        {
            basePropertyDescriptor.ResetValue(component);
        }

        public override void SetValue(object component, object value)
        {
            basePropertyDescriptor.SetValue(component, value);
        }

        public override bool ShouldSerializeValue(object component)
        {
            return basePropertyDescriptor.ShouldSerializeValue(component);
        }
    }
}

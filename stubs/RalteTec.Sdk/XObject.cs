// Stand-in for the GIS SDK's base of objects shown in a property grid: category, name and description
// attributes are looked up as resource keys in the Properties.Resources of the object's assembly.
using System;
using System.ComponentModel;
using System.Linq;
using System.Resources;

namespace RalteTec
{
    public class XObject : CustomTypeDescriptor
    {
        public XObject()
            : base(null)
        {
        }

        private ResourceManager Resources
        {
            get
            {
                Type type = GetType();
                Type res = type.Assembly.GetTypes().FirstOrDefault(t => t.Name == "Resources" && t.Namespace != null && t.Namespace.EndsWith(".Properties"));
                return res != null ? new ResourceManager(res.FullName, type.Assembly) : null;
            }
        }

        public override PropertyDescriptorCollection GetProperties()
        {
            return GetProperties(null);
        }

        public override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            ResourceManager resources = Resources;
            var props = TypeDescriptor.GetProperties(GetType(), attributes).Cast<PropertyDescriptor>()
                .Select(p => (PropertyDescriptor)new Translated(p, resources)).ToArray();
            return new PropertyDescriptorCollection(props);
        }

        public override object GetPropertyOwner(PropertyDescriptor pd)
        {
            return this;
        }

        private class Translated : PropertyDescriptor
        {
            private readonly PropertyDescriptor inner;
            private readonly ResourceManager resources;

            public Translated(PropertyDescriptor inner, ResourceManager resources)
                : base(inner)
            {
                this.inner = inner;
                this.resources = resources;
            }

            private string Look(string key)
            {
                string text = null;
                try
                {
                    text = resources != null && !string.IsNullOrEmpty(key) ? resources.GetString(key) : null;
                }
                catch (MissingManifestResourceException)
                {
                }
                return text ?? key;
            }

            public override string Category { get { return Look(inner.Category); } }
            public override string DisplayName { get { return Look(inner.DisplayName); } }
            public override string Description { get { return Look(inner.Description); } }
            public override Type ComponentType { get { return inner.ComponentType; } }
            public override bool IsReadOnly { get { return inner.IsReadOnly; } }
            public override Type PropertyType { get { return inner.PropertyType; } }
            public override bool CanResetValue(object component) { return inner.CanResetValue(component); }
            public override object GetValue(object component) { return inner.GetValue(component); }
            public override void ResetValue(object component) { inner.ResetValue(component); }
            public override void SetValue(object component, object value) { inner.SetValue(component, value); }
            public override bool ShouldSerializeValue(object component) { return inner.ShouldSerializeValue(component); }
        }
    }
}

// Stand-in for the GIS SDK's document item: the base of a document, its maps, scenes, layers and layout.
using System;
using System.Collections.Generic;
using System.Threading;

namespace RalteTec.GeoMap
{
    public abstract class DocumentItem
    {
        private static long lastHandle;
        private static readonly Dictionary<IntPtr, WeakReference> items = new Dictionary<IntPtr, WeakReference>();
        private readonly Dictionary<string, object> properties = new Dictionary<string, object>();
        private string name;

        protected DocumentItem()
        {
            Handle = new IntPtr(Interlocked.Increment(ref lastHandle));
            lock (items)
                items[Handle] = new WeakReference(this);
        }

        /// <summary>The item a handle was given to (null when none, or it is gone); an edit history finds its registered maps so.</summary>
        internal static DocumentItem FromHandle(IntPtr handle)
        {
            WeakReference item;
            lock (items)
                return items.TryGetValue(handle, out item) ? item.Target as DocumentItem : null;
        }

        public IntPtr Handle { get; protected set; }

        public DocumentItem Parent { get; internal set; }

        public virtual string Name
        {
            get { return name; }
            set
            {
                if (name == value)
                    return;
                name = value;
                OnPropertyChanged("Name");
            }
        }

        public object GetProperty(string key)
        {
            object value;
            properties.TryGetValue(key, out value);
            return value;
        }

        public bool GetProperty(string key, out object value)
        {
            return properties.TryGetValue(key, out value);
        }

        public void SetProperty(string key, object value)
        {
            properties[key] = value;
            OnPropertyChanged(key);
        }

        public string GetPropertyEx(string key)
        {
            object value = GetProperty(key);
            return value == null ? null : value.ToString();
        }

        public void SetPropertyEx(string key, string value)
        {
            SetProperty(key, value);
        }

        internal IDictionary<string, object> Properties
        {
            get { return properties; }
        }

        /// <summary>The document this item belongs to, found through the parents.</summary>
        internal Document OwnerDocument
        {
            get
            {
                DocumentItem item = this;
                while (item != null && !(item is Document))
                    item = item.Parent;
                return item as Document;
            }
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            Document doc = OwnerDocument;
            if (doc != null && doc != this)
                doc.SetDirty();
        }
    }
}

// Stand-in for the GIS SDK's theme file format: a theme (and what it holds: items, styles) written to XML and read back.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace RalteTec.GeoMap
{
    internal static class ThemeXml
    {
        private const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        /// <summary>The object as an element of the name: its type and its fields (a class's fields level by level).</summary>
        public static XElement Write(string name, object value)
        {
            var element = new XElement(name);
            if (value == null)
                return element;
            Type type = value.GetType();
            element.Add(new XAttribute("type", type.FullName));
            if (IsScalar(type))
                element.Add(new XAttribute("value", Convert.ToString(value, CultureInfo.InvariantCulture)));
            else if (value is IDictionary)
            {
                foreach (DictionaryEntry entry in (IDictionary)value)
                    element.Add(new XElement("entry", Write("key", entry.Key), Write("value", entry.Value)));
            }
            else if (value is IList)
            {
                foreach (object item in (IList)value)
                    element.Add(Write("item", item));
            }
            else
            {
                int level = 0;
                for (Type t = type; t != null && t != typeof(object); t = t.BaseType, level++)
                {
                    foreach (FieldInfo field in t.GetFields(Fields))
                    {
                        object fieldValue = field.GetValue(value);
                        if (fieldValue != null && Storable(fieldValue.GetType()))
                        {
                            XElement child = Write("field", fieldValue);
                            child.Add(new XAttribute("name", field.Name), new XAttribute("level", level));
                            element.Add(child);
                        }
                    }
                }
            }
            return element;
        }

        /// <summary>The object an element written by Write stands for (null when it names no known type).</summary>
        public static object Read(XElement element)
        {
            Type type = Find((string)element.Attribute("type"));
            if (type == null)
                return null;
            if (IsScalar(type))
            {
                string text = (string)element.Attribute("value");
                if (type.IsEnum)
                    return Enum.Parse(type, text);
                if (type == typeof(Guid))
                    return new Guid(text);
                return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
            }
            if (type.IsArray)
            {
                List<XElement> items = element.Elements("item").ToList();
                Array array = Array.CreateInstance(type.GetElementType(), items.Count);
                for (int i = 0; i < items.Count; i++)
                    array.SetValue(Read(items[i]), i);
                return array;
            }
            object value = Activator.CreateInstance(type, true);
            if (value is IDictionary)
            {
                foreach (XElement entry in element.Elements("entry"))
                    ((IDictionary)value)[Read(entry.Element("key"))] = Read(entry.Element("value"));
                return value;
            }
            if (value is IList)
            {
                foreach (XElement item in element.Elements("item"))
                    ((IList)value).Add(Read(item));
                return value;
            }
            var levels = new List<Type>();
            for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
                levels.Add(t);
            foreach (XElement child in element.Elements("field"))
            {
                int level = (int)child.Attribute("level");
                FieldInfo field = level < levels.Count ? levels[level].GetField((string)child.Attribute("name"), Fields) : null;
                if (field != null)
                    field.SetValue(value, Read(child));
            }
            return value;
        }

        private static bool IsScalar(Type type)
        {
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal) || type == typeof(Guid);
        }

        /// <summary>Values kept in a file: plain values, lists, dictionaries and the SDK's own classes (no delegates, controls, images).</summary>
        private static bool Storable(Type type)
        {
            if (IsScalar(type))
                return true;
            if (typeof(Delegate).IsAssignableFrom(type))
                return false;
            if (type.IsArray)
                return Storable(type.GetElementType());
            if (type.IsGenericType && (typeof(IList).IsAssignableFrom(type) || typeof(IDictionary).IsAssignableFrom(type)))
                return type.GetGenericArguments().All(a => a == typeof(object) || Storable(a));
            return type.Namespace != null && type.Namespace.StartsWith("RalteTec.") && type.Assembly == typeof(ThemeXml).Assembly;
        }

        private static Type Find(string name)
        {
            if (string.IsNullOrEmpty(name))
                return null;
            return typeof(ThemeXml).Assembly.GetType(name) ?? Type.GetType(name) ?? typeof(List<>).Assembly.GetType(name);
        }
    }
}

using System;
using System.ComponentModel;
using System.Reflection;
using System.Resources;

namespace LocalizationResources
{
    /// <summary>
    /// Looks a key up in a resource class: its static string property of that name, or else its
    /// ResourceManager; the key itself when neither has it.
    /// </summary>
    internal static class ResourceLookup
    {
        public static string Find(Type resourceType, string key)
        {
            PropertyInfo property = resourceType.GetProperty(key, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            if (property != null && property.PropertyType == typeof(string))
            {
                return (string)property.GetValue(null, null);
            }
            PropertyInfo manager = resourceType.GetProperty("ResourceManager", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            string value = manager == null ? null : ((ResourceManager)manager.GetValue(null, null)).GetString(key);
            return value ?? key;
        }
    }

    /// <summary>
    /// A property grid category whose text is the resource of the given key.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class CategoryLocalizedAttribute : CategoryAttribute
    {
        private readonly Type m_resourceType;

        public CategoryLocalizedAttribute(Type resourceType, string key) : base(key)
        {
            m_resourceType = resourceType;
        }

        protected override string GetLocalizedString(string value)
        {
            return ResourceLookup.Find(m_resourceType, value);
        }
    }

    /// <summary>
    /// A display name that is the resource of the given key.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Method | AttributeTargets.Class | AttributeTargets.Event)]
    public class DisplayNameLocalizedAttribute : DisplayNameAttribute
    {
        public DisplayNameLocalizedAttribute(Type resourceType, string key) : base(ResourceLookup.Find(resourceType, key))
        {
        }
    }
}

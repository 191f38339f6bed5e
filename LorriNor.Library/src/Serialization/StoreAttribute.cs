/*
 * Lets a class map its public properties to named entries of a SerializationInfo. StoreAttribute
 * marks a property with an entry name and a fallback value. StoreHelper.Serialize and Deserialize
 * both walk the marked properties found by GetStoreProperty. Serialize writes each property's
 * value under its name, and Deserialize reads each one back into the property.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;
using LorriNor.Library.Helpers;

namespace LorriNor.Library.Serialization
{
    public class StoreAttribute : Attribute
    {
        private readonly string _name;
        private readonly object _defaultValue;
        /// <summary>
        /// With no default given, an entry that cannot be read deserializes as null.
        /// </summary>
        public StoreAttribute(string name): this(name,null)
        {

        }

        /// <summary>
        /// The name becomes the key under which the property's value is stored in
        /// SerializationInfo.
        /// </summary>
        public StoreAttribute(string name, object defaultValue)
        {
            Guard.ArgumentNotNullOrWhiteString(name, "name");
            _name = name;
            _defaultValue = defaultValue;
        }

        public string Name
        {
            get { return _name; }
        }

        public object DefaultValue
        {
            get { return _defaultValue; }
        }
    }

    public static class StoreHelper
    {
        /// <summary>
        /// Every marked property is assigned, either from info or from its default. This requires
        /// each marked property to have a setter that accepts that value.
        /// </summary>
        public static void Deserialize(object instance, SerializationInfo info)
        {
            Guard.ArgumentNotNull(instance, "instance");
            Guard.ArgumentNotNull(info, "info");
            foreach (KeyValuePair<PropertyInfo, StoreAttribute> pair in GetStoreProperty(instance))
            {
                PropertyInfo propertyInfo = pair.Key;
                StoreAttribute storeAttribute = pair.Value;
                if (propertyInfo != null && storeAttribute != null)
                {
                    // The default is loaded first so that any exception from GetValue, including
                    // one for a name absent from info, leaves it in place.
                    object propertyValue = storeAttribute.DefaultValue;
                    try
                    {
                        propertyValue = info.GetValue(storeAttribute.Name, propertyInfo.PropertyType);
                    }catch
                    {
                    }
                    propertyInfo.SetValue(instance, propertyValue, null);
                }
            }
        }

        /// <summary>
        /// Reads each marked property through its getter and adds the value under the attribute's
        /// name. Entries whose name is null or empty are skipped.
        /// </summary>
        public static void Serialize(object instance, SerializationInfo info)
        {
            Guard.ArgumentNotNull(instance, "instance");
            Guard.ArgumentNotNull(info, "info");
            foreach (KeyValuePair<PropertyInfo, StoreAttribute> pair in GetStoreProperty(instance))
            {
                PropertyInfo propertyInfo = pair.Key;
                StoreAttribute storeAttribute = pair.Value;
                if(propertyInfo!=null && storeAttribute!=null)
                {
                    string name = storeAttribute.Name;
                    if (!string.IsNullOrEmpty(name))
                    {
                        object propertyValue = propertyInfo.GetValue(instance, null);
                        info.AddValue(name, propertyValue);
                    }
                }
            }
        }

        /// <summary>
        /// Lazily yields the public properties of the instance's runtime type, so subclass
        /// properties are included, and skips any property that does not carry exactly one
        /// StoreAttribute. Each call reflects again and caches nothing.
        /// </summary>
        private static IEnumerable<KeyValuePair<PropertyInfo, StoreAttribute>> GetStoreProperty(object instance)
        {
            PropertyInfo[] infoCollection = instance.GetType().GetProperties();
            if (infoCollection != null && infoCollection.Length > 0)
            {
                foreach (PropertyInfo info in infoCollection)
                {
                    if (info == null)
                        continue;
                    object[] attributeCollection = info.GetCustomAttributes(typeof(StoreAttribute), false);
                    if (attributeCollection.Length != 1)
                        continue;
                    StoreAttribute attribute = attributeCollection[0] as StoreAttribute;
                    if (attribute == null)
                        continue;
                    yield return new KeyValuePair<PropertyInfo, StoreAttribute>(info, attribute);
                }
            }
        }
    }
}

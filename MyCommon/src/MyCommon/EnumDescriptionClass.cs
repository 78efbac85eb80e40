/*
 * Returns the DescriptionAttribute text for a value, taken from its enum field or, when isTop is
 * true, from its type, and falls back to ToString otherwise.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace MyCommon
{
    public static class EnumDescriptionClass
    {
        public static string GetDescription(object obj)
        {
            return GetDescription(obj, false);
        }

        public static string GetDescription(object obj, bool isTop)
        {
            if (obj == null)
                return string.Empty;

            try
            {
                Type _enum = obj.GetType();
                DescriptionAttribute _Description = null;

                if (isTop)
                {
                    _Description = (DescriptionAttribute)Attribute.GetCustomAttribute(_enum, typeof(DescriptionAttribute));
                }
                else
                {
                    // Enum.GetName returns null for a value with no named member, such as a cast
                    // integer, and GetField then throws; the empty catch routes that case to
                    // ToString.
                    FieldInfo _fi = _enum.GetField(Enum.GetName(_enum, obj));
                    _Description = (DescriptionAttribute)Attribute.GetCustomAttribute(_fi, typeof(DescriptionAttribute));
                }

                // An attribute whose description is empty also falls back to ToString.
                if (_Description != null && !string.IsNullOrEmpty(_Description.Description))
                    return _Description.Description;

            }
            catch
            {
            }

            return obj.ToString();
        }
    }
}

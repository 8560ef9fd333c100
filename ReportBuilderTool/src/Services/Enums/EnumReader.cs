/*
 * Converts enum values to and from the text of their Description attribute, falling back to the
 * member name. It also lists an enum's values, either as values or as display texts. The extension
 * method routes to the same lookup.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace ReportBuilderTool.Services.Enums
{
    public static class EnumReader
    {
        public static string GetEnumDescription(Enum value)
        {
            if (value == null) return null;
            var field = value.GetType().GetField(value.ToString());
            var attribute = field?.GetCustomAttribute<DescriptionAttribute>();
            // A member without [Description] yields its name, e.g. PopupStateType.info gives
            // "info". A value with no named member, such as a cast number, has no field, so it
            // also falls back to ToString.
            return attribute?.Description ?? value.ToString();
        }

        public static List<T> GetEnumList<T>() where T : Enum => Enum.GetValues(typeof(T)).Cast<T>().ToList();

        public static List<string> GetEnumList(Type type) =>
            Enum.GetValues(type).Cast<Enum>().Select(GetEnumDescription).ToList();

        public static T GetValueFromDescription<T>(string description) where T : Enum
        {
            foreach (T value in Enum.GetValues(typeof(T)))
            {
                // Either the description or the name matches, ignoring case, so both "Claim
                // Master" and "claimmaster" give Product.ClaimMaster.
                if (string.Equals(GetEnumDescription(value), description, StringComparison.OrdinalIgnoreCase) ||
                    string.Equals(value.ToString(), description, StringComparison.OrdinalIgnoreCase))
                    return value;
            }
            // No match gives default(T), the member with value 0. For Product that is
            // ReportBuilder, the same result a real "Report Builder" match gives.
            return default;
        }
    }

    public static class EnumExtensions
    {
        public static string GetEnumDescription(this Enum value) => EnumReader.GetEnumDescription(value);
    }
}

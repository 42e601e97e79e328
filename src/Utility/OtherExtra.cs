/*
 * Uses reflection to read an enum type's public static fields, which are its named members, and
 * returns either their names or a map from name to value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace FenviRa.Utility
{
    public class OtherExtra
    {

        public static string[] GetNames(Type enumeration)
        {
            List<string> listNames = new List<string>();
            FieldInfo[] fieldInfo = enumeration.GetFields(BindingFlags.Public | BindingFlags.Static);
            foreach (FieldInfo fInfo in fieldInfo)
                listNames.Add(fInfo.Name);
            return listNames.ToArray();
        }

        public static Dictionary<string, Object> GetEnumCollection(Type enumeration)
        {
            Dictionary<string, Object> enums = new Dictionary<string, Object>();
            FieldInfo[] fieldInfo = enumeration.GetFields(BindingFlags.Public | BindingFlags.Static);
            foreach (FieldInfo fInfo in fieldInfo)
                enums.Add(fInfo.Name, Enum.Parse(enumeration, fInfo.Name, true));
            return enums;
        }
    }
}

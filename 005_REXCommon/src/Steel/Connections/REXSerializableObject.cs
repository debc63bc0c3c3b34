/*
 * OnSave and OnLoad walk the same member list for a given Version, so a stream has to be loaded
 * with the Version it was saved with. Each name goes first to the matching Special hook; otherwise
 * it is found by reflection and handed to WriteValue or ReadValue, which recurse into nested
 * objects and collection items. Both methods return false when any member could not be found or
 * has an unsupported type, but they still carry on with the members after it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace REX.Common.Steel.Connections
{
    /// <summary>
    /// Something that writes itself to and reads itself from a binary stream, by version, member
    /// by member: GetMembersStringList names the members, in order; each is written by
    /// SaveSpecialMember when that handles it, else by its field or property (numbers, text, enums,
    /// arrays and lists of them, nested serializable objects). With no members named, nothing is
    /// written.
    /// </summary>
    public class REXSerializableObject
    {
        /// <summary>
        /// The base names no members, so OnSave and OnLoad on a plain REXSerializableObject write
        /// and read nothing and return true.
        /// </summary>
        protected virtual List<string> GetMembersStringList(long Version)
        {
            return new List<string>();
        }

        /// <summary>
        /// An override returns true once it has read the member itself, which skips the reflection
        /// path; it must read exactly what SaveSpecialMember wrote for that name and Version.
        /// </summary>
        protected virtual bool LoadSpecialMember(string member, ref BinaryReader Data, long Version)
        {
            return false;
        }

        protected virtual bool SaveSpecialMember(string member, ref BinaryWriter Data, long Version)
        {
            return false;
        }

        public virtual bool OnSave(ref BinaryWriter Data, long Version)
        {
            bool res = true;
            // The order of this list is the layout of the stream: loading with the same Version
            // must yield the same names in the same order.
            foreach (string member in GetMembersStringList(Version))
            {
                if (SaveSpecialMember(member, ref Data, Version))
                    continue;
                MemberInfo info = FindMember(member);
                // A name with no field and no readable-and-writable property writes nothing and
                // makes the result false, yet the remaining members are still written.
                if (info == null)
                {
                    res = false;
                    continue;
                }
                res &= WriteValue(ref Data, GetMemberType(info), GetValue(info), Version);
            }
            return res;
        }

        public virtual bool OnLoad(ref BinaryReader Data, long Version)
        {
            bool res = true;
            foreach (string member in GetMembersStringList(Version))
            {
                if (LoadSpecialMember(member, ref Data, Version))
                    continue;
                MemberInfo info = FindMember(member);
                if (info == null)
                {
                    res = false;
                    continue;
                }
                // The current value is fetched first so that ReadValue can load into an existing
                // nested object, or into list elements already held, instead of creating new ones.
                object value = GetValue(info);
                res &= ReadValue(ref Data, GetMemberType(info), ref value, Version);
                // The value is stored back even when ReadValue reported false.
                SetValue(info, value);
            }
            return res;
        }

        private MemberInfo FindMember(string name)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            // This walks up the base types because reflection with NonPublic does not return a
            // base class's private fields; at each level a field wins over a property of the same
            // name.
            for (Type type = GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, flags);
                if (field != null)
                    return field;
                PropertyInfo property = type.GetProperty(name, flags);
                if (property != null && property.CanRead && property.CanWrite)
                    return property;
            }
            return null;
        }

        private static Type GetMemberType(MemberInfo info)
        {
            return info is FieldInfo ? ((FieldInfo)info).FieldType : ((PropertyInfo)info).PropertyType;
        }

        private object GetValue(MemberInfo info)
        {
            return info is FieldInfo ? ((FieldInfo)info).GetValue(this) : ((PropertyInfo)info).GetValue(this, null);
        }

        private void SetValue(MemberInfo info, object value)
        {
            if (info is FieldInfo)
                ((FieldInfo)info).SetValue(this, value);
            else
                ((PropertyInfo)info).SetValue(this, value, null);
        }

        private static bool WriteValue(ref BinaryWriter Data, Type type, object value, long Version)
        {
            // A null string is written as empty, so it loads back as "" rather than null; enums
            // are written as Int32 whatever their underlying type.
            if (type == typeof(string)) Data.Write((string)value ?? "");
            else if (type == typeof(double)) Data.Write((double)value);
            else if (type == typeof(float)) Data.Write((float)value);
            else if (type == typeof(int)) Data.Write((int)value);
            else if (type == typeof(short)) Data.Write((short)value);
            else if (type == typeof(long)) Data.Write((long)value);
            else if (type == typeof(bool)) Data.Write((bool)value);
            else if (type.IsEnum) Data.Write(Convert.ToInt32(value));
            else if (typeof(REXSerializableObject).IsAssignableFrom(type))
            {
                // A presence flag comes before a nested object, and a null object is written as
                // that flag set to false only.
                Data.Write(value != null);
                if (value != null)
                    return ((REXSerializableObject)value).OnSave(ref Data, Version);
            }
            else if (type.IsArray || (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)))
            {
                Type item = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
                IList list = (IList)value;
                // A collection is written as a count and then each item: for example, a
                // List<double> holding 1.5 and 2 becomes Int32 2 followed by two doubles. A null
                // collection writes a count of 0 and loads back as an empty one.
                Data.Write(list == null ? 0 : list.Count);
                bool res = true;
                if (list != null)
                    foreach (object o in list)
                        res &= WriteValue(ref Data, item, o, Version);
                return res;
            }
            else
                return false;
            return true;
        }

        private static bool ReadValue(ref BinaryReader Data, Type type, ref object value, long Version)
        {
            if (type == typeof(string)) value = Data.ReadString();
            else if (type == typeof(double)) value = Data.ReadDouble();
            else if (type == typeof(float)) value = Data.ReadSingle();
            else if (type == typeof(int)) value = Data.ReadInt32();
            else if (type == typeof(short)) value = Data.ReadInt16();
            else if (type == typeof(long)) value = Data.ReadInt64();
            else if (type == typeof(bool)) value = Data.ReadBoolean();
            else if (type.IsEnum) value = Enum.ToObject(type, Data.ReadInt32());
            else if (typeof(REXSerializableObject).IsAssignableFrom(type))
            {
                if (!Data.ReadBoolean())
                {
                    value = null;
                    return true;
                }
                // A missing instance is made with Activator.CreateInstance, which needs a
                // parameterless constructor on the member's declared type.
                if (value == null)
                    value = Activator.CreateInstance(type);
                return ((REXSerializableObject)value).OnLoad(ref Data, Version);
            }
            else if (type.IsArray || (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)))
            {
                Type item = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
                int count = Data.ReadInt32();
                IList old = value as IList;
                // A new array or list is always built; old items at the same index serve only as
                // load targets for nested objects.
                IList list = type.IsArray ? (IList)Array.CreateInstance(item, count) : (IList)Activator.CreateInstance(type);
                bool res = true;
                for (int i = 0; i < count; i++)
                {
                    object o = old != null && i < old.Count ? old[i] : null;
                    res &= ReadValue(ref Data, item, ref o, Version);
                    if (type.IsArray)
                        list[i] = o;
                    else
                        list.Add(o);
                }
                value = list;
                return res;
            }
            else
                return false;
            return true;
        }
    }
}

// Stand-in of the Unity engine: Unity's serialization rules, used by Instantiate (copy of serialized fields),
// the inspector-like filling of references and JsonUtility.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Serial
    {
        const BindingFlags Declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        static readonly Dictionary<Type, FieldInfo[]> serializedCache = new Dictionary<Type, FieldInfo[]>();

        internal static bool IsEngineType(Type t) => t.Assembly == typeof(Object).Assembly;

        /// <summary>Fields Unity serializes: public or [SerializeField], not static/const/readonly/[NonSerialized], of a serializable type.</summary>
        internal static FieldInfo[] SerializedFields(Type type)
        {
            if (serializedCache.TryGetValue(type, out var found)) return found;
            var list = new List<FieldInfo>();
            for (var t = type; t != null && t != typeof(object) && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(Object); t = t.BaseType)
                foreach (var f in t.GetFields(Declared))
                    if (!f.IsInitOnly && !f.IsLiteral && !f.IsDefined(typeof(NonSerializedAttribute), false)
                        && (f.IsPublic || f.IsDefined(typeof(SerializeField), false))
                        && IsSerializable(f.FieldType))
                        list.Add(f);
            return serializedCache[type] = list.ToArray();
        }

        /// <summary>All instance fields of a built-in component, for copying its state (not [NonSerialized] ones).</summary>
        internal static IEnumerable<FieldInfo> EngineFields(Type type)
        {
            for (var t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
                foreach (var f in t.GetFields(Declared))
                    if (!f.IsDefined(typeof(NonSerializedAttribute), false) && !f.IsLiteral) yield return f;
        }

        internal static bool IsListType(Type t) => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>);
        internal static Type ElementType(Type t) => t.IsArray ? t.GetElementType() : IsListType(t) ? t.GetGenericArguments()[0] : null;

        static bool IsLeaf(Type t) => t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)
                                      || (t.IsValueType && IsEngineType(t));

        internal static bool IsPlainSerializable(Type t) =>
            (t.IsClass || (t.IsValueType && !t.IsPrimitive && !t.IsEnum)) && !t.IsAbstract && t.IsDefined(typeof(SerializableAttribute), false)
            && t.Assembly != typeof(object).Assembly && !IsEngineType(t) && !typeof(Delegate).IsAssignableFrom(t);

        internal static bool IsSerializable(Type t)
        {
            if (IsLeaf(t) || IsPlainSerializable(t)) return true;
            var e = ElementType(t);
            if (e == null || (t.IsArray && t.GetArrayRank() != 1)) return false;
            return ElementType(e) == null && (IsLeaf(e) || IsPlainSerializable(e));
        }

        internal static object NewInstance(Type t) => t.IsArray ? Array.CreateInstance(t.GetElementType(), 0) : Activator.CreateInstance(t, true);

        /// <summary>Deep copy of a serialized value; references to objects in <paramref name="map"/> are remapped.
        /// <paramref name="skip"/> is set for values Unity would not copy (kept as the fresh instance has them).</summary>
        internal static object Copy(object v, Dictionary<Object, Object> map, int depth, out bool skip)
        {
            skip = false;
            // A null stays null here. Unity's serializer has no null for plain serializable
            // classes, arrays or lists, and gives the copy an empty instance instead.
            if (v == null) return null;
            var t = v.GetType();
            if (v is Object o) return map != null && map.TryGetValue(o, out var m) ? m : o;
            if (t.IsPrimitive || t.IsEnum || v is string || (t.IsValueType && IsEngineType(t))) return v;
            if (depth > 8) { skip = true; return null; }
            if (v is Array arr)
            {
                var copy = Array.CreateInstance(t.GetElementType(), arr.Length);
                for (int i = 0; i < arr.Length; i++) copy.SetValue(Copy(arr.GetValue(i), map, depth + 1, out _), i);
                return copy;
            }
            if (IsListType(t))
            {
                var copy = (IList)Activator.CreateInstance(t);
                foreach (var e in (IList)v) copy.Add(Copy(e, map, depth + 1, out _));
                return copy;
            }
            if (IsPlainSerializable(t))
            {
                object copy;
                try { copy = Activator.CreateInstance(t, true); } catch (Exception) { return v; }
                CopyFields(v, copy, SerializedFields(t), map, depth + 1);
                return copy;
            }
            skip = true;
            return null;
        }

        internal static void CopyFields(object from, object to, IEnumerable<FieldInfo> fields, Dictionary<Object, Object> map, int depth)
        {
            foreach (var f in fields)
            {
                var value = Copy(f.GetValue(from), map, depth, out bool skip);
                if (!skip) f.SetValue(to, value);
            }
        }

        /// <summary>Converts a parsed JSON value (number, string, bool) to a field type.</summary>
        internal static object Convert(object value, Type t)
        {
            if (value == null) return null;
            if (t.IsInstanceOfType(value) && !t.IsPrimitive) return value;
            if (t.IsEnum) return value is string s ? Enum.Parse(t, s) : Enum.ToObject(t, System.Convert.ToInt64(value));
            return System.Convert.ChangeType(value, t, System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}

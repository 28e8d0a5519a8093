// Stand-in of the Unity engine: JsonUtility. Unity's rules (public and [SerializeField] fields, no properties,
// no dictionaries, enums as numbers), written and read with System.Text.Json.
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Text.Json;

namespace UnityEngine
{
    public static class JsonUtility
    {
        public static string ToJson(object obj) => ToJson(obj, false);
        public static string ToJson(object obj, bool prettyPrint)
        {
            if (obj == null) return "";
            using var ms = new MemoryStream();
            using (var w = new Utf8JsonWriter(ms, new JsonWriterOptions { Indented = prettyPrint, Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping }))
                WriteObject(w, obj, 0);
            return Encoding.UTF8.GetString(ms.ToArray());
        }

        public static T FromJson<T>(string json) => (T)FromJson(json, typeof(T));
        public static object FromJson(string json, Type type)
        {
            if (string.IsNullOrEmpty(json)) return null;
            // Any type can be created here, MonoBehaviour and ScriptableObject subclasses
            // included; Unity's FromJson refuses to make new instances of those and throws an
            // ArgumentException.
            object obj = Activator.CreateInstance(type, true);
            FromJsonOverwrite(json, obj);
            return obj;
        }

        public static void FromJsonOverwrite(string json, object objectToOverwrite)
        {
            using var doc = JsonDocument.Parse(json);
            ReadInto(doc.RootElement, objectToOverwrite, 0);
        }

        static void WriteObject(Utf8JsonWriter w, object obj, int depth)
        {
            w.WriteStartObject();
            foreach (var f in Serial.SerializedFields(obj.GetType()))
            {
                // Fields that hold a UnityEngine.Object are left out of the output entirely, and
                // ReadInto also leaves them untouched; Unity does not drop such references but
                // writes each one as an object carrying its instanceID.
                if (typeof(Object).IsAssignableFrom(f.FieldType)) continue;
                w.WritePropertyName(f.Name);
                WriteValue(w, f.GetValue(obj), f.FieldType, depth + 1);
            }
            w.WriteEndObject();
        }

        static void WriteValue(Utf8JsonWriter w, object v, Type t, int depth)
        {
            if (t == typeof(string)) { w.WriteStringValue((string)v ?? ""); return; }
            if (t == typeof(bool)) { w.WriteBooleanValue((bool)v); return; }
            if (t.IsEnum) { w.WriteNumberValue(Convert.ToInt64(v)); return; }
            if (t == typeof(float)) { w.WriteNumberValue((float)v); return; }
            if (t == typeof(double)) { w.WriteNumberValue((double)v); return; }
            if (t == typeof(long) || t == typeof(int) || t == typeof(short) || t == typeof(byte) || t == typeof(sbyte)) { w.WriteNumberValue(Convert.ToInt64(v)); return; }
            if (t == typeof(ulong) || t == typeof(uint) || t == typeof(ushort)) { w.WriteNumberValue(Convert.ToUInt64(v)); return; }
            if (t == typeof(char)) { w.WriteNumberValue((char)v); return; }
            var e = Serial.ElementType(t);
            if (e != null)
            {
                w.WriteStartArray();
                if (v != null) foreach (var item in (IEnumerable)v) WriteValue(w, item, e, depth + 1);
                w.WriteEndArray();
                return;
            }
            if (depth > 10) { w.WriteNullValue(); return; }
            if (v == null) v = Activator.CreateInstance(t, true);
            if (t.IsValueType && Serial.IsEngineType(t))
            {
                w.WriteStartObject();
                foreach (var f in t.GetFields()) { w.WritePropertyName(f.Name); WriteValue(w, f.GetValue(v), f.FieldType, depth + 1); }
                w.WriteEndObject();
                return;
            }
            WriteObject(w, v, depth);
        }

        static void ReadInto(JsonElement el, object obj, int depth)
        {
            if (el.ValueKind != JsonValueKind.Object) return;
            var t = obj.GetType();
            var fields = t.IsValueType && Serial.IsEngineType(t) ? t.GetFields() : Serial.SerializedFields(t);
            foreach (var f in fields)
                if (el.TryGetProperty(f.Name, out var v) && !typeof(Object).IsAssignableFrom(f.FieldType))
                    f.SetValue(obj, ReadValue(v, f.FieldType, f.GetValue(obj), depth + 1));
        }

        static object ReadValue(JsonElement v, Type t, object current, int depth)
        {
            if (t == typeof(string)) return v.ValueKind == JsonValueKind.String ? v.GetString() : current;
            if (t == typeof(bool)) return v.ValueKind == JsonValueKind.True || (v.ValueKind != JsonValueKind.False && current is bool b && b);
            if (t.IsPrimitive || t.IsEnum)
            {
                if (v.ValueKind != JsonValueKind.Number) return current;
                return t.IsEnum ? Enum.ToObject(t, v.GetInt64()) : Serial.Convert(v.GetDouble(), t);
            }
            var e = Serial.ElementType(t);
            if (e != null)
            {
                if (v.ValueKind != JsonValueKind.Array) return current;
                var list = new System.Collections.Generic.List<object>();
                foreach (var item in v.EnumerateArray()) list.Add(ReadValue(item, e, e.IsValueType ? Activator.CreateInstance(e) : null, depth + 1));
                if (t.IsArray) { var arr = Array.CreateInstance(e, list.Count); for (int i = 0; i < list.Count; i++) arr.SetValue(list[i], i); return arr; }
                var l = (IList)Activator.CreateInstance(t);
                foreach (var item in list) l.Add(item);
                return l;
            }
            if (v.ValueKind != JsonValueKind.Object || depth > 10) return current;
            object obj = current ?? Activator.CreateInstance(t, true);
            ReadInto(v, obj, depth);   // boxed structs are filled in place
            return obj;
        }
    }
}

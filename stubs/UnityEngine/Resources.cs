// Stand-in of the Unity engine: Resources (the prefab table and blank placeholders), Instantiate's deep copy,
// and the editor-like filling of inspector references.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    public static class Resources
    {
        static Dictionary<string, JsonElement> table;
        static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
        static readonly Dictionary<(string, Type), Object> placeholders = new Dictionary<(string, Type), Object>();
        static readonly Dictionary<string, Type> typesByName = new Dictionary<string, Type>();

        public static Object Load(string path) => Load(path, typeof(Object));
        public static T Load<T>(string path) where T : Object => Load(path, typeof(T)) as T;

        public static Object Load(string path, Type systemTypeInstance)
        {
            var type = systemTypeInstance ?? typeof(Object);
            if (type == typeof(Object) || type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
            {
                var prefab = Prefab(path);
                if (prefab != null)
                    return typeof(Component).IsAssignableFrom(type) ? prefab.GetComponent(type) : prefab;
            }
            // A path with no prefab gives a new blank object of the asked type, cached per path
            // and type, where Unity's Resources.Load returns null.
            if (placeholders.TryGetValue((path, type), out var cached)) return cached;
            string name = path.Substring(path.LastIndexOf('/') + 1);
            Object result;
            bool was = Engine.buildingTemplate;
            Engine.buildingTemplate = true;
            try
            {
                if (type == typeof(Object) || type == typeof(GameObject)) result = new GameObject(name);
                else if (typeof(Component).IsAssignableFrom(type)) result = new GameObject(name).AddComponent(type);
                else result = Inspector.NewAsset(type == typeof(Texture) ? typeof(Texture2D) : type, name);
            }
            finally { Engine.buildingTemplate = was; }
            result.m_IsAsset = true;
            if (result is Sprite sprite) sprite.m_Texture.m_IsAsset = true;
            return placeholders[(path, type)] = result;
        }

        static GameObject Prefab(string path)
        {
            if (prefabs.TryGetValue(path, out var go)) return go;
            if (table == null)
            {
                table = new Dictionary<string, JsonElement>();
                var file = Path.Combine(AppContext.BaseDirectory, "Resources", "prefabs.json");
                if (File.Exists(file))
                    using (var doc = JsonDocument.Parse(File.ReadAllText(file), new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true }))
                        foreach (var p in doc.RootElement.EnumerateObject()) table[p.Name] = p.Value.Clone();
            }
            if (!table.TryGetValue(path, out var node)) return null;
            bool was = Engine.buildingTemplate;
            Engine.buildingTemplate = true;
            try
            {
                go = Build(node, path.Substring(path.LastIndexOf('/') + 1), null);
                Inspector.Fill(go, 0);
            }
            finally { Engine.buildingTemplate = was; }
            return prefabs[path] = go;
        }

        static GameObject Build(JsonElement node, string defaultName, Transform parent)
        {
            var go = new GameObject(node.TryGetProperty("name", out var n) ? n.GetString() : defaultName);
            if (parent != null) go.transform.SetParent(parent, false);
            if (node.TryGetProperty("tag", out var tag)) go.tag = tag.GetString();
            if (node.TryGetProperty("layer", out var layer)) go.layer = layer.GetInt32();
            if (node.TryGetProperty("active", out var active)) go.m_Active = active.GetBoolean();
            if (node.TryGetProperty("components", out var comps))
                foreach (var c in comps.EnumerateArray())
                {
                    var t = FindType(c.GetString());
                    if (t == null) { Console.Error.WriteLine("prefabs.json: unknown component type " + c.GetString()); continue; }
                    go.AddComponent(t);
                }
            if (node.TryGetProperty("values", out var values))
                foreach (var v in values.EnumerateObject()) SetValue(go, v.Name, v.Value);
            if (node.TryGetProperty("children", out var children))
                foreach (var ch in children.EnumerateArray()) Build(ch, "GameObject", go.transform);
            return go;
        }

        internal static Type FindType(string shortName)
        {
            if (typesByName.TryGetValue(shortName, out var t)) return t;
            foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try { types = asm.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(x => x != null).ToArray(); }
                foreach (var c in types)
                    if (c.Name == shortName && typeof(Component).IsAssignableFrom(c) && !c.IsAbstract) { t = c; break; }
                if (t != null) break;
            }
            if (t != null) typesByName[shortName] = t;
            return t;
        }

        /// <summary>"Type.member": sets a field or property (public or not) of the object's component of that type.</summary>
        static void SetValue(GameObject go, string key, JsonElement value)
        {
            int dot = key.IndexOf('.');
            string typeName = key.Substring(0, dot), member = key.Substring(dot + 1);
            Component comp = null;
            foreach (var c in go.m_Components)
                for (var t = c.GetType(); t != null && comp == null; t = t.BaseType) if (t.Name == typeName) comp = c;
            if (comp == null) { Console.Error.WriteLine("prefabs.json: no component " + typeName + " on " + go.name); return; }
            const BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            for (var t = comp.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(member, all | BindingFlags.DeclaredOnly);
                if (f != null) { f.SetValue(comp, Reference(go, value, f.FieldType) ?? FromJson(value, f.FieldType)); return; }
                var p = t.GetProperty(member, all | BindingFlags.DeclaredOnly);
                if (p != null && p.CanWrite) { p.SetValue(comp, FromJson(value, p.PropertyType)); return; }
            }
            Console.Error.WriteLine("prefabs.json: no member " + key + " on " + go.name);
        }

        /// <summary>A reference set in the inspector: a string for an Object field is the path, from the prefab's root, of an object listed before it (its component of the field's type).</summary>
        static Object Reference(GameObject go, JsonElement v, Type t)
        {
            if (v.ValueKind != JsonValueKind.String || !typeof(Object).IsAssignableFrom(t)) return null;
            var root = go.transform;
            while (root.m_Parent != null) root = root.m_Parent;
            var target = root.Find(v.GetString());
            return t == typeof(GameObject) ? target.gameObject : (Object)target.GetComponent(t);
        }

        static object FromJson(JsonElement v, Type t)
        {
            if (v.ValueKind == JsonValueKind.Array && (t == typeof(Vector3) || t == typeof(Vector2)))
            {
                var a = v.EnumerateArray().Select(e => e.GetSingle()).ToArray();
                return t == typeof(Vector3) ? (object)new Vector3(a[0], a[1], a.Length > 2 ? a[2] : 0) : new Vector2(a[0], a[1]);
            }
            object raw = v.ValueKind switch
            {
                JsonValueKind.Number => (object)v.GetDouble(),
                JsonValueKind.String => v.GetString(),
                JsonValueKind.True => true,
                JsonValueKind.False => false,
                _ => null,
            };
            return Serial.Convert(raw, t);
        }
    }

    internal static class Cloner
    {
        internal static Object Instantiate(Object original)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            if (original is GameObject go) return CloneTree(go, out _);
            if (original is Component c) { CloneTree(c.gameObject, out var map); return map[c]; }
            var asset = (Object)Activator.CreateInstance(original.GetType(), true);
            Serial.CopyFields(original, asset, Serial.EngineFields(original.GetType()), null, 0);
            asset.name = original.name + "(Clone)";
            return asset;
        }

        static GameObject CloneTree(GameObject src, out Dictionary<Object, Object> map)
        {
            map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance as IEqualityComparer<Object>);
            bool was = Engine.buildingTemplate;
            Engine.buildingTemplate = false;
            GameObject root;
            try
            {
                var pairs = new List<(Component, Component)>();
                root = Create(src, null, map, pairs);
                root.m_Active = false;   // nothing wakes until the whole copy is done
                foreach (var (from, to) in pairs)
                {
                    var type = from.GetType();
                    Serial.CopyFields(from, to, Serial.IsEngineType(type) ? Serial.EngineFields(type) : Serial.SerializedFields(type), map, 0);
                    if (from is Behaviour bf) ((Behaviour)to).enabled = bf.enabled;
                }
                root.name = src.name + "(Clone)";
                root.transform.m_LocalPosition = src.transform.position;
                root.transform.m_LocalRotation = src.transform.rotation;
            }
            finally { Engine.buildingTemplate = was; }
            root.SetActive(src.m_Active);
            return root;
        }

        static GameObject Create(GameObject src, Transform parent, Dictionary<Object, Object> map, List<(Component, Component)> pairs)
        {
            var go = new GameObject(src.name) { tag = src.tag, layer = src.layer };
            go.m_Active = parent == null ? false : src.m_Active;
            if (parent != null) { go.transform.m_Parent = parent; parent.m_Children.Add(go.transform); }
            map[src] = go;
            foreach (var c in src.m_Components)
            {
                if (c.m_Destroyed) continue;
                if (c is Transform st)
                {
                    var t = st is RectTransform ? go.transform.ReplaceWithRect() : go.transform;
                    t.m_LocalPosition = st.m_LocalPosition; t.m_LocalRotation = st.m_LocalRotation; t.m_LocalScale = st.m_LocalScale;
                    if (st is RectTransform sr) ((RectTransform)t).sizeDelta = sr.sizeDelta;
                    map[st] = t;
                    continue;
                }
                var copy = (Component)Activator.CreateInstance(c.GetType(), true);
                go.AttachComponent(copy);
                map[c] = copy;
                pairs.Add((c, copy));
            }
            foreach (var ch in src.transform.m_Children)
                if (!ch.m_Destroyed) Create(ch.gameObject, go.transform, map, pairs);
            return go;
        }
    }

    internal static class Inspector
    {
        const int MaxDepth = 3;

        internal static Object NewAsset(Type type, string name)
        {
            var a = (Object)Activator.CreateInstance(type, true);
            a.name = name;
            if (a is Sprite s) s.m_Texture = new Texture2D { name = name };
            return a;
        }

        /// <summary>Fills null inspector references of the game scripts on the object and its (existing) children.</summary>
        internal static void Fill(GameObject go, int depth)
        {
            var children = go.transform.m_Children.ToArray();
            foreach (var c in go.m_Components.ToArray())
                if (c is MonoBehaviour && !Serial.IsEngineType(c.GetType()) && !c.m_Destroyed) FillComponent(c, depth);
            foreach (var ch in children) Fill(ch.gameObject, depth);
        }

        static void FillComponent(Component comp, int depth)
        {
            var go = comp.gameObject;
            foreach (var f in Serial.SerializedFields(comp.GetType()))
            {
                if (f.IsDefined(typeof(HideInInspector), false)) continue;
                var ft = f.FieldType;
                object value = f.GetValue(comp);
                if (Serial.ElementType(ft) != null) { if (value == null) f.SetValue(comp, Serial.NewInstance(ft)); continue; }
                if (value != null) continue;
                if (Serial.IsPlainSerializable(ft))
                {
                    try { f.SetValue(comp, Activator.CreateInstance(ft, true)); } catch (Exception) { }
                    continue;
                }
                // Unity leaves an unassigned Object field null; here it gets a child named like
                // the field (any case), a matching component already on the object, a new child
                // carrying the type (up to MaxDepth levels down), or a blank asset.
                if (!typeof(Object).IsAssignableFrom(ft) || ft.IsAbstract && !typeof(Component).IsAssignableFrom(ft)) continue;
                object found = null;
                if (ft == typeof(GameObject)) found = Child(go, f.Name)?.gameObject ?? NewChild(go, f.Name, null, depth)?.gameObject;
                else if (typeof(Component).IsAssignableFrom(ft))
                {
                    var named = Child(go, f.Name);
                    if (typeof(Transform).IsAssignableFrom(ft) && named != null) found = named.GetComponent(ft) ?? (ft == typeof(RectTransform) ? named.gameObject.AddComponent(ft) : null);
                    found ??= go.GetComponent(ft);
                    if (found == null && named != null && !ft.IsAbstract) found = named.GetComponent(ft) ?? named.gameObject.AddComponent(ft);
                    if (found == null && !ft.IsAbstract) found = NewChild(go, f.Name, ft, depth);
                }
                else found = NewAsset(ft, f.Name);
                if (found != null) f.SetValue(comp, found);
            }
        }

        static Transform Child(GameObject go, string name)
        {
            foreach (var t in go.transform.m_Children) if (!t.m_Destroyed && string.Equals(t.name, name, StringComparison.OrdinalIgnoreCase)) return t;
            return null;
        }

        /// <summary>A new child named after the field, carrying the component (Transform for a GameObject field).</summary>
        static Component NewChild(GameObject go, string name, Type type, int depth)
        {
            if (depth >= MaxDepth) return null;
            bool was = Engine.buildingTemplate;
            Engine.buildingTemplate = go.m_Template;
            GameObject child;
            try { child = new GameObject(name) { m_Active = false }; }
            finally { Engine.buildingTemplate = was; }
            child.transform.SetParent(go.transform, false);
            var c = type == null ? child.transform : child.AddComponent(type);
            Fill(child, depth + 1);
            child.SetActive(true);
            return c;
        }
    }
}

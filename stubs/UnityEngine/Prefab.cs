// Part of the engine stand-in (no Unity counterpart): builds a prefab template from its JSON form.
// {"name":..,"active":true,"tag":..,"layer":0,"components":[{"type":"UILabel","fields":{"text":""}}],"children":[..]};
// a field value "@a/b" is the object at that path under the root ("@" the root), "@a/b:UILabel" its component.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace UnityEngine
{
    internal static class Prefab
    {
        static readonly JsonSerializerOptions s_Options = new JsonSerializerOptions { IncludeFields = true, Converters = { new JsonStringEnumConverter() } };
        static readonly Dictionary<string, Type> s_Types = new Dictionary<string, Type>();

        internal static GameObject Load(string name, string json)
        {
            var fields = new List<KeyValuePair<Component, JsonElement>>();
            using (JsonDocument doc = JsonDocument.Parse(json))
            {
                GameObject root = Build(doc.RootElement, null, name, fields);
                foreach (var pair in fields)
                    foreach (JsonProperty p in pair.Value.EnumerateObject()) Set(pair.Key, p.Name, p.Value, root);
                return root;
            }
        }

        static GameObject Build(JsonElement e, Transform parent, string name, List<KeyValuePair<Component, JsonElement>> fields)
        {
            GameObject go = new GameObject(e.TryGetProperty("name", out JsonElement n) ? n.GetString() : name, true);
            if (e.TryGetProperty("active", out JsonElement a)) go.m_ActiveSelf = a.GetBoolean();
            if (e.TryGetProperty("tag", out JsonElement tag)) go.tag = tag.GetString();
            if (e.TryGetProperty("layer", out JsonElement layer)) go.layer = layer.GetInt32();
            if (parent != null) { go.transform.m_Parent = parent; parent.m_Children.Add(go.transform); }
            if (e.TryGetProperty("components", out JsonElement components))
                foreach (JsonElement c in components.EnumerateArray())
                {
                    string typeName = c.GetProperty("type").GetString();
                    Type type = FindType(typeName);
                    if (type == null) { Debug.LogWarning("The referenced script (" + typeName + ") on " + go.name + " is missing!"); continue; }
                    Component comp = type == typeof(Transform) ? go.transform : go.AddComponent(type);
                    if (c.TryGetProperty("fields", out JsonElement f)) fields.Add(new KeyValuePair<Component, JsonElement>(comp, f.Clone()));
                }
            if (e.TryGetProperty("children", out JsonElement children))
                foreach (JsonElement c in children.EnumerateArray()) Build(c, go.transform, "GameObject", fields);
            return go;
        }

        static Type FindType(string name)
        {
            if (s_Types.TryGetValue(name, out Type found)) return found;
            for (int pass = 0; found == null && pass < 2; pass++)
            {
                if (pass == 1) try { Assembly.Load("BraveRix"); } catch (Exception) { }
                foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
                {
                    Type[] types;
                    try { types = asm.GetTypes(); } catch (ReflectionTypeLoadException ex) { types = ex.Types; }
                    foreach (Type t in types)
                        if (t != null && (t.Name == name || t.FullName == name) && typeof(Component).IsAssignableFrom(t)) { found = t; break; }
                    if (found != null) break;
                }
            }
            return s_Types[name] = found;
        }

        static void Set(object target, string member, JsonElement value, GameObject root)
        {
            const BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(member, all | BindingFlags.DeclaredOnly);
                if (f != null) { f.SetValue(target, Convert(value, f.FieldType, root)); return; }
                PropertyInfo p = t.GetProperty(member, all | BindingFlags.DeclaredOnly);
                // Writable properties are set here as well, and so are fields of any access;
                // Unity's serializer fills only serialized fields and never calls a property
                // setter.
                if (p != null && p.CanWrite) { p.SetValue(target, Convert(value, p.PropertyType, root)); return; }
            }
            // Unity ignores serialized names that the class lacks without any message, but this
            // logs a warning for each one.
            Debug.LogWarning("Prefab " + root.name + ": " + target.GetType().Name + " has no field " + member);
        }

        static object Convert(JsonElement v, Type type, GameObject root)
        {
            if (v.ValueKind == JsonValueKind.String && v.GetString().StartsWith("@") && typeof(Object).IsAssignableFrom(type))
            {
                string[] parts = v.GetString().Substring(1).Split(':');
                Transform t = parts[0].Length == 0 ? root.transform : root.transform.Find(parts[0]);
                if (t == null) return null;
                if (type == typeof(GameObject)) return t.gameObject;
                return parts.Length > 1 ? t.gameObject.GetComponent(parts[1]) : t.gameObject.GetComponent(type);
            }
            Type element = type.IsArray ? type.GetElementType() : type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>) ? type.GetGenericArguments()[0] : null;
            if (element != null && typeof(Object).IsAssignableFrom(element) && v.ValueKind == JsonValueKind.Array)
            {
                var items = new List<object>();
                foreach (JsonElement e in v.EnumerateArray()) items.Add(Convert(e, element, root));
                if (type.IsArray)
                {
                    Array arr = Array.CreateInstance(element, items.Count);
                    for (int i = 0; i < items.Count; i++) arr.SetValue(items[i], i);
                    return arr;
                }
                IList list = (IList)Activator.CreateInstance(type);
                foreach (object o in items) list.Add(o);
                return list;
            }
            // A [Serializable] class field may hold references too: its members are set one by one.
            if (v.ValueKind == JsonValueKind.Object && type.IsClass && type.IsDefined(typeof(SerializableAttribute), false))
            {
                object o = Activator.CreateInstance(type);
                foreach (JsonProperty p in v.EnumerateObject()) Set(o, p.Name, p.Value, root);
                return o;
            }
            return JsonSerializer.Deserialize(v.GetRawText(), type, s_Options);
        }
    }
}

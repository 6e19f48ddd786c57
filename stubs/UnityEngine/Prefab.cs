// Stand-in for Resources.Load and the editor's prefabs. A prefab is a plain text file,
// Resources/<path>.prefab beside the built assembly, one line a path: "root: AboutController
// AboutView" lists the root's components in order; "panMain: SwitchScaleWidget" adds components to
// the child made for that field; a line may also hold "inactive", "none" (leave the field empty),
// a number (an array's length), under=PATH (the child goes under the object made for that path,
// made before it) or name=value (the tag, or a field or property of its components).
// Every other public field of a component type, Transform or GameObject gets a child named after the
// field carrying that component, and so on down; asset fields get blank placeholders.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public static class Resources
    {
        public static Object Load(string path)
        {
            // Reads a text prefab file next to the built assembly and returns it unbuilt as a
            // Prefab. Unity instead loads an asset from the project's Resources folders.
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".prefab");
            if (!File.Exists(file))
            {
                return null;
            }
            Prefab prefab = new Prefab(File.ReadAllText(file));
            prefab.name = Path.GetFileName(path);
            return prefab;
        }
    }

    internal class Prefab : Object
    {
        private const int MaxDepth = 8;
        private readonly Dictionary<string, string[]> lines = new Dictionary<string, string[]>();
        private readonly Dictionary<string, GameObject> made = new Dictionary<string, GameObject>();

        internal Prefab(string text)
        {
            foreach (string line in text.Split('\n'))
            {
                int colon = line.IndexOf(':');
                if (colon > 0 && !line.TrimStart().StartsWith("#"))
                {
                    this.lines[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Split(new char[] { ' ', '\t', '\r' }, StringSplitOptions.RemoveEmptyEntries);
                }
            }
        }

        /// <summary>Builds the objects and fills their fields, then Awake runs on the active ones.</summary>
        internal GameObject Build()
        {
            GameObject root = new GameObject(this.name);
            this.Make(root, "root", 0);
            Host.Wake(root);
            return root;
        }

        private string[] Tokens(string path)
        {
            string[] tokens;
            return this.lines.TryGetValue(path, out tokens) ? tokens : new string[0];
        }

        private void Make(GameObject go, string path, int depth)
        {
            List<string> settings = new List<string>();
            foreach (string token in this.Tokens(path))
            {
                int number;
                if (token == "inactive")
                {
                    go.SetActive(false);
                }
                else if (token.StartsWith("under="))
                {
                    go.transform.parent = this.made[token.Substring(6)].transform;
                }
                else if (token.Contains("="))
                {
                    settings.Add(token);
                }
                else if (!int.TryParse(token, out number))
                {
                    go.Attach(FindType(token), false);
                }
            }
            this.Fill(go, path, depth);
            foreach (string setting in settings)
            {
                Set(go, setting.Substring(0, setting.IndexOf('=')), setting.Substring(setting.IndexOf('=') + 1));
            }
        }

        private void Fill(GameObject go, string path, int depth)
        {
            foreach (Component component in go.components.ToArray())
            {
                foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                {
                    string fieldPath = path == "root" ? field.Name : path + "/" + field.Name;
                    string[] tokens = this.Tokens(fieldPath);
                    // A field is left as it is if it already holds a value, if its line says none,
                    // or if the tree is MaxDepth levels deep. Unity has no such depth limit and
                    // keeps exactly what the prefab saved.
                    if (field.GetValue(component) != null || Array.IndexOf(tokens, "none") >= 0 || depth >= MaxDepth)
                    {
                        continue;
                    }
                    if (field.FieldType.IsArray && typeof(Object).IsAssignableFrom(field.FieldType.GetElementType()))
                    {
                        int count = 0;
                        foreach (string token in tokens)
                        {
                            int.TryParse(token, out count);
                        }
                        Array array = Array.CreateInstance(field.FieldType.GetElementType(), count);
                        for (int i = 0; i < count; i++)
                        {
                            array.SetValue(this.MakeValue(field.FieldType.GetElementType(), go, field.Name + i, fieldPath, depth), i);
                        }
                        field.SetValue(component, array);
                    }
                    else if (typeof(Object).IsAssignableFrom(field.FieldType))
                    {
                        field.SetValue(component, this.MakeValue(field.FieldType, go, field.Name, fieldPath, depth));
                    }
                }
            }
        }

        private Object MakeValue(Type type, GameObject parent, string name, string path, int depth)
        {
            if (!typeof(Component).IsAssignableFrom(type) && type != typeof(GameObject))
            {
                Object asset = (Object)Activator.CreateInstance(type, true);
                asset.name = name;
                return asset;
            }
            GameObject child = new GameObject(name);
            child.transform.parent = parent.transform;
            this.made[path] = child;
            if (typeof(Component).IsAssignableFrom(type) && !type.IsAbstract && child.GetComponent(type) == null)
            {
                child.Attach(type, false);
            }
            this.Make(child, path, depth + 1);
            return type == typeof(GameObject) ? (Object)child : child.GetComponent(type);
        }

        private static void Set(GameObject go, string key, string value)
        {
            if (key == "tag")
            {
                go.tag = value;
                return;
            }
            foreach (Component component in go.components)
            {
                Type type = component.GetType();
                PropertyInfo property = type.GetProperty(key);
                FieldInfo field = type.GetField(key);
                if (property != null)
                {
                    property.SetValue(component, Parse(value, property.PropertyType));
                }
                else if (field != null)
                {
                    field.SetValue(component, Parse(value, field.FieldType));
                }
            }
        }

        /// <summary>A colour is written r,g,b.</summary>
        private static object Parse(string value, Type type)
        {
            if (type == typeof(Color))
            {
                string[] parts = value.Split(',');
                return new Color(float.Parse(parts[0], CultureInfo.InvariantCulture), float.Parse(parts[1], CultureInfo.InvariantCulture), float.Parse(parts[2], CultureInfo.InvariantCulture));
            }
            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }

        internal static Type FindType(string name)
        {
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type type = assembly.GetType(name) ?? assembly.GetType("UnityEngine." + name);
                if (type != null)
                {
                    return type;
                }
            }
            throw new InvalidOperationException("no component type " + name);
        }
    }
}

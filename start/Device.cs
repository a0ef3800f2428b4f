using System.Linq;
using System.Text;
using UnityEngine;

namespace Start
{
    /// <summary>
    /// The touch screen's stand-in: finds objects by hierarchy path, delivers NGUI's press and
    /// click messages to them as NGUI's camera would (a tap on a scene object through the engine's
    /// Input), sets an input field's text, and prints the
    /// active hierarchy with each label's text and each sprite's name. It decides nothing for the game.
    /// </summary>
    public static class Device
    {
        /// <summary>An active object by its full path from a root, or by the end of its path.</summary>
        public static GameObject Find(string path)
        {
            path = path.Trim('/');
            var found = GameObject.Find(path);
            if (found != null) return found;
            foreach (var root in GameObject.GetRootObjects())
            {
                foreach (var t in root.GetComponentsInChildren<Transform>())
                {
                    var full = PathOf(t);
                    if (full == path || full.EndsWith("/" + path)) return t.gameObject;
                }
            }
            return null;
        }

        public static string PathOf(Transform t)
        {
            return t.parent == null ? t.name : PathOf(t.parent) + "/" + t.name;
        }

        /// <summary>
        /// NGUI's click on a widget (an object under a UIRoot); on a scene object, a tap: the finger
        /// down and up at its place on the main camera's screen, given through the engine's Input.
        /// </summary>
        public static bool Click(string path)
        {
            var go = Find(path);
            if (go == null) return false;
            UICamera.hoveredObject = go.GetComponentInParent<UIRoot>() != null ? go : null;
            if (UICamera.hoveredObject == null)
            {
                var camera = Camera.main;
                if (camera == null) return false;
                Input.Tap(camera.WorldToScreenPoint(go.transform.position), go);
                return true;
            }
            // NGUI's camera reaches only objects whose collider is on (a greyed button's is off)
            var collider = go.GetComponents<Collider>().FirstOrDefault();
            if (collider != null && !collider.enabled) return false;
            go.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
            go.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
            go.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
            if (UICamera.onClick != null) UICamera.onClick(go);
            return true;
        }

        public static bool Type(string path, string text)
        {
            var go = Find(path);
            var field = go == null ? null : go.GetComponents<Component>().FirstOrDefault(c => c.GetType().Name == "UIInput");
            if (field == null && go != null)
            {
                // A placeholder holds the input field its prefab would (GetComponent adds it).
                var input = System.AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType("UIInput")).FirstOrDefault(t => t != null);
                if (input != null) field = go.GetComponent(input);
            }
            if (field == null) return false;
            field.GetType().GetProperty("value").SetValue(field, text);
            go.SendMessage("OnSubmit", SendMessageOptions.DontRequireReceiver);
            return true;
        }

        public static string Tree()
        {
            var sb = new StringBuilder();
            foreach (var root in GameObject.GetRootObjects())
            {
                if (root.activeInHierarchy) Write(sb, root.transform, 0);
            }
            return sb.ToString();
        }

        static void Write(StringBuilder sb, Transform t, int depth)
        {
            sb.Append(' ', depth * 2).Append(t.name);
            foreach (var c in t.GetComponents<Component>())
            {
                var type = c.GetType().Name;
                if (type == "UILabel") sb.Append(" \"").Append(Read(c, "text")).Append('"');
                else if (type == "UISprite") sb.Append(" [").Append(Read(c, "spriteName")).Append(']');
            }
            sb.Append('\n');
            foreach (Transform child in t)
            {
                if (child.gameObject.activeSelf) Write(sb, child, depth + 1);
            }
        }

        static object Read(Component c, string property)
        {
            var p = c.GetType().GetProperty(property);
            return p == null ? null : p.GetValue(c);
        }
    }
}

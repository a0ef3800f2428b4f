using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Start
{
    /// <summary>
    /// The first scene, built in code as the scene file would hold it: the Main object with Main
    /// and the components its [RequireComponent]s name, its children CameraControl (whose first
    /// child is the main camera, as CameraControl reads it) and UIRoot/2DCamera (the cameras carry
    /// the sound sources the game mutes), and UIRoot/UIManager that the windows hang under. Its values are set by
    /// field name before the objects wake, as the engine sets a scene's serialized values.
    /// </summary>
    public static class Scene
    {
        public const string GameAssembly = "HeroEraProto";

        /// <summary>The scene's values: every address points at this machine.</summary>
        public static Dictionary<string, object> Values(int port)
        {
            return new Dictionary<string, object>
            {
                { "Main.ServerRuestAddress", "http://127.0.0.1:" + port + "/serverlist" },
                { "Main.SpecialServerIP", string.Empty },
                { "Main.SpecialServerPort", port },
                { "Main.InitStatge", "Login" },
                { "CGlobleConfig.strLoginServer_", "127.0.0.1" },
                { "CGlobleConfig.iLoginServerPort_", port },
                { "CGlobleConfig.strGameServer_", "127.0.0.1" },
                { "CGlobleConfig.iGameServerPort_", port },
                { "CGlobleConfig.strResourceHttpUrl_", "http://127.0.0.1:" + port + "/res/" },
                { "CGlobleConfig.strAssetWebServerPath_", "http://127.0.0.1:" + port + "/asset_bundles/" },
            };
        }

        /// <summary>The folder of the shipped data tables, found above the program's folder.</summary>
        public static string DataFolder()
        {
            for (var dir = new DirectoryInfo(AppContext.BaseDirectory); dir != null; dir = dir.Parent)
            {
                var data = Path.Combine(dir.FullName, "002_HeroEraProto", "Data");
                if (Directory.Exists(data)) return data;
            }
            return Path.Combine(AppContext.BaseDirectory, "Data");
        }

        public static GameObject Build(int port)
        {
            Resources.folders.Add(DataFolder());
            var values = Values(port);
            SetStatics(values);

            var main = new GameObject("Main");
            main.SetActive(false);
            var cameraControl = Child(main, "CameraControl");
            var mainCamera = Child(cameraControl, "Camera");
            mainCamera.tag = "MainCamera";
            mainCamera.AddComponent<Camera>();
            mainCamera.AddComponent<AudioSource>();
            var uiRoot = Child(main, "UIRoot");
            var camera2D = Child(uiRoot, "2DCamera");
            camera2D.AddComponent<Camera>();
            camera2D.AddComponent<AudioSource>();
            var uiManager = Child(uiRoot, "UIManager");

            Add(cameraControl, "CameraControl");
            Add(uiRoot, "UIRoot");
            Add(camera2D, "UICamera");
            Add(uiManager, "UIManager");
            var script = Add(main, "Main");
            if (script != null) SetFields(script, "Main", values);
            main.SetActive(true);
            return main;
        }

        static GameObject Child(GameObject parent, string name)
        {
            var go = new GameObject(name);
            go.transform.SetParent(parent.transform, false);
            return go;
        }

        /// <summary>Adds the game's script of that name, if the game holds it.</summary>
        static Component Add(GameObject go, string typeName)
        {
            var type = FindType(typeName);
            if (type == null)
            {
                Debug.LogWarning("The scene's script " + typeName + " is not in the build.");
                return null;
            }
            return go.GetComponent(type) ?? go.AddComponent(type);
        }

        static Type FindType(string name)
        {
            // The game and the assemblies it references (the plug-ins' UIRoot and UICamera are there).
            var game = Assembly.Load(GameAssembly);
            return new[] { game }.Concat(game.GetReferencedAssemblies().Select(Assembly.Load))
                .Select(a => a.GetType(name, false))
                .FirstOrDefault(t => t != null && typeof(Component).IsAssignableFrom(t));
        }

        static void SetFields(object target, string typeName, Dictionary<string, object> values)
        {
            foreach (var pair in values.Where(p => p.Key.StartsWith(typeName + ".")))
            {
                var f = target.GetType().GetField(pair.Key.Substring(typeName.Length + 1), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (f != null) f.SetValue(target, f.FieldType.IsEnum && pair.Value is string ? Enum.Parse(f.FieldType, (string)pair.Value) : pair.Value);
            }
        }

        static void SetStatics(Dictionary<string, object> values)
        {
            var game = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == GameAssembly)
                       ?? Assembly.Load(GameAssembly);
            foreach (var pair in values)
            {
                int dot = pair.Key.LastIndexOf('.');
                var type = game.GetType(pair.Key.Substring(0, dot), false);
                var f = type == null ? null : type.GetField(pair.Key.Substring(dot + 1), BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                if (f != null) f.SetValue(null, pair.Value);
            }
        }
    }
}

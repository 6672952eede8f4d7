// Stand-ins for the game, its engine and BepInEx: only what the plugin uses.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static implicit operator bool(Object o)
        {
            // This stub only checks for null, unlike Unity, where an object that has been
            // destroyed also tests false.
            return o != null;
        }
    }

    public class Texture : Object
    {
        public TextureWrapMode wrapMode;
    }

    public enum TextureWrapMode
    {
        Clamp
    }

    public enum TextureFormat
    {
        RGBA32
    }

    public class Texture2D : Texture
    {
        private readonly int size;

        public Texture2D(int width, int height, TextureFormat format, bool mipChain)
        {
            size = width * height * 4;
        }

        public void LoadRawTextureData(byte[] data)
        {
            if (data.Length != size) throw new ArgumentException();
        }

        /// <summary>
        /// Empty here, unlike Unity, where Apply uploads the pixel data to the GPU.
        /// </summary>
        public void Apply(bool updateMipmaps, bool makeNoLongerReadable)
        {
        }
    }
}

namespace RoR2
{
    public static class RoR2Application
    {
        public static Action onLoad;
    }

    public static class BodyCatalog
    {
        public static List<CharacterBody> allBodyPrefabBodyBodyComponents = new List<CharacterBody>();
    }

    public class CharacterBody : UnityEngine.Object
    {
        public UnityEngine.Texture portraitIcon;
    }
}

namespace BepInEx
{
    public class BepInPlugin : Attribute
    {
        public BepInPlugin(string guid, string name, string version)
        {
        }
    }

    public class BepInDependency : Attribute
    {
        public enum DependencyFlags
        {
            HardDependency
        }

        public BepInDependency(string guid, DependencyFlags flags)
        {
        }
    }

    public class BaseUnityPlugin
    {
        protected Logging.ManualLogSource Logger = new Logging.ManualLogSource();
    }
}

namespace BepInEx.Logging
{
    public class ManualLogSource
    {
        public void LogInfo(object data)
        {
            Console.WriteLine("[Info] " + data);
        }

        public void LogWarning(object data)
        {
            Console.WriteLine("[Warning] " + data);
        }

        public void LogError(object data)
        {
            Console.WriteLine("[Error] " + data);
        }
    }
}

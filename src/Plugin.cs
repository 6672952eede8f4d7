/*
 * Replaces the portrait icon of each cataloged body whose icon texture has a specific name with a
 * 128x128 texture embedded in the assembly. Awake hooks Apply to game load. Apply scans the body
 * catalog, builds the texture on the first match, caches it in a static field and reuses it for
 * later matches, then logs whether anything changed.
 */
using System;
using System.IO;
using System.Reflection;
using BepInEx;
using BepInEx.Logging;
using RoR2;
using UnityEngine;

namespace RedEchoesLogbookIcon
{
    [BepInDependency("authortwo.RedEchoesTextures", BepInDependency.DependencyFlags.HardDependency)]
    [BepInPlugin("authorone.redechoes.logbookicon", "Red Echoes Logbook Icon", "1.0.0")]
    public class Plugin : BaseUnityPlugin
    {
        internal static ManualLogSource Log;

        /// <summary>
        /// The icon name to match is stored reversed, and Rev restores it once when the class
        /// initializes.
        /// </summary>
        private static readonly string Target = Rev("nocIydoBecnedivorPxet");
        private static Texture2D icon;

        private static string Rev(string x)
        {
            char[] b = x.ToCharArray();
            Array.Reverse(b);
            return new string(b);
        }

        private void Awake()
        {
            Log = Logger;
            RoR2Application.onLoad += Apply;
        }

        private static Texture2D LoadIcon()
        {
            using (Stream s = Assembly.GetExecutingAssembly()
                .GetManifestResourceStream("RedEchoesLogbookIcon.Icon.rgba"))
            {
                byte[] data = new byte[s.Length];
                s.Read(data, 0, data.Length);
                // The embedded resource must hold exactly 128*128*4 = 65536 bytes, four per RGBA32
                // pixel, for LoadRawTextureData to fill the texture.
                Texture2D tex = new Texture2D(128, 128, TextureFormat.RGBA32, false);
                tex.LoadRawTextureData(data);
                tex.wrapMode = TextureWrapMode.Clamp;
                // Passing true as the second argument makes the texture non-readable, so its
                // CPU-side copy is released after upload.
                tex.Apply(false, true);
                tex.name = "texRedEchoesIcon";
                return tex;
            }
        }

        private static void Apply()
        {
            try
            {
                int n = 0;
                foreach (CharacterBody cb in BodyCatalog.allBodyPrefabBodyBodyComponents)
                {
                    // Skips null or destroyed bodies and icons. Matching is by texture name only.
                    if (!cb || !cb.portraitIcon || cb.portraitIcon.name != Target) continue;
                    if (!icon) icon = LoadIcon();
                    cb.portraitIcon = icon;
                    n++;
                }
                // Zero here means no body had an icon with the target name.
                if (n == 0) Log.LogWarning("Target icon not found; nothing changed.");
                else Log.LogInfo("Logbook icon updated.");
            }
            catch (Exception e)
            {
                // The exception is logged and not rethrown, so it does not leave the load
                // callback.
                Log.LogError(e);
            }
        }
    }
}

// Does the game's part: starts the plugin, fills the body catalog, finishes loading.
using System;
using System.Reflection;
using RedEchoesLogbookIcon;
using RoR2;
using UnityEngine;

// Runs the plugin's non-public Awake by reflection, as the game would at startup.
typeof(Plugin).GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(new Plugin(), null);
foreach (string arg in args)
{
    // Each argument is name or name=icon, for example "C=texC" or a bare "D".
    string[] parts = arg.Split('=');
    CharacterBody body = new CharacterBody { name = parts[0] };
    if (parts.Length > 1) body.portraitIcon = new Texture { name = parts[1] };
    BodyCatalog.allBodyPrefabBodyBodyComponents.Add(body);
}
// Throws if nothing has subscribed to onLoad.
RoR2Application.onLoad();
foreach (CharacterBody body in BodyCatalog.allBodyPrefabBodyBodyComponents)
{
    // Prints the icon each body ended with once loading has finished.
    Console.WriteLine(body.name + ": " + (body.portraitIcon ? body.portraitIcon.name : "no icon"));
}

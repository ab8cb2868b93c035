// Stand-in for the game, its engine, mod loader, libraries and hooks; not the game itself.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using Menu.Remix.MixedUI;
using UnityEngine;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Color { public static Color white; }
    public static class Mathf { public static float Max(float a, float b) => Math.Max(a, b); }
}

namespace BepInEx
{
    public class BepInPlugin : Attribute { public BepInPlugin(string guid, string name, string version) { } }
    public class BaseUnityPlugin { }
}

namespace RWCustom
{
    public class Custom { }
}

namespace Menu.Remix.MixedUI
{
    public class ConfigurableInfo { }
    public class Configurable<T> { public T Value; }
    /// <summary>
    /// Returns a fresh Configurable holding the default and ignores key and info, so nothing is
    /// stored in the holder, unlike the game's Bind.
    /// </summary>
    public class ConfigHolder { public Configurable<T> Bind<T>(string key, T value, ConfigurableInfo info) => new() { Value = value }; }

    public class OptionInterface
    {
        public ConfigHolder config = new();
        public OpTab[] Tabs;
        public virtual void Initialize() { }
    }

    public class OpTab
    {
        public string name;
        public List<UIelement> items = new();
        public OpTab(OptionInterface owner, string name) { this.name = name; }
        public void AddItems(params UIelement[] elements) => items.AddRange(elements);
    }

    public class UIelement { }

    public class OpSlider : UIelement
    {
        public Configurable<int> cfg;
        public int min, max;
        public OpSlider(Configurable<int> config, Vector2 pos, int length, bool vertical) { cfg = config; }
    }

    public class OpLabel : UIelement
    {
        public string text;
        public OpLabel(float x, float y, string text, bool bigText) { this.text = text; }
    }
}

namespace HUD
{
    public class HudPart { public HudPart(HUD hud) { } public virtual void Update() { } }

    public class HUD
    {
        public RainWorld rainWorld;
        public FContainer[] fContainers = { new(), new() };
        public List<HudPart> parts = new();
        public void AddPart(HudPart part) => parts.Add(part);
        /// <summary>
        /// The game's own InitSinglePlayerHud builds the HUD parts, but the original passed to the
        /// hook here does nothing, so only parts a hook adds appear.
        /// </summary>
        public void InitSinglePlayerHud(RoomCamera cam) => (On.HUD.HUD.InitSinglePlayerHud ?? ((o, s, c) => o(s, c)))((s, c) => { }, this, cam);
        public void Update() => parts.ForEach(p => p.Update());
    }
}

namespace On
{
    public static class RainWorld
    {
        public delegate void orig_OnModsInit(global::RainWorld self);
        public delegate void orig_LoadResources(global::RainWorld self);
        public static Action<orig_OnModsInit, global::RainWorld> OnModsInit;
        public static Action<orig_LoadResources, global::RainWorld> LoadResources;
    }

    public static class Player
    {
        public delegate void orig_Jump(global::Player self);
        public static Action<orig_Jump, global::Player> Jump;
    }

    public static class Scavenger
    {
        public delegate void orig_NewRoom(global::Scavenger self, Room newRoom);
        public static Action<orig_NewRoom, global::Scavenger, Room> NewRoom;
    }
}

namespace On.HUD
{
    public static class HUD
    {
        public delegate void orig_InitSinglePlayerHud(global::HUD.HUD self, RoomCamera cam);
        public static Action<orig_InitSinglePlayerHud, global::HUD.HUD, RoomCamera> InitSinglePlayerHud;
    }
}

public class FSprite
{
    public Color color;
    public float scaleX, scaleY, x, y, alpha;

    public FSprite(string elementName, bool quadType)
    {
        if (!Futile.atlasManager.elements.Contains(elementName))
            throw new ArgumentException(elementName);
    }
}

public class FContainer
{
    public List<FSprite> children = new();
    public void AddChild(FSprite sprite) => children.Add(sprite);
}

public class FAtlasManager
{
    public HashSet<string> elements = new();

    /// <summary>
    /// Unlike Futile, which also loads the atlas image, this reads only the frame names, from path
    /// plus .txt beside the program.
    /// </summary>
    public void LoadAtlas(string path)
    {
        // A frame is a key "name.png" of an object.
        foreach (Match frame in Regex.Matches(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, path + ".txt")), "\"([^\"]+)\\.png\" *: *\\{"))
            elements.Add(frame.Groups[1].Value);
    }
}

public static class Futile { public static FAtlasManager atlasManager = new(); }
public class Options { public Vector2 ScreenSize = new(1366, 768); }

public class RainWorld
{
    public Options options = new();
    public void OnModsInit() => (On.RainWorld.OnModsInit ?? ((o, s) => o(s)))(s => { }, this);
    public void LoadResources() => (On.RainWorld.LoadResources ?? ((o, s) => o(s)))(s => { }, this);
}

public class RainWorldGame { public RoomCamera[] cameras; }
public class Room { public RainWorldGame game; }

public class RoomCamera
{
    public Room room;
    public HUD.HUD hud;
    public VirtualMicrophone virtualMicrophone = new();
}

public class SoundID { public string value; public SoundID(string value, bool register) { this.value = value; } }

public class VirtualMicrophone
{
    public List<(SoundID sound, float vol)> played = new();
    /// <summary>
    /// The game's microphone plays the sound; this stub only records the sound and volume, dropping
    /// pan and pitch.
    /// </summary>
    public void PlaySound(SoundID sound, float pan, float vol, float pitch) => played.Add((sound, vol));
}

public static class MachineConnector
{
    public static Dictionary<string, OptionInterface> registered = new();
    public static void SetRegisteredOI(string modID, OptionInterface oi) => registered[modID] = oi;
}

public class Scavenger
{
    public Room room;
    public void NewRoom(Room newRoom) => (On.Scavenger.NewRoom ?? ((o, s, r) => o(s, r)))((s, r) => s.room = r, this, newRoom);
}

public class Player
{
    public int jumps;
    public void Jump() => (On.Player.Jump ?? ((o, s) => o(s)))(s => s.jumps++, this);
}

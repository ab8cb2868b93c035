/*
 * Drives the plugin through the stub game and prints what it changes: OnEnable is invoked by
 * reflection, the mod init and resource steps run, and then the options page, a one-camera HUD, a
 * jump, two scavenger room changes and the monkey's fade are each shown.
 */
using System;
using System.Reflection;
using Menu.Remix.MixedUI;
using MonkeyJumpscare;

// Does the game's part.
typeof(Plugin).GetMethod("OnEnable", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(new Plugin(), null);
// An optional first argument sets the volume, clamped to 0-100, so 150 gives 100; a non-number
// makes int.Parse throw.
if (args.Length > 0)
    Plugin.options.volume.Value = Math.Clamp(int.Parse(args[0]), 0, 100);
RainWorld rainWorld = new();
rainWorld.OnModsInit();
rainWorld.LoadResources();
OptionInterface page = MachineConnector.registered[PluginInfo.PLUGIN_GUID];
page.Initialize();
OpSlider slider = (OpSlider)page.Tabs[0].items[0];
Console.WriteLine($"Tab {page.Tabs[0].name}: slider {slider.min}-{slider.max} at {slider.cfg.Value}, label {((OpLabel)page.Tabs[0].items[1]).text}");

RainWorldGame game = new();
RoomCamera cam = new() { room = new() { game = game }, hud = new() { rainWorld = rainWorld } };
game.cameras = new[] { cam };
cam.hud.InitSinglePlayerHud(cam);
FSprite sprite = ((Monkey)cam.hud.parts[0]).monkey;
Console.WriteLine($"Monkey at ({sprite.x}, {sprite.y}), scale {sprite.scaleX}, alpha {sprite.alpha}");
Player player = new();
player.Jump();
Console.WriteLine($"Jumps: {player.jumps}");

new Scavenger().NewRoom(new() { game = game });
Console.WriteLine($"Scavenger off screen: {cam.virtualMicrophone.played.Count} sounds");
new Scavenger().NewRoom(cam.room);
foreach ((SoundID sound, float vol) in cam.virtualMicrophone.played)
    Console.WriteLine($"Scavenger on screen: {sound.value} at volume {vol}");
// Runs at least three updates and then keeps going until alpha is zero, printing the first three
// and the final one.
for (int update = 1; update < 4 || sprite.alpha > 0; update++)
{
    cam.hud.Update();
    if (update < 4 || sprite.alpha == 0)
        Console.WriteLine($"Update {update}: alpha {sprite.alpha}");
}

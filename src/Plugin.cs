/*
 * Hooks game events so that when a scavenger enters a room a camera is showing, a jumpscare sound
 * plays at the configured volume and the HUD's monkey sprite flashes. OnEnable installs the hooks.
 * Mod init registers the options page, and resource loading loads the sprite's atlas.
 * Single-player HUD setup adds the Monkey part that the room hook later finds.
 */
using BepInEx;
using HUD;
using Menu.Remix.MixedUI;
using RWCustom;
using System.Security.Permissions;
using UnityEngine;

#pragma warning disable CS0618

namespace MonkeyJumpscare
{
    [BepInPlugin("d596de70-746a-480d-88d8-18028645190c.MoreSandboxCreatures", "MoreSandboxCreatures", "1.0.0")]

    public class Plugin : BaseUnityPlugin
    {
        public static OptionsMenu options;

        public Plugin()
        {
            options = new OptionsMenu(this);
        }

        private void OnEnable()
        {
            On.RainWorld.OnModsInit += RainWorld_OnModsInit;
            On.Player.Jump += (orig, self) =>
            {
                orig.Invoke(self);
            };
            On.RainWorld.LoadResources += RainWorld_LoadResources;
            On.HUD.HUD.InitSinglePlayerHud += HUD_InitSinglePlayerHud;
            On.Scavenger.NewRoom += Scavenger_NewRoom;
        }

        public static readonly SoundID Monkey_Jumpscare = new("Monkey_Jumpscare", true);

        public static void RainWorld_OnModsInit(On.RainWorld.orig_OnModsInit orig, RainWorld self)
        {
            orig.Invoke(self);
            try { MachineConnector.SetRegisteredOI(PluginInfo.PLUGIN_GUID, options); }
            catch  { }
        }

        public static void RainWorld_LoadResources(On.RainWorld.orig_LoadResources orig, RainWorld self)
        {
            orig.Invoke(self);
            // Monkey creates its sprite by element name, so this atlas must be loaded before a
            // single-player HUD is built.
            Futile.atlasManager.LoadAtlas("atlases/monkeyjumpscare");
        }

        public static void HUD_InitSinglePlayerHud(On.HUD.HUD.orig_InitSinglePlayerHud orig, global::HUD.HUD self, RoomCamera cam)
        {
            orig.Invoke(self, cam);
            self.AddPart(new Monkey(self, self.fContainers[1]));
        }

        public static void Scavenger_NewRoom(On.Scavenger.orig_NewRoom orig, Scavenger self, Room newRoom)
        {
            orig.Invoke(self, newRoom);
            foreach (RoomCamera cam in newRoom.game.cameras)
                if (cam.room == newRoom)
                {
                    // The 0–100 slider value is scaled to a 0–1 volume, so the default 50 plays at
                    // 0.5.
                    self.room.game.cameras[0].virtualMicrophone.PlaySound(Monkey_Jumpscare, 0.0f, options.volume.Value / 100.0f, 1.0f);
                    foreach (RoomCamera cam2 in newRoom.game.cameras)
                        foreach (HudPart part in cam2.hud.parts)
                            if (part is Monkey monkey)
                            {
                                monkey.fade = 1f;
                                // This leaves only this camera's part loop, so the first Monkey on
                                // each camera is triggered.
                                break;
                            }
                    // Stops after the first camera showing the room, so the sound plays once per
                    // arrival.
                    break;
                }
        }
    }
}

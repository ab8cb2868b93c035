/*
 * xUnit tests of the plugin run against the stub game classes: the options page and its volume
 * slider, Player.Jump's own body still running, the HUD's monkey sprite, and a scavenger's room
 * change playing one sound and setting the monkeys' fade. The static constructor runs OnEnable and
 * the mod-init steps once, so all tests share that setup and the static Plugin.options.
 */
using System.Linq;
using System.Reflection;
using Menu.Remix.MixedUI;
using MonkeyJumpscare;
using Xunit;

public class PluginTests
{
    static readonly RainWorld rainWorld = new();

    // Loaded once, as the game loads it.
    static PluginTests()
    {
        typeof(Plugin).GetMethod("OnEnable", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(new Plugin(), null);
        rainWorld.OnModsInit();
        rainWorld.LoadResources();
    }

    [Fact]
    public void OptionsPageHoldsTheVolumeSlider()
    {
        OptionInterface page = MachineConnector.registered[PluginInfo.PLUGIN_GUID];
        page.Initialize();
        OpTab tab = page.Tabs[0];
        OpSlider slider = (OpSlider)tab.items[0];
        Assert.Same(Plugin.options.volume, slider.cfg);
        Assert.Equal(("Options", 0, 100, 50, "Volume"), (tab.name, slider.min, slider.max, slider.cfg.Value, ((OpLabel)tab.items[1]).text));
    }

    [Fact]
    public void PlayersOwnJumpStillRuns()
    {
        Player player = new();
        player.Jump();
        Assert.Equal(1, player.jumps);
    }

    [Fact]
    public void HudGetsAHiddenCentredMonkey()
    {
        HUD.HUD hud = new() { rainWorld = rainWorld };
        hud.InitSinglePlayerHud(new());
        FSprite sprite = Assert.Single(hud.parts.OfType<Monkey>()).monkey;
        Assert.Same(sprite, Assert.Single(hud.fContainers[1].children));
        // 683 and 384 are half of the stub screen size of 1366 by 768, and an alpha of 0 keeps the
        // sprite hidden until a flash.
        Assert.Equal((683f, 384f, 1.5f, 1.5f, 0f), (sprite.x, sprite.y, sprite.scaleX, sprite.scaleY, sprite.alpha));
    }

    // Cameras 1 and 2 show the room; camera 0's HUD has two Monkeys.
    [Fact]
    public void ScavengerOnScreenPlaysTheSoundOnceAndFlashes()
    {
        RainWorldGame game = new() { cameras = new RoomCamera[3] };
        for (int i = 0; i < 3; i++)
        {
            RoomCamera cam = game.cameras[i] = new() { room = new() { game = game }, hud = new() { rainWorld = rainWorld } };
            cam.hud.InitSinglePlayerHud(cam);
        }
        RoomCamera[] cams = game.cameras;
        cams[2].room = cams[1].room;
        cams[0].hud.InitSinglePlayerHud(cams[0]);
        Monkey monkey = (Monkey)cams[0].hud.parts[0];
        Plugin.options.volume.Value = 80;
        new Scavenger().NewRoom(new() { game = game });
        Assert.Equal((0, 0f), (cams[0].virtualMicrophone.played.Count, monkey.fade));
        new Scavenger().NewRoom(cams[1].room);
        // Plugin.options is static and shared by every test, so the volume goes back to the 50 the
        // slider test expects; the sound already recorded keeps its 0.8.
        Plugin.options.volume.Value = 50;
        Assert.Equal((Plugin.Monkey_Jumpscare, 0.8f), Assert.Single(cams[0].virtualMicrophone.played));
        // The fades are listed by camera: camera 0's first and second Monkey, then camera 1's,
        // then camera 2's.
        Assert.Equal(new[] { 1f, 0f, 1f, 1f }, cams.SelectMany(c => c.hud.parts.Cast<Monkey>()).Select(m => m.fade));
        cams[0].hud.Update();
        Assert.Equal(1f, monkey.monkey.alpha);
        for (int i = 0; i < 99; i++)
            cams[0].hud.Update();
        Assert.Equal(0.01f, monkey.monkey.alpha, 4);
        cams[0].hud.Update();
        Assert.Equal(0f, monkey.fade);
    }
}

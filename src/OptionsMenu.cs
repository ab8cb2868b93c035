/*
 * Builds the mod's settings page: a single "Options" tab holding a 0–100 integer volume slider and
 * its label, backed by a config entry that defaults to 50.
 */
using BepInEx;
using Menu.Remix.MixedUI;
using System.Security.Permissions;
using UnityEngine;

#pragma warning disable CS0618

namespace MonkeyJumpscare
{
    public class OptionsMenu : OptionInterface
    {
        public readonly Configurable<int> volume;

        public OptionsMenu(Plugin plugin)
        {
            // The bound value is read elsewhere as a percentage of sound volume.
            volume = config.Bind("allslugcatsplayable", 50, (ConfigurableInfo)null);
        }

        public override void Initialize()
        {
            OpTab tab = new(this, "Options");
            OpSlider volumeslider = new(volume, new Vector2(20, 500), 2, false) { min = 0, max = 100 };

            Tabs = new OpTab[] { tab };

            UIoptions = new UIelement[] { volumeslider, new OpLabel(60f, 525f, "Volume", false) };

            tab.AddItems(UIoptions);
        }

        private UIelement[] UIoptions;
    }
}

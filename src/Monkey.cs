/*
 * Shows a centred sprite at 1.5 times scale as a HUD part that starts invisible; code that sets
 * fade to 1 makes it appear, and each Update then fades it out.
 */
using HUD;
using UnityEngine;

namespace MonkeyJumpscare
{
    public class Monkey : HudPart
    {
        public FContainer container;
        public FSprite monkey;
        public float fade;

        public Monkey(HUD.HUD hud, FContainer container) : base(hud)
        {
            this.container = container;
            Vector2 screenSize = hud.rainWorld.options.ScreenSize;

            monkey = new FSprite("monkeyjumpscare", true);
            monkey.color = Color.white;
            monkey.scaleX = 1.5f;
            monkey.scaleY = 1.5f;
            monkey.x = screenSize.x / 2f;
            monkey.y = screenSize.y / 2f;
            monkey.alpha = 0f;
            fade = 0f;

            container.AddChild(monkey);
        }

        public override void Update()
        {
            base.Update();
            monkey.alpha = fade;
            // Alpha takes fade before the decrement, so a trigger shows full opacity first; from 1
            // it reaches 0 after 100 updates and then stays clamped there.
            fade = Mathf.Max(0f, fade - 0.01f);
        }
    }
}

/*
 * Moves sprites from their current position toward a target point, fading them in on the way, and
 * draws them at their current opacity. Items sit in one shared public list; Update advances and
 * removes them each frame, and Draw renders whatever is left.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Smooth_Operators
{ 
    public static class ForwardEffect
    {
        public static List<ForwardItem> MyForwarding = new List<ForwardItem>();

        /// <summary>
        /// Velocity grows by 1 per call until it reaches 20, and the item moves that many pixels
        /// toward EndPos. Movement is counted per update, not per elapsed time.
        /// </summary>
        public static void Update(GameTime gameTime)
        {
            for (int i = 0; i < MyForwarding.Count; i++)
            {
                MyForwarding[i].Tid += gameTime.ElapsedGameTime;

                if (MyForwarding[i].Alpha < 1)
                    MyForwarding[i].Alpha += 0.02f * GameProperties.Game_Speed;

                if (MyForwarding[i].Velocity <20)
                    MyForwarding[i].Velocity += 1;
                
                var direction = MyForwarding[i].EndPos - MyForwarding[i].Position;
                direction.Normalize();

                MyForwarding[i].Position += Vector2.Multiply(direction, MyForwarding[i].Velocity);

                // An item is dropped once it has lived more than 2 seconds, or once its 20x20 box
                // at Position overlaps the 20x20 box at EndPos.
                if (MyForwarding[i].Tid.TotalSeconds > 2 ||
                    new Rectangle((int)MyForwarding[i].Position.X, (int)MyForwarding[i].Position.Y, 20, 20).
                    Intersects(new Rectangle((int)MyForwarding[i].EndPos.X, (int)MyForwarding[i].EndPos.Y, 20, 20)))
                {
                    // RemoveAt shifts the next item into index i, which the loop then visits again.
                    MyForwarding.RemoveAt(i);
                    i--;
                }
            }
        }

        /// <summary>
        /// Items that ShouldDraw rejects are skipped; Alpha scales white, so drawn opacity follows
        /// the fade-in.
        /// </summary>
        public static void Draw(SpriteBatch spriteBatch)
        {
            for (int i = 0; i < MyForwarding.Count; i++)
            {
                if (!Game1.MyCallcenter.ShouldDraw(MyForwarding[i].Position, false))
                    continue;
                spriteBatch.Draw(Assets.Forwarding, MyForwarding[i].Position, Color.White * MyForwarding[i].Alpha);
            }
        }
    }

    public class ForwardItem
    {
        public float Alpha;
        public Vector2 StartPos, EndPos;
        public Vector2 Position;
        public float Velocity;
        public TimeSpan Tid;
    }
}

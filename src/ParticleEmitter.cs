/*
 * Simulates a burst of red square particles from one point. All particles start at StartPosition
 * with random velocities, fall under a constant pull while their horizontal speed decays, and fade
 * out after six seconds. Update moves them, isDead reports when every one has faded, and Draw
 * paints them. The field i is a shared loop counter that each method resets before use.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Smooth_Operators
{
	public class ParticleEmitter
	{
        static Random rnd = new Random();
		#region Fields

        int i = 0;
        public int Size;
        public Vector2 StartPosition;
        public Vector2[] Position;
        public Vector2[] Velocity;
        public float[] Alpha;
        public TimeSpan[] Elapsedtime;
        public float[] Scale;

		#endregion

		public ParticleEmitter(int _size, Vector2 _pos)
		{
            this.Size = _size;
            StartPosition = _pos;
            this.Position = new Vector2[Size];
            this.Velocity = new Vector2[Size];
            Alpha = new float[Size];
            Elapsedtime = new TimeSpan[Size];
            Scale = new float[Size];

            i = 0;
            while (i < Size)
            {
                Position[i] = StartPosition;
                // X speed falls in -10..10 and Y in -6..6, both in 0.2 steps; Scale falls in
                // 1.0..4.0 in 0.1 steps.
                Velocity[i].X = rnd.Next(-50, 51);
                Velocity[i].X = Velocity[i].X * 0.2f;
                Velocity[i].Y = rnd.Next(-30, 31);
                Velocity[i].Y = Velocity[i].Y * 0.2f;
                Alpha[i] = 1;
                Scale[i] = rnd.Next(10, 41);
                Scale[i] = Scale[i] * 0.1f;

                i++;
            }

		}

		#region methods

        public void Update(GameTime gameTime)
        {
            i = 0;
            while (i < Size)
            {
                // Horizontal speed shrinks by 0.0075 and vertical speed grows by 0.15 per Update,
                // not scaled by elapsed time, so the motion depends on the update rate.
                if (Velocity[i].X > 0)
                    Velocity[i].X -= 0.0075f;

                if (Velocity[i].X < 0)
                    Velocity[i].X += 0.0075f;

                Velocity[i].Y += 0.15f;


                Position[i] += Velocity[i];
                Elapsedtime[i] += gameTime.ElapsedGameTime;
               
                // After 6 seconds, alpha drops by 0.05 per Update, so a particle fades out in
                // about 20 updates.
                if (Elapsedtime[i].TotalSeconds > 6 && Alpha[i] > 0)
                    Alpha[i] -= 0.05f;

                i++;
            }
        }

        /// <summary>
        /// True once no particle has positive alpha; an emitter with Size 0 counts as dead at once.
        /// </summary>
        public bool isDead()
        {
            i = 0;
            while (i < Size)
            {
                if (Alpha[i] > 0)
                    return false;

                i++;
            }
            return true;
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            i = 0;
            while (i < Size)
            {
                
                    spriteBatch.Draw(Assets.Pixel, Position[i], null, Color.Red * Alpha[i], 0, Vector2.Zero, Scale[0], SpriteEffects.None, 0f);

                    i++;
            }
        }
        private Vector2 AngleToVector(float angle)
        {
            return new Vector2((float)Math.Cos(angle), (float)Math.Sin(angle));
        }

		#endregion

	}
}

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Collections.Generic;

namespace Smooth_Operators
{
	/// <summary>
	/// Owns every live particle burst; an emitter is dropped once all its particles have faded out.
	/// </summary>
	public static class ParticleManager
	{
		#region Fields

		/// <summary>
		/// A list containing every emitter we are currently using.
		/// </summary>
        public static List<ParticleEmitter> EmitterList = new List<ParticleEmitter>();
        /// <summary>
        /// Shared loop index; Update and Draw must not run at the same time.
        /// </summary>
        static int i = 0;
		#endregion

		#region Update

		/// <summary>
		/// Update each emitter in our emitter list, as long as it is active.
		/// Upon finding an inactive emitter, remove it from the list.
		/// </summary>
		public static void Update(GameTime gameTime)
		{
            i = 0;
            while (i < EmitterList.Count)
            {
                EmitterList[i].Update(gameTime);
                i++;
            }

            // Removal is done after all updates. Incrementing after RemoveAt skips the next
            // emitter, which then stays until a later frame.
            i = 0;
            while (i < EmitterList.Count)
            {
                if (EmitterList[i].isDead())
                    EmitterList.RemoveAt(i);
                i++;
            }
		}

		#endregion

		#region Draw

		/// <summary>
		/// Draw each emitter.
		/// </summary>
		/// <param name="spriteBatch">A SpriteBatch to use for drawing.</param>
		public static void Draw(SpriteBatch spriteBatch)
		{
            i = 0;
            while (i < EmitterList.Count)
            {
                EmitterList[i].Draw(spriteBatch);
                i++;
            }
		}

		#endregion


        /// <summary>
        /// Every burst is 20 particles starting at the given point.
        /// </summary>
        public static void AddEmitter(Vector2 _pos)
        {
            EmitterList.Add(new ParticleEmitter(20, _pos));
        }
	}
}

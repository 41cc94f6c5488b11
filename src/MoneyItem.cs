/*
 * Shows floating money amounts. MoneyItem holds an amount, a position and an opacity, and
 * MoneyEffect keeps every live item in one shared list. Each Update makes every item fade and rise
 * and removes it once it is fully transparent. Draw prints the items that are in view as green
 * positive or red negative dollar text.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Smooth_Operators
{
    public static class MoneyEffect
    {
        #region Variabelen

        /// <summary>
        /// The list has room for 1000 items before it must grow.
        /// </summary>
        public static List<MoneyItem> MoneyItemList = new List<MoneyItem>(1000);

        #endregion

        #region Methods

        public static void Update()
        {
            for (int i = 0; i < MoneyItemList.Count; i++)
            {
                // At Game_Speed 1, opacity drops 0.013 per update, so a label lasts about 77
                // updates and rises about 38 units.
                MoneyItemList[i].ColorAlpha -= 0.013f * GameProperties.Game_Speed;
                MoneyItemList[i].Position.Y -= 0.5f * GameProperties.Game_Speed;

                if (MoneyItemList[i].ColorAlpha <= 0f)
                {
                    MoneyItemList.RemoveAt(i);
                    // Stepping back keeps the item that shifted into slot i from being skipped.
                    i--;
                }
            }
        }

        public static void Draw(SpriteBatch spriteBatch)
        {
            float BrightnessAlpha;
            for (int i = 0; i < MoneyItemList.Count; i++)
            {
                if (Game1.MyCallcenter.ShouldDraw(MoneyItemList[i].Position, false))
                {
                    BrightnessAlpha = MoneyItemList[i].ColorAlpha;
                    // Amount is truncated to an int and used as an index into StringNumbers, so
                    // 12.9 shows as "$12". An amount of exactly 0 takes the red branch and shows
                    // "$-0". Text is drawn 10 units above the item's position.
                    if (MoneyItemList[i].Amount > 0f)
                    {
                        spriteBatch.DrawString(Assets.ShopMenu_Categories_Font, "$" + Generals.StringNumbers[(int)MoneyItemList[i].Amount], (MoneyItemList[i].Position - new Vector2(0f, 10f)), Color.LightGreen * BrightnessAlpha);
                    }
                    else
                    {
                        spriteBatch.DrawString(Assets.ShopMenu_Categories_Font, "$-" + Generals.StringNumbers[System.Math.Abs((int)MoneyItemList[i].Amount)], (MoneyItemList[i].Position - new Vector2(0f, 10f)), Color.Red * BrightnessAlpha);
                    }
                }
            }
        }

        #endregion
    }

    public class MoneyItem
    {
        #region Variables

        public float Amount;
        public float ColorAlpha;
        public Vector2 Position;

        #endregion

        #region Constructor

        public MoneyItem(float amount, Vector2 position)
        {
            this.ColorAlpha = 1f;
            this.Amount = amount;
            this.Position = position;
        }

        #endregion
    }
}

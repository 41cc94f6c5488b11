/*
 * Keeps one shared static list of screen buttons and tests the mouse against them. Menus register
 * buttons under a category string, poll isClicked or MouseOver each frame, and remove them with
 * ClearButtons when the menu closes. The Add methods create the hit rectangles. The matching Draw
 * methods paint buttons at the same coordinates and highlight one of them when
 * GameProperties.MenuTmpIndex equals that button's ID. Click detection compares the live mouse
 * state with GameProperties.prevMouse, so it reports a press only on the frame the left button
 * goes down.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Smooth_Operators
{
    public static class PCButtons
    {
        /// <summary>
        /// Holds the buttons of every category in one list, in insertion order. Nothing stops
        /// duplicate IDs or duplicate rectangles, and each lookup below returns the first match it
        /// finds.
        /// </summary>
        public static List<ButtonObject> ButtonList = new List<ButtonObject>();

        /// <summary>
        /// Does a linear scan and returns true as soon as any button carries this category. An
        /// empty list gives false.
        /// </summary>
        public static bool CategoryExist(string _category)
        {
            for (int i = 0; i < ButtonList.Count; i++)
            {
                if (ButtonList[i].Category == _category)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Registers ID 10 at the same 540,650 200x50 rectangle that DrawSingleHudButton paints.
        /// DrawSingleHudButton highlights it when MenuTmpIndex is 10.
        /// </summary>
        public static void AddCloseButton(string _category)
        {
            AddButton(10, new Rectangle(540, 650, 200, 50), _category);
        }
        /// <summary>
        /// Appends a new button without checking for an existing ID or category, so calling it
        /// twice for the same menu leaves two identical entries.
        /// </summary>
        public static void AddButton(int _id, Rectangle _rect, string _category)
        {
            ButtonList.Add(new ButtonObject { ID = _id, Rect = _rect, Category = _category });
        }
        /// <summary>
        /// An empty category clears the whole list. Any other value removes only the buttons tagged
        /// with it.
        /// </summary>
        public static void ClearButtons(string _category)
        {
            if (_category != "")
            {
                for (int i = 0; i < ButtonList.Count; i++)
                {
                    if (ButtonList[i].Category == _category)
                    {
                        ButtonList.RemoveAt(i);
                        // Steps the index back after RemoveAt, because the following element
                        // shifts into slot i. Example: for [A,A,B] with category A, i=0 removes
                        // the first A, i goes to -1 and then 0, and the second A is checked and
                        // removed too.
                        i--;
                    }
                }
            }
            else
            {
                ButtonList.Clear();
            }
        }

        /// <summary>
        /// Reports a fresh left click on any registered button, whatever its category. It returns
        /// false while the game window is inactive.
        /// </summary>
        public static bool isClicked()
        {
            if (!GameProperties.isActive)
                return false;

            // A click counts only when the button is down now and was up in prevMouse. Holding the
            // button therefore returns true on a single frame, provided prevMouse holds the
            // previous frame's state.
            if (Mouse.GetState().LeftButton == ButtonState.Pressed && GameProperties.prevMouse.LeftButton == ButtonState.Released)
            {
                for (int i = 0; i < ButtonList.Count; i++)
                {

                    if (GameProperties.PCMouseRect.Intersects(ButtonList[i].Rect))
                    {
                        // Plays the click sound at 0.7 times the master sound volume, with pitch
                        // and pan at 0. For example, a master volume of 0.5 plays at 0.35. The
                        // sound plays on every call that returns true, so two hits in one frame
                        // play it twice.
                        Assets.SFX_Click.Play(0.7f * GameProperties.MasterVolume_Sound, 0.0f, 0.0f);
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Works like the parameterless overload but only considers buttons whose category matches.
        /// It stops at the first overlapping one.
        /// </summary>
        public static bool isClicked(string _category)
        {
            if (!GameProperties.isActive)
                return false;

            if (Mouse.GetState().LeftButton == ButtonState.Pressed && GameProperties.prevMouse.LeftButton == ButtonState.Released)
            {
                for (int i = 0; i < ButtonList.Count; i++)
                {

                    if (ButtonList[i].Category == _category && GameProperties.PCMouseRect.Intersects(ButtonList[i].Rect))
                    {
                        Assets.SFX_Click.Play(0.7f * GameProperties.MasterVolume_Sound, 0.0f, 0.0f);
                        return true;

                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Requires the ID, the category and the mouse overlap to match on the same entry. Each
        /// call reads Mouse.GetState anew.
        /// </summary>
        public static bool isClicked(int _id, string _category)
        {
            if (!GameProperties.isActive)
                return false;

            if (Mouse.GetState().LeftButton == ButtonState.Pressed && GameProperties.prevMouse.LeftButton == ButtonState.Released)
            {
                for (int i = 0; i < ButtonList.Count; i++)
                {

                    if (ButtonList[i].ID == _id && ButtonList[i].Category == _category && GameProperties.PCMouseRect.Intersects(ButtonList[i].Rect))
                    {
                        Assets.SFX_Click.Play(0.7f * GameProperties.MasterVolume_Sound, 0.0f, 0.0f);
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the ID of the first button in this category that the mouse rectangle overlaps,
        /// or -1 if none does. It does not check the press state or isActive, so it can drive hover
        /// highlighting.
        /// </summary>
        public static int MouseOver(string _category)
        {

            for (int i = 0; i < ButtonList.Count; i++)
            {

                if (ButtonList[i].Category == _category && GameProperties.PCMouseRect.Intersects(ButtonList[i].Rect))
                {
                    return ButtonList[i].ID;
                }
            }
            return -1;
        }

        /// <summary>
        /// Paints the single button at 540,650 shifted down by Hud_Sub_Offset. It uses texture 3
        /// with black text when MenuTmpIndex is 10, otherwise texture 2 with yellow text.
        /// </summary>
        public static void DrawSingleHudButton(SpriteBatch spriteBatch, string Text)
        {
            if (GameProperties.MenuTmpIndex == 10)
            {
                spriteBatch.Draw(Assets.ShopMenu_Textures[3], new Rectangle(540, 650 + (int)GameProperties.Hud_Sub_Offset, 200, 50), Color.White);
                // Centres the label on x=645 by subtracting half its measured width. The text sits
                // 10 pixels below the button's top edge.
                spriteBatch.DrawString(Assets.Font_13, Text, new Vector2(645 - Assets.Font_13.MeasureString(Text).X / 2, 660 + GameProperties.Hud_Sub_Offset), Color.Black);
            }
            else
            {
                spriteBatch.Draw(Assets.ShopMenu_Textures[2], new Rectangle(540, 650 + (int)GameProperties.Hud_Sub_Offset, 200, 50), Color.White);
                spriteBatch.DrawString(Assets.Font_13, Text, new Vector2(645 - Assets.Font_13.MeasureString(Text).X / 2, 660 + GameProperties.Hud_Sub_Offset), Color.Yellow);
            }
        }

        /// <summary>
        /// Left button ID 0 at x=412 and right button ID 1 at x=653, both 200x50 at y=650.
        /// </summary>
        public static void AddYesNoButtons(string _cat)
        {
            AddButton(0, new Rectangle(540 - 128, 650, 200, 50), _cat);
            AddButton(1, new Rectangle(540 + 113, 650, 200, 50), _cat);
        }

        /// <summary>
        /// Same positions, with IDs shifted to indexoffset and indexoffset+1. For example, an
        /// indexoffset of 4 gives IDs 4 and 5, which DrawNoYesButtons highlights when given an
        /// offsetIndex of 4.
        /// </summary>
        public static void AddYesNoButtons(string _cat, int indexoffset)
        {
            AddButton(0 + indexoffset, new Rectangle(540 - 128, 650, 200, 50), _cat);
            AddButton(1 + indexoffset, new Rectangle(540 + 113, 650, 200, 50), _cat);
        }

        /// <summary>
        /// The left button at x=412 shows the no text and is highlighted at MenuTmpIndex 0. The
        /// right button at x=653 shows the yes text and is highlighted at 1. This matches IDs 0 and
        /// 1 from AddYesNoButtons.
        /// </summary>
        public static void DrawNoYesButtons(SpriteBatch spriteBatch, string _yesText, string _noText)
        {

            if (GameProperties.MenuTmpIndex == 0)
            {
                spriteBatch.Draw(Assets.ShopMenu_Textures[3], new Rectangle(540 - 128, 650 + (int)GameProperties.Hud_Sub_Offset, 200, 50), Color.White);
                // 540-23 puts the no label's centre at x=517. The yes label below is centred at
                // 540+218=758.
                spriteBatch.DrawString(Assets.Font_13, _noText, new Vector2(540 - 23 - Assets.Font_13.MeasureString(_noText).X / 2, 660 + GameProperties.Hud_Sub_Offset), Color.Black);
            }
            else
            {
                spriteBatch.Draw(Assets.ShopMenu_Textures[2], new Rectangle(540 - 128, 650 + (int)GameProperties.Hud_Sub_Offset, 200, 50), Color.White);
                spriteBatch.DrawString(Assets.Font_13, _noText, new Vector2(540 - 23 - Assets.Font_13.MeasureString(_noText).X / 2, 660 + GameProperties.Hud_Sub_Offset), Color.Yellow);
            }

            if (GameProperties.MenuTmpIndex == 1)
            {
                spriteBatch.Draw(Assets.ShopMenu_Textures[3], new Rectangle(540 + 113, 650 + (int)GameProperties.Hud_Sub_Offset, 200, 50), Color.White);
                spriteBatch.DrawString(Assets.Font_13, _yesText, new Vector2(540 + 218 - Assets.Font_13.MeasureString(_yesText).X / 2, 660 + GameProperties.Hud_Sub_Offset), Color.Black);
            }
            else
            {
                spriteBatch.Draw(Assets.ShopMenu_Textures[2], new Rectangle(540 + 113, 650 + (int)GameProperties.Hud_Sub_Offset, 200, 50), Color.White);
                spriteBatch.DrawString(Assets.Font_13, _yesText, new Vector2(540 + 218 - Assets.Font_13.MeasureString(_yesText).X / 2, 660 + GameProperties.Hud_Sub_Offset), Color.Yellow);
            }

        }
        /// <summary>
        /// Moves both buttons by offsetPos instead of Hud_Sub_Offset and highlights them at
        /// offsetIndex and offsetIndex+1. With a zero offset, the no label is centred at 452+65=517
        /// and the yes label at 693+65=758, the same as the other overload.
        /// </summary>
        public static void DrawNoYesButtons(SpriteBatch spriteBatch,  Point offsetPos,int offsetIndex , string _yesText, string _noText)
        {

            if (GameProperties.MenuTmpIndex == offsetIndex)
            {
                spriteBatch.Draw(Assets.ShopMenu_Textures[3], new Rectangle(540 - 128 + offsetPos.X, offsetPos.Y + 650, 200, 50), Color.White);
                spriteBatch.DrawString(Assets.Font_13, _noText, new Vector2(452 + offsetPos.X + 65 - Assets.Font_13.MeasureString(_noText).X / 2, offsetPos.Y + 660), Color.Black);
            }
            else
            {
                spriteBatch.Draw(Assets.ShopMenu_Textures[2], new Rectangle(540 - 128 + offsetPos.X, offsetPos.Y + 650, 200, 50), Color.White);
                spriteBatch.DrawString(Assets.Font_13, _noText, new Vector2(452 + offsetPos.X + 65 - Assets.Font_13.MeasureString(_noText).X / 2, offsetPos.Y + 660), Color.Yellow);
            }

            if (GameProperties.MenuTmpIndex == 1+offsetIndex)
            {
                spriteBatch.Draw(Assets.ShopMenu_Textures[3], new Rectangle(540 + 113 + offsetPos.X, offsetPos.Y + 650, 200, 50), Color.White);
                spriteBatch.DrawString(Assets.Font_13, _yesText, new Vector2(693 + offsetPos.X + 65 - Assets.Font_13.MeasureString(_yesText).X / 2, offsetPos.Y + 660), Color.Black);
            }
            else
            {
                spriteBatch.Draw(Assets.ShopMenu_Textures[2], new Rectangle(540 + 113 + offsetPos.X, offsetPos.Y + 650, 200, 50), Color.White);
                spriteBatch.DrawString(Assets.Font_13, _yesText, new Vector2(693 + offsetPos.X + 65 - Assets.Font_13.MeasureString(_yesText).X / 2, offsetPos.Y + 660), Color.Yellow);
            }
        }

        /// <summary>
        /// Registers three 200x50 buttons at x=300, 540 and 780, moved by offsetPos, with IDs
        /// _catOffset, _catOffset+1 and _catOffset+2. offsetPos defaults to (0,0).
        /// </summary>
        public static void Add3Buttons(string _cat,int _catOffset, Point offsetPos = default(Point))
        {
            AddButton(_catOffset, new Rectangle(300  + offsetPos.X, offsetPos.Y + 650, 200, 50), _cat);
            AddButton(1 + _catOffset, new Rectangle(540 + offsetPos.X, offsetPos.Y+ 650, 200, 50), _cat);
            AddButton(2 + _catOffset, new Rectangle(780 + offsetPos.X, offsetPos.Y + 650, 200, 50), _cat);
        }
        /// <summary>
        /// Mirrors Add3Buttons. The left button shows _noText at offsetIndex, the middle shows
        /// _yesText at offsetIndex+1, and the right shows _cancel_text at offsetIndex+2. Labels are
        /// centred at 405, 645 and 885 plus offsetPos.X. The vertical position comes from
        /// offsetPos.Y, not Hud_Sub_Offset.
        /// </summary>
        public static void Draw3Buttons(SpriteBatch spriteBatch, Point offsetPos,
            int offsetIndex, string _yesText, string _noText, string _cancel_text)
        {

            if (GameProperties.MenuTmpIndex == offsetIndex)
            {
                spriteBatch.Draw(Assets.ShopMenu_Textures[3], new Rectangle(300 + offsetPos.X, offsetPos.Y + 650, 200, 50), Color.White);
                spriteBatch.DrawString(Assets.Font_13, _noText, new Vector2(340 + offsetPos.X + 65 - Assets.Font_13.MeasureString(_noText).X / 2, offsetPos.Y + 660), Color.Black);
            }
            else
            {
                spriteBatch.Draw(Assets.ShopMenu_Textures[2], new Rectangle(300 + offsetPos.X, offsetPos.Y + 650, 200, 50), Color.White);
                spriteBatch.DrawString(Assets.Font_13, _noText, new Vector2(340 + offsetPos.X + 65 - Assets.Font_13.MeasureString(_noText).X / 2, offsetPos.Y + 660), Color.Yellow);
            }

            if (GameProperties.MenuTmpIndex == 1 + offsetIndex)
            {
                spriteBatch.Draw(Assets.ShopMenu_Textures[3], new Rectangle(540 + offsetPos.X, offsetPos.Y + 650, 200, 50), Color.White);
                spriteBatch.DrawString(Assets.Font_13, _yesText, new Vector2(580 + offsetPos.X + 65 - Assets.Font_13.MeasureString(_yesText).X / 2, offsetPos.Y + 660), Color.Black);
            }
            else
            {
                spriteBatch.Draw(Assets.ShopMenu_Textures[2], new Rectangle(540 + offsetPos.X, offsetPos.Y + 650, 200, 50), Color.White);
                spriteBatch.DrawString(Assets.Font_13, _yesText, new Vector2(580 + offsetPos.X + 65 - Assets.Font_13.MeasureString(_yesText).X / 2, offsetPos.Y + 660), Color.Yellow);
            }
            if (GameProperties.MenuTmpIndex == 2 + offsetIndex)
            {
                spriteBatch.Draw(Assets.ShopMenu_Textures[3], new Rectangle(780 + offsetPos.X, offsetPos.Y + 650, 200, 50), Color.White);
                spriteBatch.DrawString(Assets.Font_13, _cancel_text, new Vector2(820 + offsetPos.X + 65 - Assets.Font_13.MeasureString(_cancel_text).X / 2, offsetPos.Y + 660), Color.Black);
            }
            else
            {
                spriteBatch.Draw(Assets.ShopMenu_Textures[2], new Rectangle(780 + offsetPos.X, offsetPos.Y + 650, 200, 50), Color.White);
                spriteBatch.DrawString(Assets.Font_13, _cancel_text, new Vector2(820 + offsetPos.X + 65 - Assets.Font_13.MeasureString(_cancel_text).X / 2, offsetPos.Y + 660), Color.Yellow);
            }
        }

        /// <summary>
        /// Three buttons with IDs 0 to 2 at x=295, 540 and 785, which DrawPropertiesSelection
        /// labels Close, Upgrade and Deconstruct.
        /// </summary>
        public static void AddPropertiesSelection(string _cat)
        {

           AddButton(0, new Rectangle(540 -  245, 650, 200, 50), _cat);
           AddButton(1, new Rectangle(540 , 650, 200, 50), _cat);
           AddButton(2, new Rectangle(540 +245, 650, 200, 50), _cat);
            
        }
        /// <summary>
        /// Four buttons with IDs 0 to 3 at x=200, 420, 640 and 860, the same positions
        /// DrawPropertiesSelection4 paints.
        /// </summary>
        public static void AddPropertiesSelection4(string _cat)
        {

            AddButton(0, new Rectangle(540 - 340, 650, 200, 50), _cat);
            AddButton(1, new Rectangle(540 - 120, 650, 200, 50), _cat);
            AddButton(2, new Rectangle(540 +100 , 650, 200, 50), _cat);
            AddButton(3, new Rectangle(540 + 320, 650, 200, 50), _cat);

        }

        /// <summary>
        /// Highlights the button whose ID equals MenuTmpIndex, using texture 3 with black text, and
        /// draws the others with texture 2 and yellow text.
        /// </summary>
        public static void DrawPropertiesSelection(SpriteBatch spriteBatch)
        {

            if (GameProperties.MenuTmpIndex == 0)
            {
                spriteBatch.Draw(Assets.ShopMenu_Textures[3], new Rectangle(540 -  245, 650 + (int)GameProperties.Hud_Sub_Offset, 200, 50), Color.White);
                // Each label is centred at the button's left edge plus 105, and drawn 10 pixels
                // below its top edge, both shifted by Hud_Sub_Offset.
                spriteBatch.DrawString(Assets.Font_13, "Close", new Vector2(540 - 245 + 105 - Assets.Font_13.MeasureString("Close").X / 2, 660 + GameProperties.Hud_Sub_Offset), Color.Black);
            }
            else
            {
                spriteBatch.Draw(Assets.ShopMenu_Textures[2], new Rectangle(540 -  245, 650 + (int)GameProperties.Hud_Sub_Offset, 200, 50), Color.White);
                spriteBatch.DrawString(Assets.Font_13, "Close", new Vector2(540 - 245 + 105 - Assets.Font_13.MeasureString("Close").X / 2, 660 + GameProperties.Hud_Sub_Offset), Color.Yellow);
            }

            if (GameProperties.MenuTmpIndex == 1)
            {
                spriteBatch.Draw(Assets.ShopMenu_Textures[3], new Rectangle(540, 650 + (int)GameProperties.Hud_Sub_Offset, 200, 50), Color.White);
                spriteBatch.DrawString(Assets.Font_13, "Upgrade", new Vector2(540 + 105 - Assets.Font_13.MeasureString("Upgrade").X / 2, 660 + GameProperties.Hud_Sub_Offset), Color.Black);
            }
            else
            {
                spriteBatch.Draw(Assets.ShopMenu_Textures[2], new Rectangle(540, 650 + (int)GameProperties.Hud_Sub_Offset, 200, 50), Color.White);
                spriteBatch.DrawString(Assets.Font_13, "Upgrade", new Vector2(540 + 105 - Assets.Font_13.MeasureString("Upgrade").X / 2, 660 + GameProperties.Hud_Sub_Offset), Color.Yellow);
            }

            if (GameProperties.MenuTmpIndex == 2)
            {
                spriteBatch.Draw(Assets.ShopMenu_Textures[3], new Rectangle(540 +245, 650 + (int)GameProperties.Hud_Sub_Offset, 200, 50), Color.White);
                spriteBatch.DrawString(Assets.Font_13, "Deconstruct", new Vector2(540 + 245 + 105 - Assets.Font_13.MeasureString("Deconstruct").X / 2, 660 + GameProperties.Hud_Sub_Offset), Color.Black);
            }
            else
            {
                spriteBatch.Draw(Assets.ShopMenu_Textures[2], new Rectangle(540 +245, 650 + (int)GameProperties.Hud_Sub_Offset, 200, 50), Color.White);
                spriteBatch.DrawString(Assets.Font_13, "Deconstruct", new Vector2(540 + 245 + 105 - Assets.Font_13.MeasureString("Deconstruct").X / 2, 660 + GameProperties.Hud_Sub_Offset), Color.Yellow);
            }

        }

        /// <summary>
        /// Adds a fourth Change Client button at x=860, highlighted at MenuTmpIndex 3. Its labels
        /// are centred at each left edge plus 105, as in the three-button version.
        /// </summary>
        public static void DrawPropertiesSelection4(SpriteBatch spriteBatch)
        {

            if (GameProperties.MenuTmpIndex == 0)
            {
                spriteBatch.Draw(Assets.ShopMenu_Textures[3], new Rectangle(200, 650 + (int)GameProperties.Hud_Sub_Offset, 200, 50), Color.White);
                spriteBatch.DrawString(Assets.Font_13, "Close", new Vector2(200 + 105 - Assets.Font_13.MeasureString("Close").X / 2, 660 + GameProperties.Hud_Sub_Offset), Color.Black);
            }
            else
            {
                spriteBatch.Draw(Assets.ShopMenu_Textures[2], new Rectangle(200, 650 + (int)GameProperties.Hud_Sub_Offset, 200, 50), Color.White);
                spriteBatch.DrawString(Assets.Font_13, "Close", new Vector2(200 + 105 - Assets.Font_13.MeasureString("Close").X / 2, 660 + GameProperties.Hud_Sub_Offset), Color.Yellow);
            }

            if (GameProperties.MenuTmpIndex == 1)
            {
                spriteBatch.Draw(Assets.ShopMenu_Textures[3], new Rectangle(420, 650 + (int)GameProperties.Hud_Sub_Offset, 200, 50), Color.White);
                spriteBatch.DrawString(Assets.Font_13, "Upgrade", new Vector2(420 + 105 - Assets.Font_13.MeasureString("Upgrade").X / 2, 660 + GameProperties.Hud_Sub_Offset), Color.Black);
            }
            else
            {
                spriteBatch.Draw(Assets.ShopMenu_Textures[2], new Rectangle(420, 650 + (int)GameProperties.Hud_Sub_Offset, 200, 50), Color.White);
                spriteBatch.DrawString(Assets.Font_13, "Upgrade", new Vector2(420 + 105 - Assets.Font_13.MeasureString("Upgrade").X / 2, 660 + GameProperties.Hud_Sub_Offset), Color.Yellow);
            }

            if (GameProperties.MenuTmpIndex == 2)
            {
                spriteBatch.Draw(Assets.ShopMenu_Textures[3], new Rectangle(640, 650 + (int)GameProperties.Hud_Sub_Offset, 200, 50), Color.White);
                spriteBatch.DrawString(Assets.Font_13, "Deconstruct", new Vector2(640 + 105 - Assets.Font_13.MeasureString("Deconstruct").X / 2, 660 + GameProperties.Hud_Sub_Offset), Color.Black);
            }
            else
            {
                spriteBatch.Draw(Assets.ShopMenu_Textures[2], new Rectangle(640, 650 + (int)GameProperties.Hud_Sub_Offset, 200, 50), Color.White);
                spriteBatch.DrawString(Assets.Font_13, "Deconstruct", new Vector2(640 + 105 - Assets.Font_13.MeasureString("Deconstruct").X / 2, 660 + GameProperties.Hud_Sub_Offset), Color.Yellow);
            }

            if (GameProperties.MenuTmpIndex == 3)
            {
                spriteBatch.Draw(Assets.ShopMenu_Textures[3], new Rectangle(860, 650 + (int)GameProperties.Hud_Sub_Offset, 200, 50), Color.White);
                spriteBatch.DrawString(Assets.Font_13, "Change Client", new Vector2(860 + 105 - Assets.Font_13.MeasureString("Change Client").X / 2, 660 + GameProperties.Hud_Sub_Offset), Color.Black);
            }
            else
            {
                spriteBatch.Draw(Assets.ShopMenu_Textures[2], new Rectangle(860, 650 + (int)GameProperties.Hud_Sub_Offset, 200, 50), Color.White);
                spriteBatch.DrawString(Assets.Font_13, "Change Client", new Vector2(860 + 105 - Assets.Font_13.MeasureString("Change Client").X / 2, 660 + GameProperties.Hud_Sub_Offset), Color.Yellow);
            }

        }
    }


}

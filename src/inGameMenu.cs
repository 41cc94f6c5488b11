using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Smooth_Operators
{
    /// <summary>
    /// The Game Menu opened by the HUD button. It is the only way into the screens below; its close
    /// button (ID 10) is drawn by the HUD as "Close Menu".
    /// </summary>
    public static class inGameMenu
    {
        /// <summary>
        /// The highlighted entry. Hover, Up and Down move it; Enter opens it.
        /// </summary>
        public static int ActiveIndex = 0;

        static string[] MenuItems = { "Real Time Report", "My Employees", "My Clients", "Objectives", "Options", "Enter Code", "Save Game", "Save and Quit", "Quit without saving" };

        /// <summary>
        /// One 300x45 button per entry, 50 pixels apart from y 140, plus the close button.
        /// </summary>
        public static void AddButtons()
        {
            PCButtons.ClearButtons("inGameMenu");
            for (int i = 0; i < MenuItems.Length; i++)
            {
                PCButtons.AddButton(i, new Rectangle(490, 140 + (i * 50), 300, 45), "inGameMenu");
            }
            PCButtons.AddCloseButton("inGameMenu");
        }

        public static void Update()
        {
            // My Employees returns here without calling AddButtons.
            if (PCButtons.CategoryExist("inGameMenu") == false)
            {
                AddButtons();
            }

            GameProperties.MenuTmpIndex = PCButtons.MouseOver("inGameMenu");

            if (GameProperties.MenuTmpIndex > -1 && GameProperties.MenuTmpIndex < 10)
            {
                ActiveIndex = GameProperties.MenuTmpIndex;
            }

            if (Generals.KeyPressed(Keys.Up, Buttons.DPadUp) && ActiveIndex > 0)
            {
                ActiveIndex--;
            }
            if (Generals.KeyPressed(Keys.Down, Buttons.DPadDown) && ActiveIndex < MenuItems.Length - 1)
            {
                ActiveIndex++;
            }

            if (Generals.KeyPressed(Keys.Escape))
            {
                GameProperties.PlayState = Generals.PlayStates.Playing;
            }
            else if (PCButtons.isClicked("inGameMenu") || Generals.KeyPressed(Keys.Enter))
            {
                if (GameProperties.MenuTmpIndex == 10)
                {
                    GameProperties.PlayState = Generals.PlayStates.Playing;
                }
                else
                {
                    Open(ActiveIndex);
                }
            }

            if (GameProperties.PlayState != Generals.PlayStates.inGameMenu)
            {
                PCButtons.ClearButtons("inGameMenu");
                // The screen just entered must not see this click or key press again this frame.
                GameProperties.prevMouse = Mouse.GetState();
                GameProperties.prevKeyb = Keyboard.GetState();
            }
        }

        /// <summary>
        /// Sets up and enters the screen of entry i.
        /// </summary>
        static void Open(int i)
        {
            GameProperties.MenuScrollOffset = 0;
            GameProperties.MenuSelectIndex = 0;

            switch (i)
            {
                case 0:
                    GameProperties.Report_IsRTM = true;
                    GameProperties.ReportIndex = -1;
                    GameProperties.PlayState = Generals.PlayStates.DailyReports;
                    break;
                case 1:
                    GameProperties.SetFilterList();
                    GameProperties.PlayState = Generals.PlayStates.MyEmployees;
                    break;
                case 2:
                    GameProperties.ChoseClientIndex = 0;
                    GameProperties.PlayState = Generals.PlayStates.ShowMyClients;
                    break;
                case 3:
                    GameProperties.PlayState = Generals.PlayStates.ShowingObjectives;
                    break;
                case 4:
                    GameProperties.PlayState = Generals.PlayStates.Options;
                    break;
                case 5:
                    GameProperties.EnterTextString = "";
                    GameProperties.PlayState = Generals.PlayStates.EnterCode;
                    break;
                case 6:
                    // The save prompt holds the trial-mode check.
                    GameProperties.PlayState = Generals.PlayStates.WantToSave;
                    break;
                case 7:
                    if (GameProperties.IsTrialMode == true)
                    {
                        Messages.AddMessage("Trial mode", "Sorry, but in Trial Mode, you can not save your game.\n\n Press (Y) to purchase full version!", 2, false, true, "Trial mode", Generals.WorkerType.Receptionist);
                    }
                    else
                    {
                        // The fade runs in Playing; at full black the call center is saved and
                        // the main menu shown (MyCallcenters.Update).
                        GameProperties.CallCenterIsFading = true;
                        GameProperties.QuitSave = true;
                        Menu.isLoading = false;
                    }
                    GameProperties.PlayState = Generals.PlayStates.Playing;
                    break;
                case 8:
                    GameProperties.PlayState = Generals.PlayStates.DontSaveAreYouSure;
                    break;
            }
        }

        /// <summary>
        /// Drawn after the HUD batch is closed, so it opens its own. The panel ends above the HUD's
        /// "Close Menu" button.
        /// </summary>
        public static void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.PointClamp, null, null);

            spriteBatch.Draw(Assets.inGameMenuTextures[0], new Rectangle(440, 70, 400, 540), Color.White);
            Generals.DrawStringOutlined(spriteBatch, new Vector2(640, 85), "Game Menu", Assets.Font_16, true);

            for (int i = 0; i < MenuItems.Length; i++)
            {
                if (i == ActiveIndex)
                {
                    spriteBatch.Draw(Assets.inGameMenuTextures[2], new Rectangle(490, 140 + (i * 50), 300, 45), Color.White);
                    spriteBatch.DrawString(Assets.Font_13, MenuItems[i], new Vector2(640 - Assets.Font_13.MeasureString(MenuItems[i]).X / 2, 150 + (i * 50)), Color.Black);
                }
                else
                {
                    spriteBatch.Draw(Assets.inGameMenuTextures[1], new Rectangle(490, 140 + (i * 50), 300, 45), Color.White);
                    spriteBatch.DrawString(Assets.Font_13, MenuItems[i], new Vector2(640 - Assets.Font_13.MeasureString(MenuItems[i]).X / 2, 150 + (i * 50)), Color.Yellow);
                }
            }

            spriteBatch.End();
        }
    }
}

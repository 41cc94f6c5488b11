/*
 * Runs the game's front-end menus as a state machine: Update advances MenuState once per frame and
 * Draw renders every menu screen, with Update's per-frame checks running in order within one call.
 * Each screen occupies its own 1280×720 region of one world space: main at the origin, saved games
 * above, difficulty to the right, the delete confirmation above that, and credits to the left. The
 * menu camera pans between regions as MenuState changes. prevMenuState lets Draw keep a screen
 * visible while the camera leaves it, and it tells the game fade whether to load a save or start
 * fresh. Clickable regions are created per category on first use and cleared on leaving, and Draw
 * must render the logo once before Update can fade it out.
 */
using System;
using System.IO;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Smooth_Operators
{
    public static class Menu
    {
        /// <summary>
        /// Menu-only camera whose TrackingPosition is chosen from MenuState near the end of Update.
        /// Game1.camera is a separate camera, which the transitions only reposition for the game
        /// view.
        /// </summary>
        public static Camera2D camera = new Camera2D(new Vector2(1280, 720));
        public static InputHelper input = new InputHelper();

        /// <summary>
        /// Opacity of the full-screen black overlay. It rises from 0 to 1 at the end of the logo
        /// screen, then falls back to 0, so the menu fades in from black.
        /// </summary>
        public static float IntroAlpha = 0;
        /// <summary>
        /// Opacity of the second sky layer and of the second set of front buildings. It rests at
        /// 0.25, climbs to 1 on the credits screen, and returns to 0.25 elsewhere, stepping 0.025
        /// per update.
        /// </summary>
        public static float Alpha = 0.25f;

        /// <summary>
        /// Time spent on the credits screen. Reaching 8 seconds asks the game to exit, and it is
        /// zeroed whenever another state is active.
        /// </summary>
        public static TimeSpan exit_timer = TimeSpan.Zero;

        /// <summary>
        /// Set by Draw after it has rendered the logo frame. Update will not start the logo fade
        /// until this is true, so the logo is seen for at least one frame.
        /// </summary>
        public static bool HasDrawn_Load_Assets = false;
        public static bool AssetsHasLoaded = false;
        public static TimeSpan Logo_Timer = TimeSpan.Zero;

        /// <summary>
        /// True only when the game was entered from a saved game. Draw uses it to show the loading
        /// image during FadeToGame.
        /// </summary>
        public static bool isLoading = false;
        
        public static MenuStates MenuState = MenuStates.Logo;
        /// <summary>
        /// Screen the menu came from. It is set before most transitions, read by Draw to keep that
        /// screen drawn during the pan, and read at the end of FadeToGame to choose between loading
        /// a save (ShowLoads) and starting a new game.
        /// </summary>
        public static MenuStates prevMenuState = MenuStates.PressStart;
        public enum MenuStates
        {
            Logo,
            PressStart,
            MainMenu,
            ShowLoads,
            AreYouSure,
            SelectDifficulty,
            HowToPlay,
            Credits,
            FadeToGame,
            FadeToMenu,
            DeleteFiles,
            New_Name_your_company
        }

        /// <summary>
        /// Captions of the three main-menu buttons. Their order matches the click indices in
        /// Update: 0 opens the saves, 1 opens difficulty selection, and 2 goes to credits.
        /// </summary>
        public static string[] Menu_Main_Items = new string[]
        {
            "LOAD CALL CENTER",
            "START NEW CALL CENTER",
            "EXIT GAME"
        };
        
        public static int ActiveIndex = 0;
        /// <summary>
        /// Hovered difficulty card: -1 for none, 0 for Normal, 1 for Hard. Update rebuilds it from
        /// the mouse every frame and Draw places the arrow from it.
        /// </summary>
        public static int ActiveIndex_Difficulty = 0;
        /// <summary>
        /// Selected save row, used to index SaveInfoList and SaveFileList. It is -1 when there are
        /// no save files, which disables Load and Delete.
        /// </summary>
        public static int Load_ActiveIndex = 0;

        /// <summary>
        /// Advances the menu by one frame. Most state checks run in sequence, so a state entered
        /// early in the call can already be handled by a later check in the same call. The Logo and
        /// PressStart branches return early, skipping the rest, including the input snapshot at the
        /// end.
        /// </summary>
        public static void Update(GameTime gameTime)
        {
            GameProperties.UpdateWalkers(gameTime);
            // Reset every frame. Only FadeToMenu and the transitions into the game set it back to
            // 100 within the same call.
            GameProperties.Hud_Sub_Offset = 0;

            if (GameProperties.GameState == Generals.GameStates.Menu)
            {
                GameProperties.Game_Speed = 1;
            }

            if (MenuState == MenuStates.Credits)
            {
                // A fresh Enter press counts only when the key is down now and was up in prevKeyb,
                // which is stored at the end of each full Update.
                exit_timer += gameTime.ElapsedGameTime;

                if (exit_timer.TotalSeconds > 8)
                    GameProperties.ShouldExitGame = true;

                if (Keyboard.GetState().IsKeyDown(Keys.Enter) && GameProperties.prevKeyb.IsKeyUp(Keys.Enter))
                    GameProperties.ShouldExitGame = true;
            }
            else
                exit_timer = TimeSpan.Zero;

            if (MenuState == MenuStates.Logo)
            {
                // The fade needs two things: more than 3 seconds on the logo, and
                // HasDrawn_Load_Assets. At 0.016 per update, IntroAlpha reaches 1 after 63
                // updates, and the state then moves to PressStart.
                Logo_Timer += gameTime.ElapsedGameTime;

                if (Logo_Timer.TotalSeconds > 3 && HasDrawn_Load_Assets == true)
                    IntroAlpha += 0.016f;

                if (Logo_Timer.TotalSeconds > 3 && HasDrawn_Load_Assets == true && IntroAlpha >= 1)
                    MenuState = MenuStates.PressStart;

                return;
            }
            else
            {
                // Outside the logo, the black overlay fades back out at the same 0.016 per update
                // rate.
                if (IntroAlpha > 0)
                    IntroAlpha -= 0.016f;
            }

            if (MenuState == MenuStates.PressStart)
            {
                // PressStart lasts a single update, because it is turned straight into MainMenu
                // here.
                MenuState = MenuStates.MainMenu;
                ActiveIndex = 0;
                return;
            }

            camera.Update(input);

            if (MenuState == MenuStates.Credits && Generals.KeyPressed(Keys.Enter, Buttons.Start))
            {
                GameProperties.ShouldExitGame = true;
            }

            // FadeAlpha grows by 0.0175 per update, so it reaches 1 after 58 updates. Only then
            // does the game state switch to Playing.
            if (MenuState == MenuStates.FadeToGame)
            {
                GameProperties.FadeAlpha += 0.0175f;

                if (GameProperties.FadeAlpha >= 1)
                {
                    GameProperties.GameState = Generals.GameStates.Playing;

                    // The Load button sets prevMenuState to ShowLoads before starting this fade,
                    // so this branch means a save was chosen. The save is only read here, once the
                    // screen is fully black. The new-game path arrives with prevMenuState still
                    // MainMenu and goes to the company-name prompt instead.
                    if (prevMenuState == MenuStates.ShowLoads)
                    {
                        Game1.MyCallcenter.LoadCallcenter(GameProperties.SaveInfoList[Load_ActiveIndex].CallcenterID);
                        DailyTips.Reset();
                        Generals.Birds_Initialize();
                    }
                    else
                    {
                        GameProperties.EnterTextString = string.Empty;
                        GameProperties.PlayState = Generals.PlayStates.AskForCompanyName;
                        DailyTips.Reset();
                        Generals.Birds_Initialize();
                    }
                }
            }

            if (MenuState == MenuStates.FadeToMenu)
            {
                // Fading back from the game: the overlay drops 0.0175 per update and the game
                // camera and HUD offset are held in place until FadeAlpha reaches 0.
                GameProperties.FadeAlpha -= 0.0175f;
                Game1.camera.Position = new Vector2(1800, 0);
                GameProperties.Hud_Sub_Offset = 100;

                if (GameProperties.FadeAlpha <= 0)
                {
                    MenuState = MenuStates.MainMenu;
                }
            }
            
            if (MenuState == MenuStates.MainMenu)
            {
                // Buttons for a category are created once and kept until ClearButtons removes them
                // on leaving. Their rectangles are in screen coordinates: centred on x 640, with
                // tops at 460, 510 and 560.
                if (!PCButtons.CategoryExist("MainMenu"))
                {
                    for (int i = 0; i < 3; i++)
                    {
                        PCButtons.AddButton(i, new Rectangle(640 - (Assets.MainMenu_Buttons[0].Width / 2), 460 + (i * 50), Assets.MainMenu_Buttons[0].Width, Assets.MainMenu_Buttons[0].Height), "MainMenu");
                    }

                }

                // MenuTmpIndex is shared by every screen. Draw reads it to highlight the hovered
                // item of whichever screen last set it.
                GameProperties.MenuTmpIndex = PCButtons.MouseOver("MainMenu");

                if (PCButtons.isClicked("MainMenu"))
                {
                    prevMenuState = MenuState;

                    if (GameProperties.MenuTmpIndex == 0)
                        MenuState = MenuStates.ShowLoads;

                    if (GameProperties.MenuTmpIndex == 1)
                        MenuState = MenuStates.SelectDifficulty;

                    if (GameProperties.MenuTmpIndex == 2)
                        MenuState = MenuStates.Credits;

                    // Clearing the category makes it rebuild on the next visit. Storing the
                    // current mouse state as prevMouse means the press that made this click does
                    // not also count as a new press on the next screen.
                    PCButtons.ClearButtons("MainMenu");
                    GameProperties.prevMouse = Mouse.GetState();
                }
            }

            if (MenuState == MenuStates.ShowLoads)
            {
                // With no save files, the selection becomes -1, which the Load and Delete checks
                // below treat as nothing selected.
                if (GameProperties.SaveFileList.Count() == 0)
                    Load_ActiveIndex = -1;

                if (!PCButtons.CategoryExist("Loads"))
                {
                    // Eight save rows with indices 0 to 7 and tops at 280 + 38·i. The three
                    // buttons added after them take indices 10, 11 and 12, matching the checks
                    // below.
                    for (int i = 0; i < 8; i++)
                    {
                        PCButtons.AddButton(i, new Rectangle(640 - (Assets.Menu_LoadTextures[1].Width / 2), 280 + (i * 38), Assets.Menu_LoadTextures[1].Width, Assets.Menu_LoadTextures[1].Height), "Loads");
                    }

                    PCButtons.Add3Buttons("Loads", 10);
                }
                
                GameProperties.MenuTmpIndex = PCButtons.MouseOver("Loads");

                // A row click selects it only if a save exists at that index. With 3 saves,
                // clicking row 5 leaves the selection unchanged.
                if (PCButtons.isClicked("Loads") && GameProperties.MenuTmpIndex < GameProperties.SaveFileList.Count())
                    Load_ActiveIndex = GameProperties.MenuTmpIndex;
                
                if (PCButtons.isClicked("Loads") && GameProperties.MenuTmpIndex >= 10)
                {
                    // Storing ShowLoads here is what makes FadeToGame load the selected save, and
                    // what AreYouSure returns to afterwards.
                    prevMenuState = MenuState;

                    if (GameProperties.MenuTmpIndex == 10)
                    {
                        // Index 10 starts a load. It resets game state and sets up the fade, while
                        // the actual LoadCallcenter call waits until FadeToGame reaches full
                        // black.
                        if (Load_ActiveIndex > -1)
                        {
                            GameProperties.ResetGameProperties();
                            Game1.MyCallcenter.Initialize();

                            isLoading = true;                           
                            MenuState = MenuStates.FadeToGame;
                            GameProperties.QuitSave = false;

                            Game1.camera.Position = new Vector2(2050, 0);
                            GameProperties.Hud_Sub_Offset = 100;


                          
                        }
                    }
                    else if (GameProperties.MenuTmpIndex == 11)
                    {
                        // Index 11 asks for confirmation before deleting, and only when a row is
                        // selected.
                        if (Load_ActiveIndex > -1)
                        {
                            MenuState = MenuStates.AreYouSure;
                        }
                    }
                    else if (GameProperties.MenuTmpIndex == 12)
                    {
                        MenuState = MenuStates.MainMenu;
                    }

                
                    // This runs for any of the three buttons, even when Load or Delete did nothing
                    // because no row was selected. In that case the buttons are simply rebuilt on
                    // the next frame.
                    GameProperties.prevMouse = Mouse.GetState();
                    PCButtons.ClearButtons("Loads");
                }
            }

            if (MenuState == MenuStates.AreYouSure)
            {
                // The Yes/No pair returns 0 for Yes (delete) and 1 for No.
                if (!PCButtons.CategoryExist("Delete"))
                {
                    PCButtons.AddYesNoButtons("Delete");
                }
                
                GameProperties.MenuTmpIndex = PCButtons.MouseOver("Delete");

                if (PCButtons.isClicked("Delete"))
                {
                    if (GameProperties.MenuTmpIndex == 0)
                    {
                        // Each save has two files: the info file, and a data file whose name ends
                        // in "_data.xml" in place of "_Info.dat". The list is reloaded afterwards so
                        // the rows show the files that remain.
                        try
                        {
                            // Both files are resolved under the application-data folder. Any
                            // exception is swallowed, so if the first delete throws, the second
                            // delete and the list reload do not run and the menu carries on.
                            File.Delete(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "SOCCC", "SaveGames", GameProperties.SaveFileList[Load_ActiveIndex]));
                            File.Delete(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "SOCCC", "SaveGames", GameProperties.SaveFileList[Load_ActiveIndex].Replace("_Info.dat", "_data.xml")));

                            GameProperties.LoadSavesList();
                        }
                        catch { }
                    }
                    else if (GameProperties.MenuTmpIndex == 1)
                    {
                        MenuState = MenuStates.ShowLoads;
                    }

                    PCButtons.ClearButtons("Delete");
                    // Whatever the answer, the selection returns to row 0 and the menu goes back
                    // to prevMenuState, which is ShowLoads when the dialog was opened from the
                    // Loads screen. If no saves remain, ShowLoads turns the 0 into -1 on its next
                    // pass.
                    Load_ActiveIndex = 0;
                    MenuState = prevMenuState;

                    GameProperties.prevMouse = Mouse.GetState();
                }
            }

            if (MenuState == MenuStates.Credits)
            {
                // From 0.25, thirty steps of 0.025 bring Alpha to 1, and the same steps bring it
                // back.
                if (Alpha < 1)
                    Alpha += 0.025f;
            }
            else
            {
                if (Alpha > 0.25f)
                    Alpha -= 0.025f;
            }

            // Back is ignored on the main menu and on PressStart. From the delete confirmation it
            // returns to the saves list. From any other state it returns to the main menu and
            // records the state that was left.
            if (MenuState != MenuStates.PressStart && Generals.KeyPressed(Keys.Back, Buttons.Back) && MenuState != MenuStates.MainMenu)
            {
                if (MenuState == MenuStates.AreYouSure)
                {
                    prevMenuState = MenuStates.MainMenu;
                    MenuState = Menu.MenuStates.ShowLoads;
                }
                else
                {
                    prevMenuState = MenuState;
                    MenuState = MenuStates.MainMenu;
                }
            }

            // Each target is the top-left of that screen's world region. For example, the saves
            // list sits one screen above the main menu at (0, -720), and the confirmation sits up
            // and to the right at (1280, -720). States not listed keep the previous target.
            if (MenuState == MenuStates.PressStart)
                camera.TrackingPosition = new Vector2(-1280, 0);
            else if (MenuState == MenuStates.MainMenu)
                camera.TrackingPosition = new Vector2(1, 0);
            else if (MenuState == MenuStates.SelectDifficulty)
                camera.TrackingPosition = new Vector2(1280, 0);
            else if (MenuState == MenuStates.ShowLoads)
                camera.TrackingPosition = new Vector2(0, -720);
            else if (MenuState == MenuStates.HowToPlay)
                camera.TrackingPosition = new Vector2(-1280, 0);
            else if (MenuState == MenuStates.Credits)
                camera.TrackingPosition = new Vector2(-1280, 0);
            else if (MenuState == MenuStates.FadeToMenu)
                camera.TrackingPosition = new Vector2(1, 0);
            else if (MenuState == MenuStates.DeleteFiles)
                camera.TrackingPosition = new Vector2(1280, 0);
            else if (MenuState == MenuStates.AreYouSure)
                camera.TrackingPosition = new Vector2(1280, -720);

            if (MenuState == MenuStates.SelectDifficulty)
            {
                // SaveInfoList is capped at eight entries here, which is the number of save rows.
                // At eight or more, the difficulty screen offers only Saved Games (index 0) or
                // Back instead of starting a game.
                if (GameProperties.SaveInfoList.Count >= 8)
                {
                    if (!PCButtons.CategoryExist("TooMany"))
                    {
                        PCButtons.AddYesNoButtons("TooMany");
                    }

                    GameProperties.MenuTmpIndex = PCButtons.MouseOver("TooMany");

                    if (PCButtons.isClicked("TooMany"))
                    {
                        if (GameProperties.MenuTmpIndex == 0)
                        {
                            MenuState = MenuStates.ShowLoads;
                        }
                        else
                        {
                            MenuState = MenuStates.MainMenu;
                        }

                        PCButtons.ClearButtons("TooMany");
                        GameProperties.prevMouse = Mouse.GetState();
                        // Leaving prevMenuState as SelectDifficulty keeps Draw rendering this
                        // screen while the camera pans away.
                        prevMenuState = MenuStates.SelectDifficulty;
                    }

                }
                else
                {
                    if (!PCButtons.CategoryExist("SelectDifficulty"))
                    {
                        PCButtons.AddCloseButton("SelectDifficulty");
                    }

                    GameProperties.MenuTmpIndex = PCButtons.MouseOver("SelectDifficulty");

                    if (PCButtons.isClicked("SelectDifficulty"))
                    {
                        MenuState = MenuStates.MainMenu;
                        PCButtons.ClearButtons("SelectDifficulty");
                        GameProperties.prevMouse = Mouse.GetState();
                        prevMenuState = MenuStates.SelectDifficulty;
                    }

                    // The hover test uses screen-space rectangles. The left card spans x 222–567
                    // and the right card spans x 729–1074, both from y 341 to 549. Outside them
                    // the value stays -1, and clicks do nothing.
                    ActiveIndex_Difficulty = -1;

                    if (new Rectangle(222, 341, 346, 209).Intersects(GameProperties.PCMouseRect))
                        ActiveIndex_Difficulty = 0;

                    if (new Rectangle(729, 341, 346, 209).Intersects(GameProperties.PCMouseRect))
                        ActiveIndex_Difficulty = 1;

                    // A new game starts on the press edge: the button is down now and was up in
                    // prevMouse.
                    if (Mouse.GetState().LeftButton == ButtonState.Pressed && GameProperties.prevMouse.LeftButton == ButtonState.Released)
                    {
                        if (ActiveIndex_Difficulty > -1)
                        {
                            // State left over from an earlier session is cleared before a fresh
                            // MyCallcenters instance replaces it.
                            Game1.MyCallcenter.MyUnlockables.Clear();
                            Game1.MyCallcenter.MyBrokenWorkstations.Clear();
                            Game1.MyCallcenter.MyObjectives.Clear();
                            ShopMenu.Reset();

                            GameProperties.ResetGameProperties();

                            if (ActiveIndex_Difficulty == 0)
                            {
                                isLoading = false;
                                GameProperties.QuitSave = false;

                                Game1.MyCallcenter = new MyCallcenters();
                                Game1.MyCallcenter.MyDifficulty = Generals.Difficulties.Normal;
                                // Normal starts with 20000 cash. The Hard branch below starts with
                                // 10000, and both use the same fixed starting date and time.
                                Game1.MyCallcenter.Game_Cash = 20000;
                                Game1.MyCallcenter.Game_CompanyName = "";
                                Game1.MyCallcenter.Game_Time = new DateTime(2012, 6, 27, 8, 0, 0);
                                Game1.MyCallcenter.Initialize();

                                GameProperties.PlayState = Generals.PlayStates.Tutorial;

                                for (int i = 0; i < 5; i++)
                                {
                                    // Appends five characters, each picked by a random index from
                                    // 0 to 35 into the 36-character alphabet. That gives 36^5 =
                                    // 60,466,176 possible IDs.
                                    Game1.MyCallcenter.CallcenterID += "abcdefghijklmnopqrstuvwxyz0123456789".Substring(Generals.rnd.Next(0, 36), 1);
                                }

                                Objectives.LoadObjectives();

                                Game1.camera.Position = new Vector2(2050, 0);
                                GameProperties.Hud_Sub_Offset = 100;


                            }
                            else
                            {
                                GameProperties.QuitSave = false;

                                isLoading = false;

                                Game1.MyCallcenter = new MyCallcenters();
                                Game1.MyCallcenter.MyDifficulty = Generals.Difficulties.Hard;
                                Game1.MyCallcenter.Game_Cash = 10000;
                                Game1.MyCallcenter.Game_CompanyName = "";
                                Game1.MyCallcenter.Game_Time = new DateTime(2012, 6, 27, 8, 0, 0);

                                Game1.MyCallcenter.Initialize();

                                for (int i = 0; i < 5; i++)
                                {
                                    Game1.MyCallcenter.CallcenterID += "abcdefghijklmnopqrstuvwxyz0123456789".Substring(Generals.rnd.Next(0, 36), 1);
                                }

                                GameProperties.PlayState = Generals.PlayStates.Tutorial;

                                isLoading = false;

                                Objectives.LoadObjectives();

                                Game1.camera.Position = new Vector2(2100, 0);
                                GameProperties.Hud_Sub_Offset = 100;
                            }

                            // Tutorial is set above, but prevMenuState is still MainMenu from the
                            // main-menu click. FadeToGame therefore takes its new-game branch when
                            // the fade completes and sets the company-name prompt.
                            MenuState = MenuStates.FadeToGame;



                        }
                    }
                }
            }



            // Stored for edge detection in the next frame. The Logo and PressStart returns skip
            // this.
            GameProperties.prevKeyb = Keyboard.GetState();
            GameProperties.prevGamep = GamePad.GetState(GameProperties.playerIndex);
        }

        /// <summary>
        /// Renders the current frame. The logo screen is drawn alone in screen space. Every other
        /// state draws the whole menu world through the camera matrix, then the cursor and the
        /// intro overlay in screen space.
        /// </summary>
        public static void Draw(SpriteBatch spriteBatch)
        {
            if (MenuState == MenuStates.Logo)
            {
                spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null);
                spriteBatch.Draw(Assets.Logo_Beldaria_Games, new Vector2(640 - (Assets.Logo_Beldaria_Games.Width / 2), 360 - (Assets.Logo_Beldaria_Games.Height / 2)), Color.White);
                spriteBatch.Draw(Assets.Black, new Rectangle(0, 0, 1280, 720), Color.White * IntroAlpha);
                spriteBatch.End();

                // Signals Update that the logo has been shown, allowing its fade to begin.
                HasDrawn_Load_Assets = true;

                return;
            }
            else
            {
                spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, camera.CameraMatrix);

                // The sky spans from -2560 to 2560 horizontally and from -1440 to 1440 vertically,
                // covering every menu region. The second layer's opacity is Alpha - 0.1: 0.15 at
                // rest and 0.9 on the credits screen.
                spriteBatch.Draw(Assets.Background_Sky[0], new Rectangle(-2560, -1440, 5120, 2880), Color.White);
                spriteBatch.Draw(Assets.Background_Sky[1], new Rectangle(-2560, -1440, 5120, 2880), Color.White * (Alpha - 0.1f));

                for (int i = 0; i < GameProperties.CloudPosition.Count(); i++)
                {
                    spriteBatch.Draw(Assets.Background_Clouds[GameProperties.CloudIndex[i]], new Vector2(GameProperties.CloudPosition[i].X, GameProperties.CloudPosition[i].Y), Color.White);
                }

                // Adding half the camera's X to a world-space position makes this layer move half
                // as far on screen as the camera does. A pan of 1280 shifts it by only 640. The
                // four tiles are chained by their widths.
                spriteBatch.Draw(Assets.Background_Buildings_Rear[0], new Vector2(-1280 + (camera.Position.X / 2), camera.Position.Y / 1.5f), Color.White);
                spriteBatch.Draw(Assets.Background_Buildings_Rear[1], new Vector2(-1280 + (camera.Position.X / 2) + Assets.Background_Buildings_Rear[0].Width, camera.Position.Y / 1.5f), Color.White);
                spriteBatch.Draw(Assets.Background_Buildings_Rear[2], new Vector2(-1280 + (camera.Position.X / 2) + Assets.Background_Buildings_Rear[0].Width + Assets.Background_Buildings_Rear[1].Width, camera.Position.Y / 1.5f), Color.White);
                spriteBatch.Draw(Assets.Background_Buildings_Rear[3], new Vector2(-1280 + (camera.Position.X / 2) + Assets.Background_Buildings_Rear[0].Width + Assets.Background_Buildings_Rear[1].Width + Assets.Background_Buildings_Rear[2].Width, camera.Position.Y / 1.5f), Color.White);

                // Adding a quarter of the camera's X makes the front buildings move three quarters
                // as far as the camera. The -1 overlaps each tile with the previous one by one
                // pixel.
                spriteBatch.Draw(Assets.Background_Buildings_Front[0], new Vector2(-1280 + (camera.Position.X / 4), -100 + (camera.Position.Y / 2.5f)), Color.White);
                spriteBatch.Draw(Assets.Background_Buildings_Front[1], new Vector2(-1280 + (camera.Position.X / 4) + Assets.Background_Buildings_Front[0].Width - 1, -100 + (camera.Position.Y / 2.5f)), Color.White);
                spriteBatch.Draw(Assets.Background_Buildings_Front[2], new Vector2(-1280 + (camera.Position.X / 4) + Assets.Background_Buildings_Front[0].Width + Assets.Background_Buildings_Front[1].Width - 1, -100 + (camera.Position.Y / 2.5f)), Color.White);
                spriteBatch.Draw(Assets.Background_Buildings_Front[3], new Vector2(-1280 + (camera.Position.X / 4) + Assets.Background_Buildings_Front[0].Width + Assets.Background_Buildings_Front[1].Width + Assets.Background_Buildings_Front[2].Width - 1, -100 + (camera.Position.Y / 2.5f)), Color.White);
                // The second front set uses the same positions but is blended by Alpha, so it
                // becomes fully visible on the credits screen.
                spriteBatch.Draw(Assets.Background_Buildings_Front[4], new Vector2(-1280 + (camera.Position.X / 4), -100 + (camera.Position.Y / 2.5f)), Color.White * Alpha);
                spriteBatch.Draw(Assets.Background_Buildings_Front[5], new Vector2(-1280 + (camera.Position.X / 4) + Assets.Background_Buildings_Front[4].Width - 1, -100 + (camera.Position.Y / 2.5f)), Color.White * Alpha);
                spriteBatch.Draw(Assets.Background_Buildings_Front[6], new Vector2(-1280 + (camera.Position.X / 4) + Assets.Background_Buildings_Front[4].Width + Assets.Background_Buildings_Front[5].Width - 1, -100 + (camera.Position.Y / 2.5f)), Color.White * Alpha);
                spriteBatch.Draw(Assets.Background_Buildings_Front[7], new Vector2(-1280 + (camera.Position.X / 4) + Assets.Background_Buildings_Front[4].Width + Assets.Background_Buildings_Front[5].Width + Assets.Background_Buildings_Front[6].Width - 1, -100 + (camera.Position.Y / 2.5f)), Color.White * Alpha);

                spriteBatch.Draw(Assets.Background_Misc[0], new Vector2(-1280, 430 + (camera.Position.Y / 2.5f)), Color.White);
                // Shifting these tiles left by 2 pixels overlaps each with the tile before it.
                spriteBatch.Draw(Assets.Background_Misc[1], new Vector2(-1282 + (Assets.Background_Misc[0].Width), 430 + (camera.Position.Y / 2.5f)), Color.White);
                spriteBatch.Draw(Assets.Background_Misc[2], new Vector2(-1282 + (Assets.Background_Misc[0].Width) + Assets.Background_Misc[1].Width, 430 + (camera.Position.Y / 2.5f)), Color.White);

                GameProperties.DrawWalkers(spriteBatch);



                // Drawn in world coordinates, so this text sits at the bottom-left of the main
                // screen and scrolls away with it.
                Generals.DrawStringOutlined(spriteBatch, new Vector2(20, 690), "Press F7 to toggle Fullscreen", Assets.Font_12, false);

                // The confirmation dialog's buttons are always drawn in the up-right region and
                // are seen only when the camera is there.
                PCButtons.DrawNoYesButtons(spriteBatch, new Point(1280, -720), 0, "Back", "I'm sure!");

                // Drawn while on the difficulty screen and also while leaving it, so it stays
                // visible during the pan.
                if (MenuState == MenuStates.SelectDifficulty || prevMenuState == MenuStates.SelectDifficulty || MenuState == MenuStates.FadeToGame)
                {
                    if (GameProperties.SaveInfoList.Count >= 8)
                    {
                        spriteBatch.DrawString(Assets.Font_16, "There are too many saved games, free up some space first.", new Vector2(1920 - (Assets.Font_16.MeasureString("There are too many saved games, free up some space first.").X / 2), 330), Color.White);

                        PCButtons.DrawNoYesButtons(spriteBatch, new Point(1280, 0), 0, "Back", "Saved Games");                        
                    }
                    else
                    {
                        if (GameProperties.MenuTmpIndex == 10)
                        {
                            spriteBatch.Draw(Assets.ShopMenu_Textures[3], new Rectangle(1820, 650, 200, 50), Color.White);
                            // The screen region starts at x 1280, so 645 + 1280 centres the
                            // caption on the same offset the main menu uses for its text.
                            spriteBatch.DrawString(Assets.Font_13, "Back", new Vector2(645 - (Assets.Font_13.MeasureString("Back").X / 2) + 1280, 660), Color.Black);
                        }
                        else
                        {
                            spriteBatch.Draw(Assets.ShopMenu_Textures[2], new Rectangle(1820, 650, 200, 50), Color.White);
                            spriteBatch.DrawString(Assets.Font_13, "Back", new Vector2(645 - (Assets.Font_13.MeasureString("Back").X / 2) + 1280, 660), Color.Yellow);
                        }


                        if (ActiveIndex_Difficulty == 0)
                        {
                            // The arrow x positions are the screen positions above each card plus
                            // 1280 for this region. The arrow is drawn before the panel, so the
                            // panel is layered over it.
                            spriteBatch.Draw(Assets.Arrow, new Vector2(1660, 270), Assets.Arrow_Pos["000"], Color.White);
                        }
                        else if (ActiveIndex_Difficulty == 1)
                        {
                            spriteBatch.Draw(Assets.Arrow, new Vector2(2160, 270), Assets.Arrow_Pos["000"], Color.White);
                        }

                        spriteBatch.Draw(Assets.Menu_SelectDifficulty, new Vector2(1920 - (Assets.Menu_SelectDifficulty.Width / 2), 360 - (Assets.Menu_SelectDifficulty.Height / 2)), Color.White);
                        
                    }


                }

                spriteBatch.Draw(Assets.Menu_Logo, new Vector2(640 - (Assets.Menu_Logo.Width / 2), 0), Color.White);

                spriteBatch.Draw(Assets.MainMenu_Background, new Vector2(640 - (Assets.MainMenu_Background.Width / 2), 420), Color.White);

                for (int i = 0; i < 3; i++)
                {
                    // Highlighted entries get the alternate texture and black text, and the others
                    // yellow. The text y of 467 + 50·i sits 7 pixels below each button's top.
                    if (GameProperties.MenuTmpIndex == i)
                    {
                        spriteBatch.Draw(Assets.MainMenu_Buttons[1], new Vector2(640 - (Assets.MainMenu_Buttons[1].Width / 2), 460 + (i * 50)), Color.White);
                        spriteBatch.DrawString(Assets.Font_16, Menu_Main_Items[i], new Vector2(645 - (Assets.Font_16.MeasureString(Menu_Main_Items[i]).X / 2), 467 + (i * 50)), Color.Black);
                    }
                    else
                    {
                        spriteBatch.Draw(Assets.MainMenu_Buttons[0], new Vector2(640 - (Assets.MainMenu_Buttons[0].Width / 2), 460 + (i * 50)), Color.White);
                        spriteBatch.DrawString(Assets.Font_16, Menu_Main_Items[i], new Vector2(645 - (Assets.Font_16.MeasureString(Menu_Main_Items[i]).X / 2), 467 + (i * 50)), Color.Yellow);
                    }
                }

                spriteBatch.Draw(Assets.Menu_LoadTextures[0], new Vector2(640 - (Assets.Menu_LoadTextures[0].Width / 2), -505), Color.White);

                // Loads buttons use base index 10, the same as in Update.
                PCButtons.Draw3Buttons(spriteBatch, new Point(0, -720), 10, "Delete", "Load", "Back");

                // Rows are drawn at y -440 + 38·i, which is the screen y 280 + 38·i used by the
                // row buttons, moved up by the 720-pixel region offset. Rows with no save show the
                // empty text.
                for (int i = 0; i < 8; i++)
                {
                    string compName = "Empty save slot...";
                    string day = string.Empty;
                    string diff = string.Empty;

                    if (GameProperties.SaveInfoList.Count > i)
                    {
                        compName = GameProperties.SaveInfoList[i].CompanyName;
                        day = "Day " + GameProperties.SaveInfoList[i].Day.ToString();
                        diff = GameProperties.SaveInfoList[i].Difficulty.ToString();

                        // A stored difficulty of 0 reads as Normal and any other value as Hard.
                        if (diff == "0") diff = "Normal"; else diff = "Hard";
                    }

                    // A row is highlighted when hovered or when it is the selected save.
                    if (GameProperties.MenuTmpIndex == i || i == Load_ActiveIndex)
                    {
                        spriteBatch.Draw(Assets.Menu_LoadTextures[2], new Vector2(640 - (Assets.Menu_LoadTextures[1].Width / 2), -440 + (i * 38)), Color.White);

                        spriteBatch.DrawString(Assets.ShopMenu_Categories_Font, compName, new Vector2(265, -438 + (i * 38)), Color.Black);
                        spriteBatch.DrawString(Assets.ShopMenu_Categories_Font, day, new Vector2(695, -438 + (i * 38)), Color.Black);
                        spriteBatch.DrawString(Assets.ShopMenu_Categories_Font, diff, new Vector2(875, -438 + (i * 38)), Color.Black);
                    }
                    else
                    {
                        spriteBatch.Draw(Assets.Menu_LoadTextures[1], new Vector2(640 - (Assets.Menu_LoadTextures[1].Width / 2), -440 + (i * 38)), Color.White);

                        spriteBatch.DrawString(Assets.ShopMenu_Categories_Font, compName, new Vector2(265, -438 + (i * 38)), Color.Yellow);
                        spriteBatch.DrawString(Assets.ShopMenu_Categories_Font, day, new Vector2(695, -438 + (i * 38)), Color.Yellow);
                        spriteBatch.DrawString(Assets.ShopMenu_Categories_Font, diff, new Vector2(875, -438 + (i * 38)), Color.Yellow);
                    }
                }

                spriteBatch.Draw(Assets.Menu_Load_Saved_Game, new Vector2(640 - (Assets.Menu_Load_Saved_Game.Width / 2), -620), Color.White);

                if (GameProperties.SaveFileList_Loaded == false)
                {
                    spriteBatch.DrawString(Assets.ShopMenu_Categories_Font, "There are no saved games", new Vector2(265, -450), Color.White);
                }

                if (MenuState == MenuStates.HowToPlay || prevMenuState == MenuStates.HowToPlay)
                {
                    // -640 is the centre of the left-hand region.
                    spriteBatch.DrawString(Assets.ShopMenu_Categories_Font, "How to play", new Vector2(-640 - (Assets.ShopMenu_Categories_Font.MeasureString("How to play").X / 2), 150), Color.White);
                }

                if (MenuState == MenuStates.Credits || prevMenuState == MenuStates.Credits)
                {
                    spriteBatch.Draw(Assets.Menu_Credits, new Vector2(-640 - (Assets.Menu_Credits.Width / 2), 0), Color.White);
                }

                

                // The confirmation panel is centred at (1920, -360), the middle of the up-right
                // region.
                spriteBatch.Draw(Assets.Menu_Areyousure, new Vector2(1920 - (Assets.Menu_Areyousure.Width / 2), -360 - (Assets.Menu_Areyousure.Height / 2)), Color.White);

                if (MenuState == MenuStates.DeleteFiles || prevMenuState == MenuStates.DeleteFiles)
                {
                    spriteBatch.Draw(Assets.Menu_Too_Many_Files, new Vector2(1920 - (Assets.Menu_Too_Many_Files.Width / 2), 100), Color.White);
                }

                spriteBatch.Draw(Assets.Menu_Twitter, new Vector2(1280 - (Assets.Menu_Twitter.Width), 650), Color.White);

                if (MenuState == MenuStates.FadeToGame || MenuState == MenuStates.FadeToMenu)
                {
                    // The fade rectangle is placed at the camera's current position, so it covers
                    // the view wherever the camera is.
                    spriteBatch.Draw(Assets.Black, new Rectangle((int)camera.Position.X, (int)camera.Position.Y, 1280, 720), Color.White * GameProperties.FadeAlpha);
                    if (MenuState == MenuStates.FadeToGame && isLoading == true)
                    {
                        // Fixed at (640, -360), the centre of the saves region, which the camera
                        // targets when a load begins.
                        spriteBatch.Draw(Assets.Loading, new Vector2(640 - (Assets.Loading.Width / 2), -360 - (Assets.Loading.Height / 2)), Color.White * GameProperties.FadeAlpha);
                    }
                    if (MenuState == MenuStates.FadeToMenu && GameProperties.QuitSave == true)
                    {
                        // Offset by the camera position, so it is centred in the view rather than
                        // at a fixed spot.
                        spriteBatch.Draw(Assets.Saving, new Vector2(640 - (Assets.Saving.Width / 2), 360 - (Assets.Saving.Height / 2)) + camera.Position, Color.White * GameProperties.FadeAlpha);
                    }
                    
                }

                spriteBatch.End();

                spriteBatch.Begin();
                // A separate batch without the camera matrix, so the cursor block follows the
                // mouse in screen pixels.
                spriteBatch.Draw(Assets.WhiteBlock, new Rectangle(Mouse.GetState().X, Mouse.GetState().Y, 35, 35), null, Color.White);
                spriteBatch.End();

                spriteBatch.Begin();
                // Drawn last in screen space, so the intro overlay covers everything, including
                // the cursor, until IntroAlpha fades to 0.
                spriteBatch.Draw(Assets.Black, new Rectangle(0, 0, 1280, 720), Color.White * IntroAlpha);
                spriteBatch.End();
            }
        }
    }
}

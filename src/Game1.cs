#define Steam
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Steam;

namespace Smooth_Operators
{
    public partial class Game1 : Game
    {
        #region Fields
        public static MyCallcenters MyCallcenter = new MyCallcenters();
        public static Camera2D camera = new Camera2D(new Vector2(1280, 720));

        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;
        InputHelper input = new InputHelper();

        Profiler updateProfiler = new Profiler("Update");
        Profiler drawProfiler = new Profiler("Draw");
        Profiler drawInnanCC = new Profiler("Draw before CC");
        Profiler ccDrawProfiler = new Profiler("Draw CC");
        Profiler drawEfterCC = new Profiler("Draw after CC");
        #endregion

        #region Start
        public Game1()
        {
            graphics = new GraphicsDeviceManager(this);
            graphics.PreferredBackBufferWidth = 1280;
            graphics.PreferredBackBufferHeight = 720;
            Generals.LoadSettings();
            graphics.IsFullScreen = GameProperties.isFullscreen;
            Content.RootDirectory = "Content";
            Components.Add(new ProfilerComponent(this));
        }

        /// <summary>
        /// One-time setup: the tables, objectives and street walkers, the clouds, Steam, and the
        /// SOCCC folders that the settings, saves and error logs are written into.
        /// </summary>
        protected override void Initialize()
        {
            string tmp_AppData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData, Environment.SpecialFolderOption.Create);
            Directory.CreateDirectory(Path.Combine(tmp_AppData, "SOCCC", "SaveGames"));
            Directory.CreateDirectory(Path.Combine(tmp_AppData, "SOCCC", "ErrorLogs"));

            Generals.LoadGenerals();
            Objectives.Initialize();
            GameProperties.LoadWalkers();

            for (int i = 0; i < GameProperties.CloudPosition.Count(); i++)
            {
                GameProperties.CloudPosition[i] = new Vector2(Generals.rnd.Next(0, 5000), Generals.rnd.Next(-600, 200));
                GameProperties.CloudVelocity[i] = 0.1f + (float)Generals.rnd.NextDouble() * 0.4f;
                GameProperties.CloudIndex[i] = Generals.rnd.Next(0, 4);
                GameProperties.CloudEffect[i] = Generals.rnd.Next(0, 2) == 0 ? SpriteEffects.None : SpriteEffects.FlipHorizontally;
            }
#if Steam
            SteamManager.Initialise();
#endif
            base.Initialize();
        }

        protected override void LoadContent()
        {
            spriteBatch = new SpriteBatch(GraphicsDevice);
            Assets.PreLoad(Content);
        }

        protected override void OnExiting(object sender, ExitingEventArgs args)
        {
#if Steam
            SteamManager.Shutdown();
#endif
            base.OnExiting(sender, args);
        }
        #endregion

        protected override void Update(GameTime gameTime)
        {
            #region UPDATE GAME
#if Steam
            SteamManager.Update();
#endif
            try
            {         
                GameProperties.PCMouseRect = new Rectangle(Mouse.GetState().X, Mouse.GetState().Y, 2, 2);
                GameProperties.isActive = IsActive;
                


                #region ~_Fullscreen
                if (Generals.KeyPressed(Keys.F7))
                {
                    graphics.ToggleFullScreen();
                    GameProperties.isFullscreen = graphics.IsFullScreen;
                    Generals.SaveSettings();
                    Assets.FillClientNameRenderTarget(spriteBatch, GraphicsDevice);
                }

                if (GameProperties.ShouldExitGame)
                {
                    Exit();
                }
                #endregion


                using (ProfileMarker marker = new ProfileMarker(updateProfiler))
                {


                    #region ~_In Menu
                    if (Menu.MenuState == Menu.MenuStates.Logo)
                    {

                        try
                        {
                            #region ~_Loads assets
                            if (Menu.HasDrawn_Load_Assets == true && Menu.AssetsHasLoaded == false)
                            {
                                Assets.LoadAssets(Content);
                                Assets.FillClientNameRenderTarget(spriteBatch, GraphicsDevice);
                            }
                            Menu.Update(gameTime);
                            #endregion
                        }
                        catch (Exception Ex)
                        {
                            try //to log the error
                            {
                                using (StreamWriter EWrite = new StreamWriter(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "SOCCC", "ErrorLogs", "_LoadAssets.txt")))
                                {
                                    EWrite.WriteLine(Ex.ToString());
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }


                        return;
                    }
                    #endregion


                    #region ~_MUSIC
                    if (MediaPlayer.GameHasControl)
                    {
                        if (Assets.Music_Instance[GameProperties.Music_Index].IsDisposed == false && Assets.Music_Instance[GameProperties.Music_Index].State != SoundState.Playing)
                        {
                            if (GameProperties.GameState == Generals.GameStates.Playing)
                            {
                                GameProperties.Music_Index++;
                            }
                            else
                            {
                                GameProperties.Music_Index = 0;
                            }

                            if (GameProperties.Music_Index == Assets.Music_Instance.Count())
                            {
                                GameProperties.Music_Index = 0;
                            }

                            Assets.Music_Instance[GameProperties.Music_Index].Play();
                        }
                    }
                    else
                    {
                        Assets.Music_Instance[GameProperties.Music_Index].Stop();
                    }

                    Assets.Music_Instance[GameProperties.Music_Index].Volume = GameProperties.MasterVolume_Music;
                    #endregion


                    #region ~_GET LAST SAVE GAMES
                    if (GameProperties.SaveFileList_Loaded == false)
                    {
                        GameProperties.LoadSavesList();
                    }
                    #endregion


                    #region ~_Clouds
                    for (int i = 0; i < GameProperties.CloudPosition.Count(); i++)
                    {
                        GameProperties.CloudPosition[i].X -= GameProperties.CloudVelocity[i] * GameProperties.Game_Speed;
                        if (GameProperties.CloudPosition[i].X + Assets.Background_Clouds[GameProperties.CloudIndex[i]].Width < 0)
                        {
                            GameProperties.CloudPosition[i].X = 5000;
                        }
                    }
                    #endregion


                    #region ~_Quests - Tips

                    if (GameProperties.GameState == Generals.GameStates.Playing)
                    {
                        #region ~_ADD PC-BUTTONS - OPEN MENU
                        if (GameProperties.PlayState == Generals.PlayStates.Playing)
                        {
                            if (PCButtons.CategoryExist("MainControl") == false)
                            {
                                PCButtons.AddButton(0, new Rectangle(400, 650, 200, 50), "MainControl");
                                PCButtons.AddButton(1, new Rectangle(600, 650, 200, 50), "MainControl");
                                PCButtons.AddButton(90, new Rectangle(1050, 150, 300, 57), "MainControl");
                                PCButtons.AddButton(91, new Rectangle(1050, 95, 300, 57), "MainControl");
                            }

                            GameProperties.MenuTmpIndex = PCButtons.MouseOver("MainControl");
                        }
                        else
                        {
                            PCButtons.ClearButtons("MainControl");
                        }
                        #endregion


                        #region ~_DAILY TIPS
                        if (MyCallcenter.Game_Time.TimeOfDay.Hours == 8 && GameProperties.PlayState == Generals.PlayStates.Playing)
                        {
                            DailyTips.Update();
                        }
                        #endregion


                        #region ~_SKIP NIGHT
                        if (MyCallcenter.Game_Time.TimeOfDay.Hours >= 0 && MyCallcenter.Game_Time.TimeOfDay.Hours < 6 && MyCallcenter.Game_Time.TimeOfDay.Minutes >= 2 && GameProperties.PlayState == Generals.PlayStates.Playing)
                        {
                            int Count_Working = 0;

                            GameProperties.SkippaTill = new TimeSpan(7, 50, 0);
                            #region ~_REMOVE
                            for (int i = 0; i < MyCallcenter.MyWorkers.Count(); i++)
                            {
                                if (MyCallcenter.MyWorkers[i].WorkerState != Generals.WorkerStates.Sleeping)
                                {
                                    Count_Working++;
                                }

                                if (MyCallcenter.MyWorkers[i].Time_StartWork.TimeOfDay < GameProperties.SkippaTill)
                                {
                                    GameProperties.SkippaTill = MyCallcenter.MyWorkers[i].Time_StartWork.TimeOfDay;
                                }
                            }

                            #endregion

                            if (Count_Working == 0)
                            {
                                GameProperties.PlayState = Generals.PlayStates.SkipToDay;
                            }
                        }


                        if (GameProperties.PlayState == Generals.PlayStates.SkipToDay)
                        {
                            MyCallcenter.Game_Time = MyCallcenter.Game_Time.AddTicks(gameTime.ElapsedGameTime.Ticks * 100 * 50);
                            if (MyCallcenter.Game_Time.TimeOfDay > GameProperties.SkippaTill)
                            {
                                GameProperties.PlayState = Generals.PlayStates.Playing;
                            }
                        }
                        #endregion

                    //while in tutorial, set game speed to 0
                    if (GameProperties.PlayState == Generals.PlayStates.Tutorial)
                    {
                        GameProperties.Game_Speed = 0;
                    }

                    #endregion


                    #region SPEED CONTROL
                    if (GameProperties.isDraggingSpeedSlider == false)
                    {
                        GameProperties.SpeedPos = GameProperties.Game_Speed * 25 + 95;
                    }

                    GameProperties.SpeedRect = new Rectangle(GameProperties.SpeedPos - 10, 43, 30, 40);

                    if (Generals.MouseClicked())
                    {
                        if (GameProperties.PCMouseRect.Intersects(GameProperties.SpeedRect))
                        {
                            GameProperties.isDraggingSpeedSlider = true;
                        }
                    }

                    if (GameProperties.isDraggingSpeedSlider)
                    {
                        GameProperties.prevMouse = Mouse.GetState();
                    }

                    if (Mouse.GetState().LeftButton == ButtonState.Released)
                    {
                        GameProperties.isDraggingSpeedSlider = false;
                    }

                    if (GameProperties.isDraggingSpeedSlider)
                    {
                        float XPoS = Mouse.GetState().X;
                        if (XPoS >= 95 && XPoS <= 221)
                        {
                            GameProperties.SpeedPos = Mouse.GetState().X;
                            GameProperties.Game_Speed = (GameProperties.SpeedPos - 91) / 21;

                            if (GameProperties.Game_Speed > 5)
                            {
                                GameProperties.Game_Speed = 5;
                            }
                        }
                    }
                    #endregion


                    #region IN GAME MENU
                    try
                    {
                        if (GameProperties.PlayState == Generals.PlayStates.inGameMenu)
                        {
                            inGameMenu.Update();
                        }
                    }
                    catch (Exception)
                    {
                        GameProperties.ResetStuff();
                        Messages.AddMessage("Recover", "Smooth Operators has tried to recover from a potential error.\n\nPlease contact us by email\nsupport@studio.example\n\nError code: U1", 2, false, true, "Error", Generals.WorkerType.None);
                    }
                    #endregion


                    #region UPGRADE STUFF


                    if (GameProperties.PlayState == Generals.PlayStates.UpgradeBuilding ||
                        GameProperties.PlayState == Generals.PlayStates.UpgradeElevator ||
                        GameProperties.PlayState == Generals.PlayStates.UpgradeFlowtube ||
                        GameProperties.PlayState == Generals.PlayStates.UpgradeTeleport ||
                        GameProperties.PlayState == Generals.PlayStates.UpgradeWorker)
                    {
                        if (PCButtons.CategoryExist("Upgrade") == false)
                        {
                            PCButtons.AddYesNoButtons("Upgrade");
                        }
                        GameProperties.MenuTmpIndex = PCButtons.MouseOver("Upgrade");

                        if (Generals.KeyPressed(Keys.Escape))
                        {
                            if (GameProperties.PlayState == Generals.PlayStates.UpgradeWorker)
                            {
                                GameProperties.PlayState = Generals.PlayStates.ShowingProperties_Worker;
                            }
                            else
                            {
                                GameProperties.PlayState = Generals.PlayStates.Playing;
                            }
                        }

                        #region ~_PLAYSTATE -> UPGRADE PC BUTTONS
                        if (PCButtons.isClicked("Upgrade"))
                        {
                            if (GameProperties.MenuTmpIndex == 0) //Button NO
                            {

                                if (GameProperties.PlayState == Generals.PlayStates.UpgradeWorker)
                                {
                                    GameProperties.PlayState = Generals.PlayStates.ShowingProperties_Worker;
                                }
                                else
                                {
                                    GameProperties.PlayState = Generals.PlayStates.Playing;
                                }

                                GameProperties.prevKeyb = Keyboard.GetState();
                                GameProperties.prevGamep = GamePad.GetState(GameProperties.playerIndex);
                            }
                            else //Button YES
                            {


                                int CashToBeDeducted = 0;
                                #region ~_Buildings
                                if (GameProperties.PlayState == Generals.PlayStates.UpgradeElevator)
                                {
                                    try
                                    {
                                        CashToBeDeducted = Generals.UpgradeCost_Elevator[(int)MyCallcenter.MyElevators[GameProperties.Show_Index[0]].Upgrades];
                                        if (CashToBeDeducted > MyCallcenter.Game_Cash)
                                        {
                                            Messages.AddMessage("Not enough cash!", "Sorry, but you need more money to\nupgrade the elevator!", 2, false, true, "Shopping", Generals.WorkerType.None);
                                        }
                                        else
                                        {
                                            MyCallcenter.MyElevators[GameProperties.Show_Index[0]].Upgrades += 1;
                                            Assets.SFX_CashRegister.Play(0.7f * GameProperties.MasterVolume_Sound, 0.0f, 0.0f);

                                            MyCallcenter.MyElevators[GameProperties.Show_Index[0]].CartList.Add(new Transport_Elevator_Cart());
                                            MyCallcenter.MyElevators[GameProperties.Show_Index[0]].CartList[MyCallcenter.MyElevators[GameProperties.Show_Index[0]].CartList.Count - 1].Fix(MyCallcenter.MyElevators[GameProperties.Show_Index[0]].PositionBottom + new Vector2(0, -Generals.block_Height));

                                            for (int i = 0; i < MyCallcenter.MyElevators[GameProperties.Show_Index[0]].CartList.Count; i++)
                                            {
                                                MyCallcenter.MyElevators[GameProperties.Show_Index[0]].CartList[i].MaxPassengers = 3 + (int)MyCallcenter.MyElevators[GameProperties.Show_Index[0]].Upgrades;
                                                MyCallcenter.MyElevators[GameProperties.Show_Index[0]].CartList[i].Velocity += 0.75f;
                                            }
                                        }
                                    }
                                    catch (Exception)
                                    {
                                        GameProperties.ResetStuff();
                                        Messages.AddMessage("Recover", "Smooth Operators has tried to recover from a potential error.\n\nPlease contact us by email\nsupport@studio.example\n\nError code: U101", 2, false, true, "Error", Generals.WorkerType.None);
                                    }
                                }

                                if (GameProperties.PlayState == Generals.PlayStates.UpgradeFlowtube)
                                {
                                    try
                                    {
                                        CashToBeDeducted = Generals.UpgradeCost_FlowTube[(int)MyCallcenter.MyFlowTubes[GameProperties.Show_Index[0]].Upgrade];
                                        if (CashToBeDeducted > MyCallcenter.Game_Cash)
                                        {
                                            Messages.AddMessage("Not enough cash!", "Sorry, but you need more money to\nupgrade the FlowTube!", 2, false, true, "Shopping", Generals.WorkerType.None);
                                        }
                                        else
                                        {
                                            MyCallcenter.MyFlowTubes[GameProperties.Show_Index[0]].Upgrade += 1;
                                            Assets.SFX_CashRegister.Play(0.7f * GameProperties.MasterVolume_Sound, 0.0f, 0.0f);
                                        }
                                    }
                                    catch (Exception)
                                    {
                                        GameProperties.ResetStuff();
                                        Messages.AddMessage("Recover", "Smooth Operators has tried to recover from a potential error.\n\nPlease contact us by email\nsupport@studio.example\n\nError code: U102", 2, false, true, "Error", Generals.WorkerType.None);
                                    }
                                }

                                if (GameProperties.PlayState == Generals.PlayStates.UpgradeTeleport)
                                {
                                    try
                                    {
                                        CashToBeDeducted = Generals.UpgradeCost_Teleport[(int)MyCallcenter.MyTeleports[GameProperties.Show_Index[0]].Upgrade];
                                        if (CashToBeDeducted > MyCallcenter.Game_Cash)
                                        {
                                            Messages.AddMessage("Not enough cash!", "Sorry, but you need more money to\nupgrade the Teleport!", 2, false, true, "Shopping", Generals.WorkerType.None);
                                        }
                                        else
                                        {
                                            MyCallcenter.MyTeleports[GameProperties.Show_Index[0]].Upgrade += 1;
                                            Assets.SFX_CashRegister.Play(0.7f * GameProperties.MasterVolume_Sound, 0.0f, 0.0f);
                                        }
                                    }
                                    catch (Exception)
                                    {
                                        GameProperties.ResetStuff();
                                        Messages.AddMessage("Recover", "Smooth Operators has tried to recover from a potential error.\n\nPlease contact us by email\nsupport@studio.example\n\nError code: U103", 2, false, true, "Error", Generals.WorkerType.None);
                                    }
                                }

                                if (GameProperties.PlayState == Generals.PlayStates.UpgradeBuilding)
                                {
                                    try
                                    {
                                        CashToBeDeducted = Generals.UpgradeCost_Building[(int)MyCallcenter.MyBuildings[GameProperties.Show_Index[0]].BuildingUpgrade];
                                        if (CashToBeDeducted > MyCallcenter.Game_Cash)
                                        {
                                            Messages.AddMessage("Not enough cash!", "Sorry, but you need more money to\nupgrade the Building!", 2, false, true, "Shopping", Generals.WorkerType.None);
                                        }
                                        else
                                        {
                                            MyCallcenter.MyBuildings[GameProperties.Show_Index[0]].BuildingUpgrade += 1;
                                            MyCallcenter.MyBuildings[GameProperties.Show_Index[0]].str_BuildingIndex = Generals.StringNumbers[(int)MyCallcenter.MyBuildings[GameProperties.Show_Index[0]].BuildingType] + Generals.StringNumbers[(int)MyCallcenter.MyBuildings[GameProperties.Show_Index[0]].BuildingUpgrade];
                                            Assets.SFX_CashRegister.Play(0.7f * GameProperties.MasterVolume_Sound, 0.0f, 0.0f);

                                            #region ~_ADD EXTRA FOR EMPLOYEE
                                            for (int i = 0; i < MyCallcenter.MyWorkers.Count; i++)
                                            {
                                                if (MyCallcenter.MyWorkers[i].BuildingIndex == GameProperties.Show_Index[0])
                                                {
                                                    MyCallcenter.MyWorkers[i].SetMood(1, "Wohoo, better computer!", Generals.WorkerEmotions.Happy);
                                                    MyCallcenter.MyWorkers[i].Lifetime += 10;
                                                }
                                            }
                                            #endregion
                                        }
                                    }
                                    catch (Exception)
                                    {
                                        GameProperties.ResetStuff();
                                        Messages.AddMessage("Recover", "Smooth Operators has tried to recover from a potential error.\n\nPlease contact us by email\nsupport@studio.example\n\nError code: U104", 2, false, true, "Error", Generals.WorkerType.None);
                                    }
                                }
                                if (GameProperties.PlayState == Generals.PlayStates.UpgradeWorker)
                                {
                                    try
                                    {
                                        CashToBeDeducted = Generals.EducationPrice[GameProperties.Edu_ID, (int)MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].WorkerUpgrade + 1];

                                        if (CashToBeDeducted > MyCallcenter.Game_Cash)
                                        {
                                            Messages.AddMessage("Not enough cash!", "Sorry, but you need more money to\neducate the emplpyee!", 2, false, true, "Shopping", Generals.WorkerType.None);
                                        }
                                        else
                                        {
                                            MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Lifetime += 10;
                                            MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].WorkerUpgrade += 1;
                                            MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].SetMood(1, "Wow, education RULES!", Generals.WorkerEmotions.Happy);
                                            Assets.SFX_CashRegister.Play(0.7f * GameProperties.MasterVolume_Sound, 0.0f, 0.0f);
                                        }
                                    }
                                    catch (Exception)
                                    {
                                        GameProperties.ResetStuff();
                                        Messages.AddMessage("Recover", "Smooth Operators has tried to recover from a potential error.\n\nPlease contact us by email\nsupport@studio.example\n\nError code: U105", 2, false, true, "Error", Generals.WorkerType.None);
                                    }
                                    #endregion
                                }

                                #region ~_DEDUCT CASH IF POSSIBLE AND FINISH
                                try
                                {
                                    if (CashToBeDeducted <= MyCallcenter.Game_Cash)
                                    {
                                        MyCallcenter.Game_Cash -= CashToBeDeducted;
                                        Assets.SFX_CashRegister.Play(0.7f * GameProperties.MasterVolume_Sound, 0.0f, 0.0f);
                                    }
                                    else
                                    {
                                        Assets.SFX_Error.Play(0.7f * GameProperties.MasterVolume_Sound, 0.0f, 0.0f);
                                    }
                                }
                                catch (Exception)
                                {
                                    GameProperties.ResetStuff();
                                    Messages.AddMessage("Recover", "Smooth Operators has tried to recover from a potential error.\n\nPlease contact us by email\nsupport@studio.example\n\nError code: U106", 2, false, true, "Error", Generals.WorkerType.None);
                                }


                                GameProperties.prevKeyb = Keyboard.GetState();
                                GameProperties.prevGamep = GamePad.GetState(GameProperties.playerIndex);

                                if (GameProperties.PlayState == Generals.PlayStates.UpgradeWorker)
                                {
                                    GameProperties.PlayState = Generals.PlayStates.ShowingProperties_Worker;
                                }
                                else
                                {
                                    GameProperties.PlayState = Generals.PlayStates.Playing;
                                }
                                #endregion
                            }

                            GameProperties.prevMouse = Mouse.GetState();
                            PCButtons.ClearButtons("Upgrade");
                        }
                        #endregion

                    }
                    #endregion


                    #region DAY IS COMPLETE  
                    if (GameProperties.PlayState == Generals.PlayStates.Finished)
                    {
                        if (PCButtons.CategoryExist("Finished") == false)
                        {
                            PCButtons.AddCloseButton("Finished");
                        }
                        GameProperties.MenuTmpIndex = PCButtons.MouseOver("Finished");

                        if (PCButtons.isClicked("Finished") || Generals.KeyPressed(Keys.Escape))
                        {
                            GameProperties.PlayState = Generals.PlayStates.Playing;
                            GameProperties.prevMouse = Mouse.GetState();
                            PCButtons.ClearButtons("Finished");
                        }
                    }
                    #endregion


                    #region ~_ASK FOR COMPANY NAME
                    try
                    {
                        if (GameProperties.PlayState == Generals.PlayStates.AskForCompanyName)
                        {
                            if (PCButtons.CategoryExist("AskForCompanyName") == false)
                            {
                                PCButtons.AddCloseButton("AskForCompanyName");
                            }
                            GameProperties.MenuTmpIndex = PCButtons.MouseOver("AskForCompanyName");

                            if (GameProperties.EnterTextString.Length == 0)
                            {
                                GameProperties.MenuTmpIndex = -1;
                            }

                            Generals.GetText(18);

                            if ((PCButtons.isClicked("AskForCompanyName") && GameProperties.MenuTmpIndex > -1) || (Generals.KeyPressed(Keys.Enter) && GameProperties.EnterTextString.Length > 0))
                            {
                                MyCallcenter.Game_CompanyName = GameProperties.EnterTextString;
                                GameProperties.PlayState = Generals.PlayStates.Tutorial;
                                PCButtons.ClearButtons("AskForCompanyName");
                                GameProperties.prevMouse = Mouse.GetState();
                            }
                        }
                    }
                    catch (Exception)
                    {
                        GameProperties.ResetStuff();
                        Messages.AddMessage("Recover", "Smooth Operators has tried to recover from a potential error.\n\nPlease contact us by email\nsupport@studio.example\n\nError code: U3", 2, false, true, "Error", Generals.WorkerType.None);
                    }
                    #endregion


                    #region ~_ENTER CODE
                    try
                    {
                        if (GameProperties.PlayState == Generals.PlayStates.EnterCode)
                        {
                            if (PCButtons.CategoryExist("EnterCode") == false)
                            {
                                PCButtons.AddYesNoButtons("EnterCode");
                            }
                            GameProperties.MenuTmpIndex = PCButtons.MouseOver("EnterCode");

                            Generals.GetText(26);

                            if (Generals.KeyPressed(Keys.Escape))
                            {
                                GameProperties.PlayState = Generals.PlayStates.Playing;
                                GameProperties.prevMouse = Mouse.GetState();
                                PCButtons.ClearButtons("EnterCode");
                            }

                            if (PCButtons.isClicked("EnterCode") || Generals.KeyPressed(Keys.Enter))
                            {
                                if (GameProperties.MenuTmpIndex == 0 || (Keyboard.GetState().IsKeyDown(Keys.Enter) && GameProperties.prevKeyb.IsKeyUp(Keys.Enter)))
                                {
                                    Generals.EnterCode(GameProperties.EnterTextString.ToLower());
                                }
                                if (GameProperties.PlayState != Generals.PlayStates.BirdSniper)
                                {
                                    GameProperties.PlayState = Generals.PlayStates.Playing;
                                }
                                GameProperties.prevMouse = Mouse.GetState();
                                PCButtons.ClearButtons("EnterCode");
                            }
                        }
                    }
                    catch (Exception)
                    {
                        GameProperties.ResetStuff();
                        Messages.AddMessage("Recover", "Smooth Operators has tried to recover from a potential error.\n\nPlease contact us by email\nsupport@studio.example\n\nError code: U4", 2, false, true, "Error", Generals.WorkerType.None);
                    }
                    #endregion


                    #region ~_HUMAN RESOURCES REPORT
                    try
                    {
                        if (GameProperties.PlayState == Generals.PlayStates.HRReport)
                        {
                            if (PCButtons.CategoryExist("HRReport") == false)
                            {
                                PCButtons.AddYesNoButtons("HRReport", 15);

                                for (int i = 0; i < 6; i++)
                                {
                                    if (i < MyCallcenter.MyAbsences.Count())
                                    {
                                        PCButtons.AddButton(i, new Rectangle(215, 220 + (i * 54), Assets.MyWorkers_Buttons[2].Width, Assets.MyWorkers_Buttons[2].Height), "HRReport");
                                    }
                                }
                            }

                            GameProperties.MenuTmpIndex = PCButtons.MouseOver("HRReport");

                            #region ~_MOUSE AND KEYBOARD STUFF
                            if (Generals.KeyPressed(Keys.Down) && GameProperties.MenuScrollOffset < MyCallcenter.MyAbsences.Count() - 6)
                            {
                                GameProperties.MenuScrollOffset++;
                            }

                            if (Generals.KeyPressed(Keys.Up) && GameProperties.MenuScrollOffset > 0)
                            {
                                GameProperties.MenuScrollOffset--;
                            }
                            #endregion


                            #region ~_SCROLL STUFF
                            if (Mouse.GetState().ScrollWheelValue > GameProperties.prevMouse.ScrollWheelValue && GameProperties.MenuScrollOffset > 0)
                            {
                                GameProperties.MenuScrollOffset--;
                                GameProperties.MenuSelectIndex++;
                            }

                            if (Mouse.GetState().ScrollWheelValue < GameProperties.prevMouse.ScrollWheelValue && GameProperties.MenuScrollOffset < MyCallcenter.MyAbsences.Count() - 6)
                            {
                                GameProperties.MenuScrollOffset++;
                                GameProperties.MenuSelectIndex--;
                            }
                            #endregion


                            #region ~_BUTTON PRESSES
                            if (PCButtons.isClicked("HRReport"))
                            {
                                if (GameProperties.MenuTmpIndex == 15)
                                {
                                    if (MyCallcenter.MyAbsences.Count > GameProperties.MenuScrollOffset + GameProperties.MenuSelectIndex)
                                    {
                                        GameProperties.Show_ObjectType = Generals.ObjectTypes.Worker;
                                        GameProperties.PlayState = Generals.PlayStates.ShowingProperties_Worker;
                                        Generals.Properties_MenuIndex = 0;
                                        GameProperties.Show_Index[0] = MyCallcenter.MyAbsences[GameProperties.MenuScrollOffset + GameProperties.MenuSelectIndex].WorkerID;
                                        GameProperties.HRREport_ReturnTo = true;
                                        GameProperties.Filter_ReturnToFilter = false;
                                        PCButtons.ClearButtons("HRReport");
                                    }
                                }
                                else if (GameProperties.MenuTmpIndex == 16)
                                {
                                    GameProperties.PlayState = Generals.PlayStates.Playing;
                                    PCButtons.ClearButtons("HRReport");
                                    GameProperties.HRREport_ReturnTo = false;
                                }
                                else
                                {
                                    GameProperties.MenuSelectIndex = GameProperties.MenuTmpIndex;
                                }

                                GameProperties.prevMouse = Mouse.GetState();
                            }
                            #endregion


                            if (Generals.KeyPressed(Keys.Escape))
                            {
                                GameProperties.PlayState = Generals.PlayStates.Playing;
                                PCButtons.ClearButtons("HRReport");
                                GameProperties.HRREport_ReturnTo = false;
                            }
                        }
                    }
                    catch (Exception)
                    {

                    }
                    #endregion
                    #region ~_BIRD SNIPER
                    if (GameProperties.PlayState == Generals.PlayStates.BirdSniper)
                    {
                        GameProperties.Game_Speed = 1;

                        #region ~_SHOOTING AND HIT-DETECTION
                        if (Mouse.GetState().LeftButton == ButtonState.Pressed && GameProperties.prevMouse.LeftButton == ButtonState.Released)
                        {
                            Assets.SFX_Gunshot.Play(0.8f * GameProperties.MasterVolume_Sound, 0.0f, 0.0f);

                            bool Intersected = false;
                            for (int i = 0; i < Generals.MyBirds.Count; i++)
                            {
                                if (GameProperties.CursorRect.Intersects(Generals.MyBirds[i].CollRect))
                                {
                                    Intersected = true;
                                    ParticleManager.AddEmitter(GameProperties.CursorPosition);

                                    if (Generals.MyBirds[i].State == Bird.BirdStates.Flying || Generals.MyBirds[i].State == Bird.BirdStates.Across)
                                    {
                                        MyCallcenter.Game_Cash += 10;
                                        MoneyEffect.MoneyItemList.Add(new MoneyItem(10, GameProperties.CursorPosition));
                                    }
                                    else
                                    {
                                        MyCallcenter.Game_Cash += 5;
                                        MoneyEffect.MoneyItemList.Add(new MoneyItem(5, GameProperties.CursorPosition));
                                    }

                                    Generals.MyBirds.RemoveAt(i);
                                    break;
                                }
                            }

                            if (!Intersected)
                            {
                                for (int i = 0; i < MyCallcenter.MyWorkers.Count; i++)
                                {
                                    if (GameProperties.CursorRect.Intersects(MyCallcenter.MyWorkers[i].CollRect))
                                    {
                                        ParticleManager.AddEmitter(GameProperties.CursorPosition);
                                        MyCallcenter.MyWorkers[i].SetMood(-0.5f, "I'm not a bird!!!!!!!", Generals.WorkerEmotions.Angry);
                                        break;
                                    }
                                }
                            }
                        }
                        #endregion

                        if (Generals.KeyPressed(Keys.Escape))
                        {
                            GameProperties.PlayState = Generals.PlayStates.Playing;
                        }
                    }
                    #endregion
                    ParticleManager.Update(gameTime);


                    #region ~_MY REQUESTS
                    try
                    {
                        if (GameProperties.PlayState == Generals.PlayStates.MyRequests)
                        {
                            if (PCButtons.CategoryExist("Requests") == false)
                            {
                                PCButtons.Add3Buttons("Requests", 15);
                                for (int i = 0; i < 6; i++)
                                {
                                    if (i < MyCallcenter.MyVacationRequests.Count())
                                    {
                                        PCButtons.AddButton(i, new Rectangle(215, 220 + (i * 54), Assets.MyWorkers_Buttons[2].Width, Assets.MyWorkers_Buttons[2].Height), "Requests");
                                    }
                                }
                            }

                            GameProperties.MenuTmpIndex = PCButtons.MouseOver("Requests");

                            #region ~_MOUSE AND KEYBOARD STUFF
                            if (Generals.KeyPressed(Keys.Down) && GameProperties.MenuScrollOffset < MyCallcenter.MyVacationRequests.Count() - 6)
                            {
                                GameProperties.MenuScrollOffset++;
                            }

                            if (Generals.KeyPressed(Keys.Up) && GameProperties.MenuScrollOffset > 0)
                            {
                                GameProperties.MenuScrollOffset--;
                            }
                            #endregion


                            #region ~_SCROLL STUFF
                            if (Mouse.GetState().ScrollWheelValue > GameProperties.prevMouse.ScrollWheelValue && GameProperties.MenuScrollOffset > 0)
                            {
                                GameProperties.MenuScrollOffset--;
                                GameProperties.MenuSelectIndex++;
                            }

                            if (Mouse.GetState().ScrollWheelValue < GameProperties.prevMouse.ScrollWheelValue && GameProperties.MenuScrollOffset < MyCallcenter.MyVacationRequests.Count() - 6)
                            {
                                GameProperties.MenuScrollOffset++;
                                GameProperties.MenuSelectIndex--;
                            }
                            #endregion


                            #region ~_BUTTON PRESSES
                            if (PCButtons.isClicked("Requests"))
                            {
                                if (GameProperties.MenuTmpIndex == 15)
                                {
                                    MyCallcenter.MyWorkers[MyCallcenter.MyVacationRequests[GameProperties.MenuScrollOffset + GameProperties.MenuSelectIndex].WorkerID].VacationDays = MyCallcenter.MyVacationRequests[GameProperties.MenuScrollOffset + GameProperties.MenuSelectIndex].Length;
                                    MyCallcenter.MyVacationRequests.RemoveAt(GameProperties.MenuScrollOffset + GameProperties.MenuSelectIndex);
                                }
                                else if (GameProperties.MenuTmpIndex == 16)
                                {
                                    MyCallcenter.MyWorkers[MyCallcenter.MyVacationRequests[GameProperties.MenuScrollOffset + GameProperties.MenuSelectIndex].WorkerID].SetMood(-0.25f, "JUST GIMME VACATION!", Generals.WorkerEmotions.Angry);
                                    MyCallcenter.MyVacationRequests.RemoveAt(GameProperties.MenuScrollOffset + GameProperties.MenuSelectIndex);
                                }
                                else if (GameProperties.MenuTmpIndex == 17)
                                {
                                    GameProperties.PlayState = Generals.PlayStates.Playing;
                                    PCButtons.ClearButtons("Requests");
                                    GameProperties.prevMouse = Mouse.GetState();
                                }
                                else
                                {
                                    GameProperties.MenuSelectIndex = GameProperties.MenuTmpIndex;
                                }

                                // A granted or denied request leaves the list: the rows are rebuilt for the shorter
                                // list, the window scrolls back to stay full and the selection stays on a request.
                                if (GameProperties.MenuTmpIndex == 15 || GameProperties.MenuTmpIndex == 16)
                                {
                                    PCButtons.ClearButtons("Requests");
                                    if (GameProperties.MenuSelectIndex > 0 && GameProperties.MenuScrollOffset + GameProperties.MenuSelectIndex >= MyCallcenter.MyVacationRequests.Count)
                                        GameProperties.MenuSelectIndex--;
                                    if (GameProperties.MenuScrollOffset > 0 && GameProperties.MenuScrollOffset > MyCallcenter.MyVacationRequests.Count - 6)
                                    {
                                        GameProperties.MenuScrollOffset--;
                                        GameProperties.MenuSelectIndex++;
                                    }
                                }

                                GameProperties.prevMouse = Mouse.GetState();
                            }
                            #endregion


                            if (Generals.KeyPressed(Keys.Escape))
                            {
                                GameProperties.PlayState = Generals.PlayStates.Playing;
                                PCButtons.ClearButtons("Requests");
                                GameProperties.HRREport_ReturnTo = false;
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                    #endregion


                    #region ~_MY EMPLOYEES
                    try
                    {
                        if (GameProperties.PlayState == Generals.PlayStates.MyEmployees)
                        {
                            if (PCButtons.CategoryExist("MyEmployees") == false)
                            {
                                PCButtons.Add3Buttons("MyEmployees", 15);
                                for (int i = 0; i < 8; i++)
                                {
                                    if (i < GameProperties.tmpEmployeeList.Count)
                                    {
                                        PCButtons.AddButton(i, new Rectangle(215, 220 + (i * 41), Assets.MyWorkers_Buttons[0].Width, Assets.MyWorkers_Buttons[0].Height), "MyEmployees");
                                    }
                                }
                            }

                            GameProperties.MenuTmpIndex = PCButtons.MouseOver("MyEmployees");

                            if (PCButtons.isClicked("MyEmployees"))
                            {
                                if (GameProperties.MenuTmpIndex < 10)
                                {
                                    GameProperties.MenuSelectIndex = GameProperties.MenuTmpIndex;
                                }
                                else
                                {

                                    if (GameProperties.MenuTmpIndex == 15)
                                    {
                                        if (GameProperties.tmpEmployeeList.Count > 0)
                                        {
                                            GameProperties.Show_ObjectType = Generals.ObjectTypes.Worker;
                                            GameProperties.PlayState = Generals.PlayStates.ShowingProperties_Worker;
                                            Generals.Properties_MenuIndex = 0;
                                            GameProperties.Show_Index[0] = GameProperties.tmpEmployeeList[(GameProperties.MenuScrollOffset + GameProperties.MenuSelectIndex)].WorkerIndex;
                                            GameProperties.Filter_ReturnToFilter = true;
                                        }
                                    }

                                    if (GameProperties.MenuTmpIndex == 16)
                                    {
                                        GameProperties.PlayState = Generals.PlayStates.MyEmployeeFilter;
                                    }

                                    if (GameProperties.MenuTmpIndex == 17)
                                    {
                                        GameProperties.PlayState = Generals.PlayStates.inGameMenu;
                                        GameProperties.Filter_ReturnToFilter = false;
                                    }

                                    PCButtons.ClearButtons("MyEmployees");
                                    GameProperties.prevMouse = Mouse.GetState();
                                }
                            }

                            if (Generals.KeyPressed(Keys.Escape))
                            {
                                GameProperties.PlayState = Generals.PlayStates.inGameMenu;

                                PCButtons.ClearButtons("MyEmployees");
                                GameProperties.Filter_ReturnToFilter = false;
                            }

                            #region ~_BUTTON PRESSES
                            if (Generals.KeyPressed(Keys.Down) && GameProperties.MenuScrollOffset < GameProperties.tmpEmployeeList.Count - 8)
                            {
                                GameProperties.MenuScrollOffset++;
                            }

                            if (Generals.KeyPressed(Keys.Up) && GameProperties.MenuScrollOffset > 0)
                            {
                                GameProperties.MenuScrollOffset--;
                            }

                            if (Mouse.GetState().ScrollWheelValue > GameProperties.prevMouse.ScrollWheelValue && GameProperties.MenuScrollOffset > 0)
                            {
                                GameProperties.MenuScrollOffset--;
                                GameProperties.MenuSelectIndex++;
                            }

                            if (Mouse.GetState().ScrollWheelValue < GameProperties.prevMouse.ScrollWheelValue && GameProperties.MenuScrollOffset < GameProperties.tmpEmployeeList.Count - 8)
                            {
                                GameProperties.MenuScrollOffset++;
                                GameProperties.MenuSelectIndex--;
                            }
                            #endregion


                        }
                    }
                    catch (Exception)
                    {
                        GameProperties.ResetStuff();
                        Messages.AddMessage("Recover", "Smooth Operators has tried to recover from a potential error.\n\nPlease contact us by email\nsupport@studio.example\n\nError code: U4_1", 2, false, true, "Error", Generals.WorkerType.None);
                    }
                    #endregion


                    #region ~_FILTER
                    try
                    {
                        if (GameProperties.PlayState == Generals.PlayStates.MyEmployeeFilter)
                        {
                            if (PCButtons.CategoryExist("Filter") == false)
                            {
                                PCButtons.AddCloseButton("Filter");

                                for (int i = 0; i < Generals.GetTopClientIndex(); i++)
                                {
                                    int BtnPos = 160 + (i * 40);
                                    PCButtons.AddButton(i, new Rectangle(320, BtnPos, 280, (int)(Assets.inGameMenuTextures[1].Height * 0.8f)), "Filter");
                                }

                                int VisibleIndex = 0;
                                for (int i = 0; i < Generals.WorkerTypeString.Length; i++)
                                {
                                    if (Generals.WorkerTypeString[i] != string.Empty)
                                    {
                                        int BtnPos = 160 + (VisibleIndex * 40);
                                        PCButtons.AddButton(i, new Rectangle(650, BtnPos, 280, (int)(Assets.inGameMenuTextures[1].Height * 0.8f)), "Filter");
                                        VisibleIndex++;
                                    }
                                }
                            }

                            GameProperties.MenuTmpIndex = PCButtons.MouseOver("Filter");


                            #region ~_BUTTON PRESSES
                            if (PCButtons.isClicked("Filter"))
                            {
                                if (GameProperties.MenuTmpIndex < 10) //CLIENT
                                {
                                    if (GameProperties.MyEmp_Filter_Clients.FindAll(delegate(int d) { return d == GameProperties.MenuTmpIndex; }).Count() > 0)
                                    {                                        
                                        GameProperties.MyEmp_Filter_Clients.RemoveAll(delegate(int d) { return d == GameProperties.MenuTmpIndex; });
                                    }
                                    else
                                    {
                                        GameProperties.MyEmp_Filter_Clients.Add(GameProperties.MenuTmpIndex);
                                    }                                    
                                }
                                else if (GameProperties.MenuTmpIndex > 10) //JOB TITLE
                                {
                                    if (GameProperties.MyEmp_Filer_WorkerType.FindAll(delegate(int d) { return d == GameProperties.MenuTmpIndex; }).Count() > 0)
                                    {
                                        GameProperties.MyEmp_Filer_WorkerType.RemoveAll(delegate(int d) { return d == GameProperties.MenuTmpIndex; });
                                    }
                                    else
                                    {
                                        GameProperties.MyEmp_Filer_WorkerType.Add(GameProperties.MenuTmpIndex);
                                    }
                                }
                                else if (GameProperties.MenuTmpIndex == 10)
                                {
                                    GameProperties.PlayState = Generals.PlayStates.MyEmployees;
                                    GameProperties.SetFilterList();
                                    PCButtons.ClearButtons("Filter");
                                }


                                GameProperties.prevMouse = Mouse.GetState();
                            }
                            #endregion


                            if (Generals.KeyPressed(Keys.Escape))
                            {
                                GameProperties.PlayState = Generals.PlayStates.MyEmployees;
                                GameProperties.SetFilterList();
                                PCButtons.ClearButtons("Filter");
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                    #endregion

                    #region ~_SAVE THE CALLCENTER
                    try
                    {
                        if (GameProperties.PlayState == Generals.PlayStates.SaveMyCallcenter)
                        {
                            MyCallcenter.SaveCallcenter();
                            GameProperties.PlayState = Generals.PlayStates.Playing;
                        }
                    }
                    catch (Exception)
                    {
                        GameProperties.ResetStuff();
                        Messages.AddMessage("Recover", "Smooth Operators has tried to recover from a potential error.\n\nPlease contact us by email\nsupport@studio.example\n\nError code: U5", 2, false, true, "Error", Generals.WorkerType.None);
                    }
                    #endregion


                    #region ~_DO YOU WANT TO SAVE?
                    if (GameProperties.PlayState == Generals.PlayStates.WantToSave)
                    {
                        if (PCButtons.CategoryExist("Save") == false)
                        {
                            PCButtons.AddYesNoButtons("Save");
                        }
                        GameProperties.MenuTmpIndex = PCButtons.MouseOver("Save");


                        #region ~_PLAYSTATE -> SAVE PC BUTTONS
                        if (PCButtons.isClicked("Save"))
                        {
                            if (GameProperties.MenuTmpIndex == 0) //Button NO
                            {
                                GameProperties.PlayState = Generals.PlayStates.Playing;                                
                            }

                            if (GameProperties.MenuTmpIndex == 1) //Button YES
                            {
                                if (GameProperties.IsTrialMode == true)
                                {
                                    Messages.AddMessage("Trial mode", "Sorry, but in Trial Mode, you can not save your game.\n\n Press (Y) to purchase full version!", 2, false, true, "Trial mode", Generals.WorkerType.Receptionist);
                                }
                                else
                                {
                                    GameProperties.PlayState = Generals.PlayStates.SaveMyCallcenter;                                    
                                }
                            }

                            GameProperties.prevMouse = Mouse.GetState();
                            PCButtons.ClearButtons("Save");
                        }
                        #endregion
                        if (Generals.KeyPressed(Keys.Escape))
                        {
                            GameProperties.PlayState = Generals.PlayStates.Playing;
                        }
                    }
                    #endregion

                    #region CLIENT: EXTENDED CONTRACT
                    try
                    {
                        if (GameProperties.PlayState == Generals.PlayStates.ShowExtendedContract)
                        {

                            if (GameProperties.WhatClient > 0)
                            {
                                GameProperties.MenuScrollOffset = GameProperties.WhatClient - 6;
                            }

                            if (PCButtons.CategoryExist("ExtendedClient") == false)
                            {
                                PCButtons.AddCloseButton("ExtendedClient");
                            }

                            GameProperties.MenuTmpIndex = PCButtons.MouseOver("ExtendedClient");

                            if (PCButtons.isClicked("ExtendedClient") || Generals.KeyPressed(Keys.Escape))
                            {
                                GameProperties.PlayState = Generals.PlayStates.Playing;
                                GameProperties.prevMouse = Mouse.GetState();
                                PCButtons.ClearButtons("ExtendedClient");
                            }

                            GameProperties.ChoseClientIndex = GameProperties.WhatClient;
                        }
                    }
                    catch (Exception)
                    {
                        GameProperties.ResetStuff();
                        Messages.AddMessage("Recover", "Smooth Operators has tried to recover from a potential error.\n\nPlease contact us by email\nsupport@studio.example\n\nError code: U6", 2, false, true, "Error", Generals.WorkerType.None);
                    }
                    #endregion


                    #region CLIENT: NEW CONTRACT
                    if (GameProperties.PlayState == Generals.PlayStates.ShowNewContract)
                    {

                        if (GameProperties.WhatClient > 0)
                        {
                            GameProperties.MenuScrollOffset = GameProperties.WhatClient - 6;
                        }

                        if (PCButtons.CategoryExist("NewClient") == false)
                        {
                            PCButtons.AddCloseButton("NewClient");
                        }

                        GameProperties.MenuTmpIndex = PCButtons.MouseOver("NewClient");

                        if (PCButtons.isClicked("NewClient") || Generals.KeyPressed(Keys.Escape))
                        {
                            GameProperties.PlayState = Generals.PlayStates.Playing;
                            GameProperties.prevMouse = Mouse.GetState();
                            PCButtons.ClearButtons("NewClient");
                        }

                        GameProperties.ChoseClientIndex = GameProperties.WhatClient;
                    }
                    #endregion


                    #region FIRST CONTRACT
                    if (GameProperties.PlayState == Generals.PlayStates.ShowFirstContract)
                    {
                        if (PCButtons.CategoryExist("FirstContract") == false)
                        {
                            PCButtons.AddCloseButton("FirstContract");
                        }

                        GameProperties.MenuTmpIndex = PCButtons.MouseOver("FirstContract");

                        if (PCButtons.isClicked("FirstContract") || Generals.KeyPressed(Keys.Escape))
                        {
                            PCButtons.ClearButtons("FirstContract");
                            GameProperties.PlayState = Generals.PlayStates.Playing;
                            GameProperties.prevMouse = Mouse.GetState();
                        }
                    }
                    #endregion


                    #region ~_ARE YOU SURE YOU WANT TO ALLOW VACATION?
                    if (GameProperties.PlayState == Generals.PlayStates.VacationAreYouSure)
                    {
                        if (PCButtons.CategoryExist("VacationAreYouSure") == false)
                        {
                            PCButtons.AddYesNoButtons("VacationAreYouSure");
                        }
                        GameProperties.MenuTmpIndex = PCButtons.MouseOver("VacationAreYouSure");


                        #region ~_PLAYSTATE -> VACATION PC BUTTONS
                        if (PCButtons.isClicked("VacationAreYouSure"))
                        {
                            if (GameProperties.MenuTmpIndex == 0) //Button NO
                            {
                                GameProperties.PlayState = Generals.PlayStates.ShowingProperties_Worker;
                            }

                            if (GameProperties.MenuTmpIndex == 1) //Button YES
                            {
                                MyCallcenter.MyAbsences.Insert(0, new AbcenceItem() { AbsenceReason = Generals.AbsenceStates.Vacation, Day = MyCallcenter.Day, WorkerID = GameProperties.Show_Index[0] });
                                MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].VacationDays = 3;
                                MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].SetMood(0, "YES! Vacation!", Generals.WorkerEmotions.Happy);
                                Messages.AddMessage("Vacation", "You have granted an employee vacation,\nand will not come to work for 3 days.", 4, false, true, "", Generals.WorkerType.OfficeStaff_HumanResources);
                                GameProperties.PlayState = Generals.PlayStates.ShowingProperties_Worker;
                                GameProperties.prevKeyb = Keyboard.GetState();
                                GameProperties.prevGamep = GamePad.GetState(GameProperties.playerIndex);
                            }

                            GameProperties.prevMouse = Mouse.GetState();
                            PCButtons.ClearButtons("VacationAreYouSure");
                        }
                        #endregion

                        if (Generals.KeyPressed(Keys.Escape))
                        {
                            GameProperties.PlayState = Generals.PlayStates.ShowingProperties_Worker;
                            PCButtons.ClearButtons("VacationAreYouSure");
                        }
                    }
                    #endregion
                    

                    #region ~_PLAYSTATE -> PLAYING -> PC BUTTONS
                    if (GameProperties.PlayState == Generals.PlayStates.Playing && PCButtons.isClicked("MainControl"))
                    {
                        if (GameProperties.MenuTmpIndex == 0) // Shop
                        {
                            ShopMenu.GameMenuState = Generals.GameMenuStates.ShopMenu;
                            GameProperties.PlayState = Generals.PlayStates.ShowingShopMenu;

                            GameProperties.ShowProperties = false;
                            ShopMenu.ActiveItem = -1;
                            ShopMenu.ShopMenuState = Generals.ShopMenuStates.SubMenu;
                            ShopMenu.ShopState = Generals.ShopStates.Selecting;
                            ShopMenu.AddShopButtons();
                            ShopMenu.AddShopSubButtons();
                        }

                        if (GameProperties.MenuTmpIndex == 1) // Menu
                        {
                            GameProperties.PlayState = Generals.PlayStates.inGameMenu;
                            GameProperties.ShowProperties = false;
                            inGameMenu.ActiveIndex = 0;
                            inGameMenu.AddButtons();
                        }

                        if (GameProperties.MenuTmpIndex == 90)
                        {
                            GameProperties.MenuScrollOffset = 0;
                            GameProperties.MenuSelectIndex = 0;
                            GameProperties.PlayState = Generals.PlayStates.MyRequests;
                        }

                        if (GameProperties.MenuTmpIndex == 91)
                        {
                            GameProperties.MenuScrollOffset = 0;
                            GameProperties.MenuSelectIndex = 0;
                            GameProperties.PlayState = Generals.PlayStates.HRReport;
                        }

                        GameProperties.prevMouse = Mouse.GetState();
                    }
                    #endregion


                    #region ~_PLAYSTATE -> FIRE YOU SURE
                    if (GameProperties.PlayState == Generals.PlayStates.FireAreYouSure)
                    {
                        if (PCButtons.CategoryExist("FireAreYouSure") == false)
                        {
                            PCButtons.AddYesNoButtons("FireAreYouSure");
                        }
                        GameProperties.MenuTmpIndex = PCButtons.MouseOver("FireAreYouSure");

                        if (PCButtons.isClicked("FireAreYouSure"))
                        {
                            if (GameProperties.MenuTmpIndex == 0) //Button NO
                            {
                                GameProperties.PlayState = Generals.PlayStates.ShowingProperties_Worker;
                            }

                            if (GameProperties.MenuTmpIndex == 1) //Button YES
                            {
                                MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].QuitPermanent(true);

                                if (MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].WorkerType == Generals.WorkerType.OfficeStaff_HumanResources)
                                {
                                    MyCallcenter.FireHumanResources();
                                }
                                MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].SetMood(0, "Well, screw you too!!", Generals.WorkerEmotions.PissedOff);
                                Messages.AddMessage("Go home!", "Your employee has been fired!", 2, false, false, "", Generals.WorkerType.None);

                                if (!MyCallcenter.HasHR && !MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Thief)
                                {
                                    MyCallcenter.Game_Cash -= 500;
                                    Assets.SFX_CashRegister.Play(0.7f * GameProperties.MasterVolume_Sound, 0.0f, 0.0f);
                                    Messages.AddMessage("Info", "You got a fine of $500 from The Union, claiming that the\nfiring of " + MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Name + " was not according to Union rules.\n\nHire HR Managers to avoid this in the future.", 2, true, true, "Fire", Generals.WorkerType.Receptionist);
                                }

                                GameProperties.PlayState = Generals.PlayStates.Playing;
                            }

                            PCButtons.ClearButtons("FireAreYouSure");
                            GameProperties.prevMouse = Mouse.GetState();
                        }

                        if (Generals.KeyPressed(Keys.Escape))
                        {
                            GameProperties.PlayState = Generals.PlayStates.ShowingProperties_Worker;
                            PCButtons.ClearButtons("FireAreYouSure");
                        }
                    }
                    #endregion


                    #region ~_PLAYSTATE -> CHOSE CLIENT
                    if (GameProperties.PlayState == Generals.PlayStates.ChoseClient)
                    {
                        if (PCButtons.CategoryExist("Client") == false)
                        {
                            for (int i = 0; i < Generals.GetTopClientIndex(); i++)
                            {
                                PCButtons.AddButton(i, new Rectangle(325, 210 + (i * 45), 280, (int)(Assets.inGameMenuTextures[1].Height * 0.8f)), "Client");
                                if (i > 5)
                                {
                                    break;
                                }
                            }
                            PCButtons.AddCloseButton("Client");
                        }

                        Int32 Client_OffSet = Math.Abs(Generals.GetTopClientIndex() - 7);

                        //SCROLLING
                        if (Generals.GetTopClientIndex() > 7)
                        {
                            if (Mouse.GetState().ScrollWheelValue < GameProperties.prevMouse.ScrollWheelValue && GameProperties.MenuScrollOffset < Client_OffSet)
                            {
                                GameProperties.MenuScrollOffset += 1;
                            }

                            if (Mouse.GetState().ScrollWheelValue > GameProperties.prevMouse.ScrollWheelValue && GameProperties.MenuScrollOffset > 0)
                            {
                                GameProperties.MenuScrollOffset -= 1;
                            }
                        }


                        if (PCButtons.MouseOver("Client") != 10)
                        {
                            GameProperties.MenuTmpIndex = PCButtons.MouseOver("Client") + (GameProperties.MenuScrollOffset);
                        }
                        else
                        {
                            GameProperties.MenuTmpIndex = 10;
                        }

                        if (PCButtons.isClicked("Client"))
                        {
                            if (GameProperties.MenuTmpIndex < 10)
                            {
                                GameProperties.ChoseClientIndex = PCButtons.MouseOver("Client") + GameProperties.MenuScrollOffset;
                            }

                            if (GameProperties.MenuTmpIndex == 10)
                            {
                                MyCallcenter.MyBuildings[GameProperties.ChoseClientBuildingID].ClientListID = GameProperties.ChoseClientIndex;
                                GameProperties.PlayState = Generals.PlayStates.Playing;
                                GameProperties.prevKeyb = Keyboard.GetState();
                                GameProperties.prevGamep = GamePad.GetState(GameProperties.playerIndex);


                                if (GameProperties.ChoseClient_Change == false)
                                {
                                    MyCallcenter.MyClients[GameProperties.ChoseClientIndex].Stats[0].Expenses_Buildings -= ShopMenu.ShopName_ItemPrice[ShopMenu.ActiveCategory][ShopMenu.ActiveItem];
                                    MyCallcenter.MyClients[GameProperties.ChoseClientIndex].Stats[0].Built_Buildings++;
                                }
                                GameProperties.ChoseClient_Change = false;
                                GameProperties.ChoseClientIndex = 0;


                                GameProperties.prevMouse = Mouse.GetState();
                                PCButtons.ClearButtons("Client");
                            }
                        }
                    }
                    #endregion


                    #region ~_PLAYSTATE -> ShowMyClients
                    if (GameProperties.PlayState == Generals.PlayStates.ShowMyClients)
                    {
                        if (PCButtons.CategoryExist("Client") == false)
                        {
                            for (int i = 0; i < Generals.GetTopClientIndex(); i++)
                            {
                                PCButtons.AddButton(i, new Rectangle(325, 210 + (i * 45), 280, (int)(Assets.inGameMenuTextures[1].Height * 0.8f)), "Client");
                                if (i > 5)
                                {
                                    break;
                                }
                            }
                            PCButtons.AddCloseButton("Client");
                        }

                        Int32 Client_OffSet = Math.Abs(Generals.GetTopClientIndex() - 7);

                        //SCROLLING
                        if (Generals.GetTopClientIndex() > 7)
                        {
                            if (Mouse.GetState().ScrollWheelValue < GameProperties.prevMouse.ScrollWheelValue && GameProperties.MenuScrollOffset < Client_OffSet)
                            {
                                GameProperties.MenuScrollOffset += 1;
                            }

                            if (Mouse.GetState().ScrollWheelValue > GameProperties.prevMouse.ScrollWheelValue && GameProperties.MenuScrollOffset > 0)
                            {
                                GameProperties.MenuScrollOffset -= 1;
                            }
                        }


                        if (PCButtons.MouseOver("Client") != 10)
                        {
                            GameProperties.MenuTmpIndex = PCButtons.MouseOver("Client") + (GameProperties.MenuScrollOffset);
                        }
                        else
                        {
                            GameProperties.MenuTmpIndex = 10;
                        }

                        if (PCButtons.isClicked("Client"))
                        {
                            if (GameProperties.MenuTmpIndex < 10)
                            {
                                GameProperties.ChoseClientIndex = PCButtons.MouseOver("Client") + GameProperties.MenuScrollOffset;
                            }
                            else
                            {
                                GameProperties.PlayState = Generals.PlayStates.Playing;
                                PCButtons.ClearButtons("Client");
                            }

                            GameProperties.prevMouse = Mouse.GetState();
                        }

                        if (Generals.KeyPressed(Keys.Escape))
                        {
                            GameProperties.PlayState = Generals.PlayStates.Playing;
                            PCButtons.ClearButtons("Client");
                        }
                    }
                    #endregion


                    #region ~_MOUSE CURRENT POsITION
                    float MouseX = Mouse.GetState().X;
                    MouseX /= 1280.0f;
                    GameProperties.CursorPosition.X = camera.Position.X + camera.CurSize.X * MouseX;

                    float MouseY = Mouse.GetState().Y;
                    MouseY /= 720.0f;
                    GameProperties.CursorPosition.Y = camera.Position.Y + camera.CurSize.Y * MouseY;

                    GameProperties.CursorRect.X = (int)GameProperties.CursorPosition.X;
                    GameProperties.CursorRect.Y = (int)GameProperties.CursorPosition.Y;
                    #endregion


                    #region ~_GET WHAT OBJECT THAT IS INTERSECTED
                    try
                    {
                        GameProperties.Current_Intersects = false;
                        if (GameProperties.PlayState == Generals.PlayStates.Playing)
                        {
                            for (int i = 0; i < MyCallcenter.MyBuildings.Count(); i++)
                            {
                                if (GameProperties.CursorRect.Intersects(MyCallcenter.MyBuildings[i].CollRect) && MyCallcenter.MyBuildings[i].BuildingType != Generals.BuildingTypes.Reception && MyCallcenter.MyBuildings[i].Alive == true)
                                {
                                    GameProperties.Current_Intersect[0] = "Building";
                                    GameProperties.Current_Intersect[1] = "Upgrade Level " + ((int)MyCallcenter.MyBuildings[i].BuildingUpgrade + 1);
                                    GameProperties.Current_Intersects = true;
                                    GameProperties.Show_ObjectType = Generals.ObjectTypes.Building;
                                    GameProperties.Show_Index[0] = i;


                                    #region ~_WORKSTATION
                                    for (int j = 0; j < 4; j++)
                                    {
                                        if ((int)MyCallcenter.MyBuildings[i].BuildingType < 3)
                                        {
                                            if (GameProperties.CursorRect.Intersects(MyCallcenter.MyBuildings[i].Workstations[j].CollRect))
                                            {
                                                if (MyCallcenter.MyBuildings[i].Workstations[j].Occupied == true)
                                                {
                                                    GameProperties.Current_Intersect[1] = "Occupied";
                                                    int Worker_ID = MyCallcenter.MyBuildings[i].Workstations[j].WorkerListIndex;
                                                    if (MyCallcenter.MyWorkers[Worker_ID].WorkerState != Generals.WorkerStates.Working)
                                                    {
                                                        GameProperties.Show_ObjectType = Generals.ObjectTypes.Workplace;
                                                        GameProperties.Show_Index[0] = Worker_ID;
                                                        GameProperties.Current_Intersect[0] = "Workstation";
                                                    }
                                                }
                                                else
                                                {
                                                    GameProperties.Current_Intersect[1] = "Available";
                                                }

                                                break;
                                            }
                                        }
                                    }
                                    #endregion
                                }
                            }


                            #region ~_WORKER
                            for (int i = 0; i < MyCallcenter.MyWorkers.Count(); i++)
                            {
                                if (MyCallcenter.MyWorkers[i].IsInElevator == false)
                                {
                                    if (GameProperties.CursorRect.Intersects(MyCallcenter.MyWorkers[i].CollRect) && MyCallcenter.MyWorkers[i].WorkerState != Generals.WorkerStates.Sleeping && MyCallcenter.MyWorkers[i].WorkerState != Generals.WorkerStates.Lunching && MyCallcenter.MyWorkers[i].WorkerState != Generals.WorkerStates.Sanitary && MyCallcenter.MyWorkers[i].WorkerState != Generals.WorkerStates.Recreation)
                                    {
                                        GameProperties.Current_Intersect[0] = ShopMenu.ShopName_Items[(int)Convert.ToInt16(MyCallcenter.MyWorkers[i].GetCategoryAndItem().X)][(int)Convert.ToInt16(MyCallcenter.MyWorkers[i].GetCategoryAndItem().Y)];
                                        GameProperties.Show_ObjectType = Generals.ObjectTypes.Worker;
                                        GameProperties.Show_Index[0] = i;
                                        GameProperties.Current_Intersects = true;
                                        break;
                                    }
                                }
                            }
                            #endregion


                            #region ~_ELEVATOR
                            for (int i = 0; i < MyCallcenter.MyElevators.Count(); i++)
                            {
                                if (MyCallcenter.MyElevators[i].WillDeconstruct == false)
                                {
                                    if (GameProperties.CursorRect.Intersects(MyCallcenter.MyElevators[i].DrawRect))
                                    {
                                        GameProperties.Current_Intersects = true;
                                        GameProperties.Show_ObjectType = Generals.ObjectTypes.Elevator;
                                        GameProperties.Show_Index[0] = i;
                                        GameProperties.Current_Intersect[0] = "Elevator";
                                        GameProperties.Current_Intersect[1] = "Upgrade Level " + ((int)MyCallcenter.MyElevators[i].Upgrades + 1);
                                    }
                                }
                            }
                            #endregion


                            #region ~_FLOWTUBE
                            for (int i = 0; i < MyCallcenter.MyFlowTubes.Count(); i++)
                            {
                                if (MyCallcenter.MyFlowTubes[i].IsDeconstructed == false)
                                {
                                    if (GameProperties.CursorRect.Intersects(MyCallcenter.MyFlowTubes[i].DrawRect))
                                    {
                                        GameProperties.Current_Intersects = true;
                                        GameProperties.Show_ObjectType = Generals.ObjectTypes.FlowTube;
                                        GameProperties.Show_Index[0] = i;
                                        GameProperties.Current_Intersect[0] = "FlowTube";
                                        GameProperties.Current_Intersect[1] = "Upgrade Level " + ((int)MyCallcenter.MyFlowTubes[i].Upgrade + 1);
                                    }
                                }
                            }
                            #endregion


                            #region ~_Teleport
                            for (int i = 0; i < MyCallcenter.MyTeleports.Count(); i++)
                            {
                                if (MyCallcenter.MyTeleports[i].IsDeconstructed == false)
                                {
                                    if (GameProperties.CursorRect.Intersects(MyCallcenter.MyTeleports[i].DrawRect))
                                    {
                                        GameProperties.Current_Intersects = true;
                                        GameProperties.Show_ObjectType = Generals.ObjectTypes.Teleport;
                                        GameProperties.Show_Index[0] = i;
                                        GameProperties.Current_Intersect[0] = "Teleport";
                                        GameProperties.Current_Intersect[1] = "Upgrade Level " + ((int)MyCallcenter.MyTeleports[i].Upgrade + 1);
                                    }
                                }
                            }
                            #endregion
                        }
                    }
                    catch (Exception)
                    {
                        GameProperties.ResetStuff();
                        Messages.AddMessage("Recover", "Smooth Operators has tried to recover from a potential error.\n\nPlease contact us by email\nsupport@studio.example\n\nError code: U7", 2, false, true, "Error", Generals.WorkerType.None);
                    }
                    #endregion


                    #region ~_CAMERA
                    float SpeedMultiplier = 1 + (1.0f) * (camera.Zoom * 1.3f);

                    if (GameProperties.PlayState == Generals.PlayStates.Playing || GameProperties.PlayState == Generals.PlayStates.ShowingProperties_Building || GameProperties.PlayState == Generals.PlayStates.ShowingProperties_Transport || GameProperties.PlayState == Generals.PlayStates.ShowingProperties_Worker || GameProperties.PlayState == Generals.PlayStates.ChangeSalary || GameProperties.PlayState == Generals.PlayStates.ChangeSchedule || GameProperties.PlayState == Generals.PlayStates.MovingWorker || GameProperties.PlayState == Generals.PlayStates.ShowingShopMenu || GameProperties.PlayState == Generals.PlayStates.SkipToDay || GameProperties.PlayState == Generals.PlayStates.BirdSniper)
                    {
                        #region ~_FULLSCREEN
                        if (graphics.IsFullScreen == true)
                        {
                            if (Keyboard.GetState().IsKeyDown(Keys.W) || Keyboard.GetState().IsKeyDown(Keys.Up) || Mouse.GetState().Y < 10)
                            {
                                camera.Position += new Vector2(0, -5 * SpeedMultiplier);
                            }
                            if (Keyboard.GetState().IsKeyDown(Keys.S) || Keyboard.GetState().IsKeyDown(Keys.Down) || Mouse.GetState().Y > 710)
                            {
                                camera.Position += new Vector2(0, +5 * SpeedMultiplier);
                            }

                            if (Keyboard.GetState().IsKeyDown(Keys.A) || Keyboard.GetState().IsKeyDown(Keys.Left) || Mouse.GetState().X < 10)
                            {
                                camera.Position += new Vector2(-5 * SpeedMultiplier, 0);
                            }

                            if (Keyboard.GetState().IsKeyDown(Keys.D) || Keyboard.GetState().IsKeyDown(Keys.Right) || Mouse.GetState().X > 1210)
                            {
                                camera.Position += new Vector2(+5 * SpeedMultiplier, 0);
                            }
                        }
                        else
                        {
                            if (Keyboard.GetState().IsKeyDown(Keys.W) || Keyboard.GetState().IsKeyDown(Keys.Up))
                            {
                                camera.Position += new Vector2(0, -5 * SpeedMultiplier);
                            }
                            if (Keyboard.GetState().IsKeyDown(Keys.S) || Keyboard.GetState().IsKeyDown(Keys.Down))
                            {
                                camera.Position += new Vector2(0, +5 * SpeedMultiplier);
                            }

                            if (Keyboard.GetState().IsKeyDown(Keys.A) || Keyboard.GetState().IsKeyDown(Keys.Left))
                            {
                                camera.Position += new Vector2(-5 * SpeedMultiplier, 0);
                            }

                            if (Keyboard.GetState().IsKeyDown(Keys.D) || Keyboard.GetState().IsKeyDown(Keys.Right))
                            {
                                camera.Position += new Vector2(+5 * SpeedMultiplier, 0);
                            }
                        }
                        #endregion



                        if (GameProperties.PlayState != Generals.PlayStates.SkipToDay)
                        {
                            #region ~_SPEEDS
                            if (Generals.KeyPressed(Keys.R, Buttons.RightShoulder))
                            {
                                if (GameProperties.Game_Speed < 5)
                                {
                                    GameProperties.Game_Speed += 1;
                                }
                            }

                            if (Generals.KeyPressed(Keys.F, Buttons.LeftShoulder))
                            {
                                if (GameProperties.Game_Speed > 0)
                                {
                                    GameProperties.Game_Speed -= 1;
                                }
                            }
                            #endregion
                        }


                        #region ~_UPDATE MYCALLCENTER
                        try
                        {
                            MyCallcenter.Update(gameTime);
                        }
                        catch (Exception)
                        {

                        }
                        #endregion


                        #region ~_BIRDS UPDATE
                        for (int i = 0; i < Generals.MyBirds.Count; i++)
                        {
                            Generals.MyBirds[i].Update(gameTime);
                        }
                        #endregion
                    }
                    #endregion


                    #region ~_SHOP-MENU
                    try
                    {
                        if (GameProperties.PlayState == Generals.PlayStates.ShowingShopMenu)
                        {
                            ShopMenu.Update(gameTime);
                        }
                    }
                    catch (Exception Ex)
                    {
                        GameProperties.ResetStuff();
                        GameProperties.LogError(Ex.Message + System.Environment.NewLine + System.Environment.NewLine + Ex.Source + System.Environment.NewLine + System.Environment.NewLine + Ex.StackTrace);
                        Messages.AddMessage("Recover", "Smooth Operators has tried to recover from a potential error.\n\nPlease contact us by email\nsupport@studio.example\n\nError code: U8", 2, false, true, "Error", Generals.WorkerType.None);
                    }
                    #endregion


                    #region ~_TUTORIAL
                    if (GameProperties.PlayState == Generals.PlayStates.ShowingObjectives)
                    {
                        Objectives.Update();
                    }
                    #endregion


                    #region ~_MASTER VOLUME
                    try
                    {
                        if (GameProperties.PlayState == Generals.PlayStates.Options)
                        {
                            if (Mouse.GetState().LeftButton == ButtonState.Released)
                            {
                                GameProperties.MenuTmpIndex = -1;
                            }

                            if (PCButtons.CategoryExist("Options") == false)
                            {
                                PCButtons.AddCloseButton("Options");
                            }

                            if (PCButtons.MouseOver("Options") == 10)
                            {
                                GameProperties.MenuTmpIndex = 10;
                            }

                            if (PCButtons.isClicked("Options") || Generals.KeyPressed(Keys.Escape))
                            {
                                PCButtons.ClearButtons("Options");
                                GameProperties.PlayState = Generals.PlayStates.Playing;
                            }

                            if (Mouse.GetState().LeftButton == ButtonState.Pressed && GameProperties.prevMouse.LeftButton == ButtonState.Released)
                            {
                                if (GameProperties.PCMouseRect.Intersects(GameProperties.Options_Music_Rect))
                                {
                                    GameProperties.MenuTmpIndex = 0;
                                }
                                if (GameProperties.PCMouseRect.Intersects(GameProperties.Options_Sound_Rect))
                                {
                                    GameProperties.MenuTmpIndex = 1;
                                }
                            }

                            if (Mouse.GetState().LeftButton == ButtonState.Pressed)
                            {
                                if (GameProperties.MenuTmpIndex == 0)
                                {
                                    float NewVolume = (Mouse.GetState().X - 514);
                                    NewVolume = 0.0037f * NewVolume;


                                    GameProperties.MasterVolume_Music = NewVolume;
                                }
                                if (GameProperties.MenuTmpIndex == 1)
                                {
                                    float NewVolume = (Mouse.GetState().X - 514);
                                    NewVolume = 0.0037f * NewVolume;

                                    GameProperties.MasterVolume_Sound = NewVolume;
                                }
                            }

                            if (Mouse.GetState().LeftButton == ButtonState.Released && GameProperties.prevMouse.LeftButton == ButtonState.Pressed)
                            {
                                Generals.SaveSettings();
                            }

                            #region ~_OPTIONS_KEYBOARD

                            if (Generals.KeyPressed(Keys.Down, Buttons.DPadDown) || Generals.KeyPressed(Keys.Down, Buttons.LeftThumbstickDown))
                            {
                                if (GameProperties.MasterVolume_ChangeIndex < 1)
                                {
                                    GameProperties.MasterVolume_ChangeIndex += 1;
                                }
                            }

                            if (Generals.KeyPressed(Keys.Up, Buttons.DPadUp) || Generals.KeyPressed(Keys.Up, Buttons.LeftThumbstickUp))
                            {
                                if (GameProperties.MasterVolume_ChangeIndex > 0)
                                {
                                    GameProperties.MasterVolume_ChangeIndex -= 1;
                                }
                            }

                            if (Keyboard.GetState().IsKeyDown(Keys.Right))
                            {
                                if (GameProperties.MasterVolume_ChangeIndex == 0)
                                {
                                    GameProperties.MasterVolume_Music += 0.025f;
                                }
                                else
                                {
                                    GameProperties.MasterVolume_Sound += 0.025f;
                                }
                            }

                            if (Keyboard.GetState().IsKeyDown(Keys.Left))
                            {
                                if (GameProperties.MasterVolume_ChangeIndex == 0)
                                {
                                    GameProperties.MasterVolume_Music -= 0.025f;
                                }
                                else
                                {
                                    GameProperties.MasterVolume_Sound -= 0.025f;
                                }
                            }

                            if (GamePad.GetState(GameProperties.playerIndex).ThumbSticks.Left.X != 0)
                            {
                                if (GameProperties.MasterVolume_ChangeIndex == 0)
                                {
                                    GameProperties.MasterVolume_Music += GamePad.GetState(GameProperties.playerIndex).ThumbSticks.Left.X / 10;
                                }
                                else
                                {
                                    GameProperties.MasterVolume_Sound += GamePad.GetState(GameProperties.playerIndex).ThumbSticks.Left.X / 10;
                                }
                            }
                            if (GamePad.GetState(GameProperties.playerIndex).DPad.Left == ButtonState.Pressed)
                            {
                                if (GameProperties.MasterVolume_ChangeIndex == 0)
                                {
                                    GameProperties.MasterVolume_Music -= 0.025f;
                                }
                                else
                                {
                                    GameProperties.MasterVolume_Sound -= 0.025f;
                                }
                            }
                            if (GamePad.GetState(GameProperties.playerIndex).DPad.Right == ButtonState.Pressed)
                            {
                                if (GameProperties.MasterVolume_ChangeIndex == 0)
                                {
                                    GameProperties.MasterVolume_Music += 0.025f;
                                }
                                else
                                {
                                    GameProperties.MasterVolume_Sound += 0.025f;
                                }
                            }

                            if (GameProperties.MasterVolume_Sound > 1)
                            {
                                GameProperties.MasterVolume_Sound = 1;
                            }
                            if (GameProperties.MasterVolume_Sound < 0)
                            {
                                GameProperties.MasterVolume_Sound = 0;
                            }

                            if (GameProperties.MasterVolume_Music > 1)
                            {
                                GameProperties.MasterVolume_Music = 1;
                            }
                            if (GameProperties.MasterVolume_Music < 0)
                            {
                                GameProperties.MasterVolume_Music = 0;
                            }
                            #endregion
                        }
                    }
                    catch (Exception)
                    {
                        GameProperties.ResetStuff();
                        Messages.AddMessage("Recover", "Smooth Operators has tried to recover from a potential error.\n\nPlease contact us by email\nsupport@studio.example\n\nError code: U9", 2, false, true, "Error", Generals.WorkerType.None);
                    }
                    #endregion


                    #region ~_DON'T SAVE ARE YOU SURE?
                    if (GameProperties.PlayState == Generals.PlayStates.DontSaveAreYouSure)
                    {
                        if (PCButtons.CategoryExist("DontSave") == false)
                        {
                            PCButtons.AddButton(0, new Rectangle(430, 650, 200, 50), "DontSave");
                            PCButtons.AddButton(1, new Rectangle(650, 650, 200, 50), "DontSave");
                        }

                        GameProperties.MenuTmpIndex = PCButtons.MouseOver("DontSave");

                        if (PCButtons.isClicked("DontSave"))
                        {
                            if (GameProperties.MenuTmpIndex == 0) //Button YES
                            {
                                GameProperties.CallCenterIsFading = true;
                                GameProperties.QuitSave = false;
                                Menu.isLoading = false;
                                GameProperties.PlayState = Generals.PlayStates.Playing;
                            }

                            if (GameProperties.MenuTmpIndex == 1) //Button NO
                            {
                                GameProperties.PlayState = Generals.PlayStates.Playing;
                            }

                            PCButtons.ClearButtons("DontSave");
                        }

                        if (Generals.KeyPressed(Keys.Escape))
                        {
                            PCButtons.ClearButtons("DontSave");
                            GameProperties.PlayState = Generals.PlayStates.Playing;
                        }
                    }
                    #endregion


                    #region ~_DAILY OVERALL REPORT
                    if (GameProperties.PlayState == Generals.PlayStates.DailyReports)
                    {
                        if (PCButtons.CategoryExist("Reports") == false)
                        {
                            PCButtons.AddButton(0, new Rectangle(200, 650, 250, 50), "Reports");
                            PCButtons.AddButton(1, new Rectangle(475, 650, 250, 50), "Reports");
                            PCButtons.AddButton(2, new Rectangle(850, 650, 175, 50), "Reports");
                        }

                        GameProperties.MenuTmpIndex = PCButtons.MouseOver("Reports");

                        if (PCButtons.isClicked("Reports"))
                        {
                            if (GameProperties.MenuTmpIndex == 0) //Button PREVIOUS
                            {
                                if (GameProperties.ReportIndex > -1)
                                {
                                    GameProperties.ReportIndex--;
                                }
                                else if (GameProperties.ReportIndex == -1)
                                {
                                    GameProperties.ReportIndex = Generals.GetTopClientIndex() - 1;
                                }
                            }

                            if (GameProperties.MenuTmpIndex == 1) //Button NEXT
                            {
                                if (GameProperties.ReportIndex < Generals.GetTopClientIndex() - 1)
                                {
                                    GameProperties.ReportIndex++;
                                }
                                else if (GameProperties.ReportIndex == Generals.GetTopClientIndex() - 1)
                                {
                                    GameProperties.ReportIndex = -1;
                                }
                            }

                            if (GameProperties.MenuTmpIndex == 2) //Button CLOSE
                            {
                                if (GameProperties.Report_IsRTM)
                                {
                                    GameProperties.PlayState = Generals.PlayStates.Playing;
                                }
                                else
                                {
                                    GameProperties.PlayState = Generals.PlayStates.WantToSave;
                                }
                                PCButtons.ClearButtons("Reports");
                            }

                        }

                        if (Generals.KeyPressed(Keys.Escape))
                        {
                            PCButtons.ClearButtons("Reports");
                            if (GameProperties.Report_IsRTM)
                            {
                                GameProperties.PlayState = Generals.PlayStates.Playing;
                            }
                            else
                            {
                                GameProperties.PlayState = Generals.PlayStates.WantToSave;
                            }
                        }
                    }
                    #endregion
                    #region ~_PLAYSTATE -> Tutorial
                    if (GameProperties.PlayState == Generals.PlayStates.Tutorial)
                    {
                        if (PCButtons.CategoryExist("Tutorial") == false)
                        {
                            PCButtons.AddButton(0, new Rectangle(250, 650, 175, 50), "Tutorial");
                            PCButtons.AddButton(1, new Rectangle(450, 650, 175, 50), "Tutorial");
                            PCButtons.AddButton(2, new Rectangle(900, 650, 175, 50), "Tutorial");
                        }

                        GameProperties.MenuTmpIndex = PCButtons.MouseOver("Tutorial");

                        if (PCButtons.isClicked("Tutorial"))
                        {
                            if (GameProperties.MenuTmpIndex == 0) // PREVIOUS
                            {
                                if (GameProperties.Tutorial_Active > 0)
                                {
                                    GameProperties.Tutorial_Active--;
                                }
                            }
                            else if (GameProperties.MenuTmpIndex == 1) // NEXT
                            {
                                if (GameProperties.Tutorial_Active < 6)
                                {
                                    GameProperties.Tutorial_Active++;
                                }
                            }
                            else if (GameProperties.MenuTmpIndex == 2) // CLOSE
                            {
                                if (MyCallcenter.Day == 1 && MyCallcenter.Game_Time.TimeOfDay.Hours == 8 && MyCallcenter.Game_Time.TimeOfDay.Minutes == 0)
                                {
                                    GameProperties.PlayState = Generals.PlayStates.ShowFirstContract;
                                    GameProperties.ChoseClientIndex = 0;
                                    GameProperties.MenuScrollOffset = 0;
                                }
                                else
                                {
                                    GameProperties.PlayState = Generals.PlayStates.Playing;
                                }


                                GameProperties.Game_Speed = 1;
                                PCButtons.ClearButtons("Tutorial");
                            }
                        }

                        if (Generals.KeyPressed(Keys.Escape))
                        {
                            if (MyCallcenter.Day == 1 && MyCallcenter.Game_Time.TimeOfDay.Hours == 8 && MyCallcenter.Game_Time.TimeOfDay.Minutes == 0)
                            {
                                GameProperties.PlayState = Generals.PlayStates.ShowFirstContract;
                                GameProperties.ChoseClientIndex = 0;
                                GameProperties.MenuScrollOffset = 0;
                            }
                            else
                            {
                                GameProperties.PlayState = Generals.PlayStates.Playing;
                            }


                            GameProperties.Game_Speed = 1;
                            PCButtons.ClearButtons("Tutorial");
                        }
                    }
                    #endregion
                    
                    
                    #region ~_PLAYSTATE -> MOVING WORKER
                    try
                    {
                        if (GameProperties.PlayState == Generals.PlayStates.MovingWorker)
                        {
                            if (PCButtons.CategoryExist("Moving") == false)
                            {
                                PCButtons.AddCloseButton("Moving");
                            }
                            GameProperties.MenuTmpIndex = PCButtons.MouseOver("Moving");


                            if (PCButtons.isClicked("Moving") || Generals.KeyPressed(Keys.Escape))
                            {
                                GameProperties.PlayState = Generals.PlayStates.ShowingProperties_Worker;
                                GameProperties.prevMouse = Mouse.GetState();
                                PCButtons.ClearButtons("Moving");
                            }


                            GameProperties.Moving_Worker.Position = GameProperties.CursorPosition;
                            GameProperties.Moving_Worker.CollRect.X = (int)GameProperties.Moving_Worker.Position.X;
                            GameProperties.Moving_Worker.CollRect.Y = (int)GameProperties.Moving_Worker.Position.Y;


                            GameProperties.Moving_Worker_IsLegal_Position = ShopMenu.WorkerPlacementLegality();

                            if (GameProperties.Moving_Worker_IsLegal_Position == false)
                            {
                                GameProperties.Moving_Worker_IsLegal_Position = ShopMenu.WorkerSwapLegality();
                            }

                            #region ~_ACCEPT AND FINISH
                            if (Generals.MouseClicked())
                            {
                                if (GameProperties.Moving_Worker_IsLegal_Position == true)
                                {
                                    if (ShopMenu.WorkerSwapLegality() == true)
                                    {
                                        int FirstWorkerIndex = GameProperties.Moving_Worker.WorkerIndex;
                                        Point FirstWorkerPos = new Point(GameProperties.Moving_Worker.BuildingIndex, GameProperties.Moving_Worker.WorkstationIndex);

                                        int SecondWorkerIndex = MyCallcenter.MyBuildings[ShopMenu.CollPoint.X].Workstations[ShopMenu.CollPoint.Y].WorkerListIndex;
                                        Point SecondWorkerPosition = new Point(ShopMenu.CollPoint.X, ShopMenu.CollPoint.Y);

                                        MyCallcenter.MyBuildings[SecondWorkerPosition.X].Workstations[SecondWorkerPosition.Y].Occupied = true;
                                        MyCallcenter.MyBuildings[SecondWorkerPosition.X].Workstations[SecondWorkerPosition.Y].WorkerListIndex = FirstWorkerIndex;
                                        MyCallcenter.MyWorkers[FirstWorkerIndex].BuildingIndex = SecondWorkerPosition.X;
                                        MyCallcenter.MyWorkers[FirstWorkerIndex].WorkstationIndex = SecondWorkerPosition.Y;

                                        if (MyCallcenter.MyWorkers[FirstWorkerIndex].WorkerState == Generals.WorkerStates.Working)
                                        {
                                            MyCallcenter.MyWorkers[FirstWorkerIndex].GoToDestination(Generals.DestinationTypes.Workplace);
                                        }

                                        MyCallcenter.MyBuildings[FirstWorkerPos.X].Workstations[FirstWorkerPos.Y].Occupied = true;
                                        MyCallcenter.MyBuildings[FirstWorkerPos.X].Workstations[FirstWorkerPos.Y].WorkerListIndex = SecondWorkerIndex;
                                        MyCallcenter.MyWorkers[SecondWorkerIndex].BuildingIndex = FirstWorkerPos.X;
                                        MyCallcenter.MyWorkers[SecondWorkerIndex].WorkstationIndex = FirstWorkerPos.Y;

                                        if (MyCallcenter.MyWorkers[SecondWorkerIndex].WorkerState == Generals.WorkerStates.Working)
                                        {
                                            MyCallcenter.MyWorkers[SecondWorkerIndex].GoToDestination(Generals.DestinationTypes.Workplace);
                                        }

                                        GameProperties.PlayState = Generals.PlayStates.Playing;
                                        Messages.AddMessage("Moving", "Your employees has now swapped workstations!", 2, false, false, "Moving", Generals.WorkerType.None);
                                    }
                                    else
                                    {
                                        MyCallcenter.MyBuildings[GameProperties.Moving_Worker.BuildingIndex].Workstations[GameProperties.Moving_Worker.WorkstationIndex].Occupied = false;
                                        MyCallcenter.MyBuildings[GameProperties.Moving_Worker.BuildingIndex].Workstations[GameProperties.Moving_Worker.WorkstationIndex].WorkerListIndex = -1;

                                        MyCallcenter.MyBuildings[ShopMenu.CollPoint.X].Workstations[ShopMenu.CollPoint.Y].Occupied = true;
                                        MyCallcenter.MyBuildings[ShopMenu.CollPoint.X].Workstations[ShopMenu.CollPoint.Y].WorkerListIndex = GameProperties.Moving_Worker.WorkerIndex;
                                        MyCallcenter.MyWorkers[GameProperties.Moving_Worker.WorkerIndex].BuildingIndex = ShopMenu.CollPoint.X;
                                        MyCallcenter.MyWorkers[GameProperties.Moving_Worker.WorkerIndex].WorkstationIndex = ShopMenu.CollPoint.Y;


                                        if (MyCallcenter.MyWorkers[GameProperties.Moving_Worker.WorkerIndex].WorkerState == Generals.WorkerStates.Working)
                                        {
                                            MyCallcenter.MyWorkers[GameProperties.Moving_Worker.WorkerIndex].GoToDestination(Generals.DestinationTypes.Workplace);
                                        }

                                        GameProperties.PlayState = Generals.PlayStates.Playing;
                                        Messages.AddMessage("Moving", "Your employee has now moved to another workstation!", 2, false, false, "Moving", Generals.WorkerType.None);
                                    }
                                }
                                else
                                {
                                    Messages.AddMessage("Sorry", ShopMenu.PlacementIsIllegal_Reason, 2, false, false, "Moving", Generals.WorkerType.None);
                                }
                            }
                            #endregion
                        }
                    }
                    catch (Exception)
                    {
                        GameProperties.ResetStuff();
                        Messages.AddMessage("Recover", "Smooth Operators has tried to recover from a potential error.\n\nPlease contact us by email\nsupport@studio.example\n\nError code: U10", 2, false, true, "Error", Generals.WorkerType.None);
                    }
                    #endregion


                    #region ~_DECONSTRUCT INFO
                    try
                    {
                        if (GameProperties.PlayState == Generals.PlayStates.DeconstructAreYouSure)
                        {
                            if (PCButtons.CategoryExist("Deconstruct") == false)
                            {
                                PCButtons.AddYesNoButtons("Deconstruct");
                            }

                            GameProperties.MenuTmpIndex = PCButtons.MouseOver("Deconstruct");

                            #region ~PCBUTTONS
                            if (PCButtons.isClicked("Deconstruct"))
                            {
                                if (GameProperties.MenuTmpIndex == 0) // NO
                                {
                                    GameProperties.PlayState = Generals.PlayStates.Playing;
                                }

                                if (GameProperties.Show_ObjectType == Generals.ObjectTypes.Building && GameProperties.MenuTmpIndex == 1) // Building: YES
                                {
                                    #region ~_Free Up Cells
                                    int GridPos = (int)MyCallcenter.MyBuildings[GameProperties.Show_Index[0]].PositionGrid.X / 150;
                                    int Floor = (MyCallcenter.MyBuildings[GameProperties.Show_Index[0]].Floor * 2);
                                    for (int i = GridPos; i < GridPos + 4; i++)
                                    {
                                        MyCallcenter.MyMap.layout[Floor][i] = 0;
                                    }

                                    if (MyCallcenter.MyBuildings[GameProperties.Show_Index[0]].Floor == MyCallcenter.TopFloor)
                                    {
                                        for (int i = GridPos - 2; i < GridPos + 2; i++)
                                        {
                                            if (i > 2 && MyCallcenter.MyMap.layout[Floor][GridPos - 2] != 2)
                                            {
                                                MyCallcenter.MyMap.layout[Floor + 2][i] = 1;
                                            }
                                        }
                                        for (int i = GridPos + 2; i < GridPos + 6; i++)
                                        {
                                            if (i < 30 && MyCallcenter.MyMap.layout[Floor][GridPos + 7] != 2)
                                            {
                                                MyCallcenter.MyMap.layout[Floor + 2][i] = 1;
                                            }
                                        }

                                        if (Generals.BuildingsOnTopFloor() == 1)
                                        {
                                            MyCallcenter.TopFloor -= 1;
                                        }
                                    }

                                    #endregion

                                    MyCallcenter.MyBuildings[GameProperties.Show_Index[0]].Alive = false;

                                    MyCallcenter.DetermineBuildingFillers();
                                    GameProperties.PlayState = Generals.PlayStates.Playing;
                                    MyCallcenter.Game_Cash += 1000;
                                    Assets.SFX_CashRegister.Play(0.7f * GameProperties.MasterVolume_Sound, 0.0f, 0.0f);
                                }

                                if (GameProperties.Show_ObjectType == Generals.ObjectTypes.Elevator && GameProperties.MenuTmpIndex == 1) // Elevator: YES
                                {
                                    MyCallcenter.MyElevators[GameProperties.Show_Index[0]].WillDeconstruct = true;
                                    if (MyCallcenter.MyElevators[GameProperties.Show_Index[0]].IsAnyoneUsing(GameProperties.Show_Index[0]))
                                    {
                                        Messages.AddMessage("Information", "Your Elevator will deconstruct as soon as it is not in use by anyone!", 4, false, false, "", Generals.WorkerType.None);
                                    }
                                    GameProperties.PlayState = Generals.PlayStates.Playing;
                                }

                                if (GameProperties.Show_ObjectType == Generals.ObjectTypes.FlowTube && GameProperties.MenuTmpIndex == 1) // FlowTube: YES
                                {
                                    MyCallcenter.MyFlowTubes[GameProperties.Show_Index[0]].WillDeconstruct = true;
                                    if (MyCallcenter.MyFlowTubes[GameProperties.Show_Index[0]].IsAnyoneUsing(GameProperties.Show_Index[0]))
                                    {
                                        Messages.AddMessage("Information", "Your FlowTube will deconstruct as soon as it is not in use by anyone!", 4, false, false, "", Generals.WorkerType.None);
                                    }
                                    GameProperties.PlayState = Generals.PlayStates.Playing;
                                }

                                if (GameProperties.Show_ObjectType == Generals.ObjectTypes.Teleport && GameProperties.MenuTmpIndex == 1) // Teleport:  YES
                                {
                                    MyCallcenter.MyTeleports[GameProperties.Show_Index[0]].WillDeconstruct = true;
                                    if (MyCallcenter.MyTeleports[GameProperties.Show_Index[0]].IsAnyoneUsing(GameProperties.Show_Index[0]))
                                    {
                                        Messages.AddMessage("Information", "Your Teleport will deconstruct as soon as it is not in use by anyone!", 4, false, false, "", Generals.WorkerType.None);
                                    }
                                    GameProperties.PlayState = Generals.PlayStates.Playing;
                                }

                                GameProperties.prevMouse = Mouse.GetState();
                                PCButtons.ClearButtons("Deconstruct");
                            }
                            #endregion

                            if (Generals.KeyPressed(Keys.Escape))
                            {
                                GameProperties.PlayState = Generals.PlayStates.Playing;
                                PCButtons.ClearButtons("Deconstruct");
                            }

                        }
                    }
                    catch (Exception)
                    {
                        GameProperties.ResetStuff();
                        Messages.AddMessage("Recover", "Smooth Operators has tried to recover from a potential error.\n\nPlease contact us by email\nsupport@studio.example\n\nError code: U11", 2, false, true, "Error", Generals.WorkerType.None);
                    }
                    #endregion


                    #region ~_CHANGE SCHEDULE
                    try
                    {
                        if (GameProperties.PlayState == Generals.PlayStates.ChangeSchedule)
                        {
                            float MinutesPerPixel = 5.218978f;

                            if (PCButtons.CategoryExist("Schedule") == false)
                            {
                                PCButtons.AddYesNoButtons("Schedule");
                            }
                            GameProperties.MenuTmpIndex = PCButtons.MouseOver("Schedule");

                            if (Generals.MouseClicked())
                            {
                                if (GameProperties.PCMouseRect.Intersects(GameProperties.Schedule_Rect))
                                {
                                    GameProperties.isDraggingSlider = true;
                                }
                            }

                            if (Mouse.GetState().LeftButton == ButtonState.Released)
                            {
                                GameProperties.isDraggingSlider = false;
                            }

                            if (Generals.KeyPressed(Keys.Escape))
                            {
                                GameProperties.PlayState = Generals.PlayStates.ShowingProperties_Worker;
                                GameProperties.prevKeyb = Keyboard.GetState();
                                GameProperties.prevGamep = GamePad.GetState(GameProperties.playerIndex);
                                MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Schedule_Change = 0;
                                PCButtons.ClearButtons("Schedule");
                            }

                            if (PCButtons.isClicked("Schedule"))
                            {
                                if (GameProperties.MenuTmpIndex == 0) // Cancel
                                {
                                    GameProperties.PlayState = Generals.PlayStates.ShowingProperties_Worker;
                                    GameProperties.prevKeyb = Keyboard.GetState();
                                    GameProperties.prevGamep = GamePad.GetState(GameProperties.playerIndex);
                                    MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Schedule_Change = 0;
                                }

                                if (GameProperties.MenuTmpIndex == 1) // Accept
                                {
                                    GameProperties.PlayState = Generals.PlayStates.ShowingProperties_Worker;
                                    GameProperties.prevKeyb = Keyboard.GetState();
                                    GameProperties.prevGamep = GamePad.GetState(GameProperties.playerIndex);
                                }
                                PCButtons.ClearButtons("Schedule");
                                GameProperties.prevMouse = Mouse.GetState();
                            }

                            if (GameProperties.isDraggingSlider)
                            {
                                int DragXPos = Mouse.GetState().X - 503;

                                int newPos = (int)(DragXPos * MinutesPerPixel);

                                double EndTimeMins = MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Time_EndsWork.TimeOfDay.TotalMinutes;
                                double StartTimeMins = MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Time_StartWork.TimeOfDay.TotalMinutes;
                                int WorkedMinutes = (int)(EndTimeMins - StartTimeMins);


                                if (MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].WorkerType != Generals.WorkerType.ServiceStaff_Janitor)
                                {
                                    if (newPos > 0 && newPos + WorkedMinutes < 1420)
                                    {
                                        MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Schedule_Change = newPos - (int)MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Time_StartWork.TimeOfDay.TotalMinutes;
                                    }
                                }
                                else
                                {
                                    if (newPos + WorkedMinutes > 5 && newPos < 1435)
                                    {
                                        MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Schedule_Change = newPos - (int)MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Time_StartWork.TimeOfDay.TotalMinutes;
                                    }
                                }
                            }

                            // SCROLL SEL
                            if (Keyboard.GetState().IsKeyDown(Keys.Up) && GameProperties.prevKeyb.IsKeyUp(Keys.Up))
                            {
                                if (MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].WorkerType != Generals.WorkerType.ServiceStaff_Janitor)
                                {
                                    if (MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Time_EndsWork.AddMinutes(MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Schedule_Change).TimeOfDay < new TimeSpan(23, 50, 0))
                                    {
                                        MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Schedule_Change += 5;
                                    }
                                }
                                else
                                {
                                    if (MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Time_StartWork.AddMinutes(MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Schedule_Change).TimeOfDay < new TimeSpan(23, 50, 0))
                                    {
                                        MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Schedule_Change += 5;
                                    }
                                }
                            }
                            if (Keyboard.GetState().IsKeyDown(Keys.Down) && GameProperties.prevKeyb.IsKeyUp(Keys.Down))
                            {
                                if (MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].WorkerType != Generals.WorkerType.ServiceStaff_Janitor)
                                {
                                    if (MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Time_StartWork.AddMinutes(MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Schedule_Change).TimeOfDay > new TimeSpan(0, 10, 0))
                                    {
                                        MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Schedule_Change -= 5;
                                    }
                                }
                                else
                                {
                                    if (MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Time_EndsWork.AddMinutes(MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Schedule_Change).TimeOfDay > new TimeSpan(0, 10, 0))
                                    {
                                        MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Schedule_Change -= 5;
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                        GameProperties.ResetStuff();
                        Messages.AddMessage("Recover", "Smooth Operators has tried to recover from a potential error.\n\nPlease contact us by email\nsupport@studio.example\n\nError code: U12", 2, false, true, "Error", Generals.WorkerType.None);
                    }
                    #endregion


                    #region ~_CHANGE SALARY
                    try
                    {
                        if (GameProperties.PlayState == Generals.PlayStates.ChangeSalary)
                        {
                            if (PCButtons.CategoryExist("Salary") == false)
                            {
                                PCButtons.AddYesNoButtons("Salary");
                            }
                            GameProperties.MenuTmpIndex = PCButtons.MouseOver("Salary");

                            if (Generals.MouseClicked())
                            {
                                if (GameProperties.PCMouseRect.Intersects(GameProperties.Salary_Rect))
                                {
                                    GameProperties.isDraggingSlider = true;
                                }
                            }


                            if (GameProperties.isDraggingSlider)
                            {
                                float newPos = Mouse.GetState().X - 503;
                                newPos /= 100;
                                newPos *= 3.7f;

                                newPos *= 10;

                                newPos += -MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Salary_Total();

                                if (MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Salary_Total() + newPos > 0 && MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Salary_Total() + newPos <= 100)
                                {
                                    MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Salary_Change = (int)newPos;
                                }
                            }

                            if (Mouse.GetState().LeftButton == ButtonState.Released)
                            {
                                GameProperties.isDraggingSlider = false;
                            }

                            if (Generals.KeyPressed(Keys.Escape))
                            {
                                GameProperties.PlayState = Generals.PlayStates.ShowingProperties_Worker;
                                MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Salary_Change = 0;
                                PCButtons.ClearButtons("Salary");
                            }

                            if (PCButtons.isClicked("Salary"))
                            {
                                if (GameProperties.MenuTmpIndex == 0) // Cancel
                                {
                                    GameProperties.PlayState = Generals.PlayStates.ShowingProperties_Worker;
                                    MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Salary_Change = 0;
                                }

                                if (GameProperties.MenuTmpIndex == 1) // Accept
                                {
                                    GameProperties.PlayState = Generals.PlayStates.ShowingProperties_Worker;
                                }

                                GameProperties.prevMouse = Mouse.GetState();
                                PCButtons.ClearButtons("Salary");
                            }
                        }
                    }
                    catch (Exception)
                    {
                        GameProperties.ResetStuff();
                        Messages.AddMessage("Recover", "Smooth Operators has tried to recover from a potential error.\n\nPlease contact us by email\nsupport@studio.example\n\nError code: U13", 2, false, true, "Error", Generals.WorkerType.None);
                    }
                    #endregion


                    #region ~_WORKER OR BUILDING SELECTED
                    if (GameProperties.PlayState == Generals.PlayStates.ShowingProperties_Building || GameProperties.PlayState == Generals.PlayStates.ShowingProperties_Transport || GameProperties.PlayState == Generals.PlayStates.ShowingProperties_Worker)
                    {
                        #region ~_WORKER PROPERTIES
                        if (GameProperties.Show_ObjectType == Generals.ObjectTypes.Worker)
                        {
                            try
                            {
                                #region ~_ADD WORKER CONTROLS
                                if (PCButtons.CategoryExist("WorkerProperties") == false)
                                {

                                    for (int i = 0; i < Generals.Properties_Menu_Worker.Count(); i++)
                                    {
                                        PCButtons.AddButton(i, new Rectangle(530, 250 + (i * 45), (int)(Assets.inGameMenuTextures[1].Width * 0.8f), (int)(Assets.inGameMenuTextures[1].Height * 0.8f)), "WorkerProperties");
                                    }

                                    PCButtons.AddCloseButton("WorkerProperties");

                                    PCButtons.AddButton(11, new Rectangle(790, 650, 200, 50), "WorkerProperties");
                                }
                                #endregion


                                GameProperties.MenuTmpIndex = PCButtons.MouseOver("WorkerProperties");

                                if (PCButtons.isClicked("WorkerProperties"))
                                {
                                    if (PCButtons.MouseOver("WorkerProperties") < 10)
                                    {
                                        Generals.Properties_MenuIndex = GameProperties.MenuTmpIndex;
                                    }
                                    else if (PCButtons.MouseOver("WorkerProperties") == 10)
                                    {
                                        PCButtons.ClearButtons("WorkerProperties");
                                        if (GameProperties.Filter_ReturnToFilter)
                                        {
                                            GameProperties.PlayState = Generals.PlayStates.MyEmployees;
                                        }
                                        else if (GameProperties.HRREport_ReturnTo)
                                        {
                                            GameProperties.PlayState = Generals.PlayStates.HRReport;
                                        }
                                        else
                                        {
                                            GameProperties.PlayState = Generals.PlayStates.Playing;
                                        }
                                    }
                                }

                                if (Generals.KeyPressed(Keys.Escape))
                                {
                                    PCButtons.ClearButtons("WorkerProperties");
                                    if (GameProperties.Filter_ReturnToFilter)
                                    {
                                        GameProperties.PlayState = Generals.PlayStates.MyEmployees;
                                    }
                                    else if (GameProperties.HRREport_ReturnTo)
                                    {
                                        GameProperties.PlayState = Generals.PlayStates.HRReport;
                                    }
                                    else
                                    {
                                        GameProperties.PlayState = Generals.PlayStates.Playing;
                                    }
                                }

                                if (PCButtons.isClicked(11, "WorkerProperties"))
                                {
                                    if (MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Quitted)
                                    {
                                        Messages.AddMessage("Alert!", "No actions can be performed because\nyour employee has quit!", 4, false, false, "", Generals.WorkerType.None);
                                        GameProperties.ShowProperties = false;
                                        GameProperties.PlayState = Generals.PlayStates.Playing;

                                    }
                                    else if (MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Fired)
                                    {
                                        Messages.AddMessage("Alert!", "No actions can be performed because\nyour employee has been fired!", 4, false, false, "", Generals.WorkerType.None);
                                        GameProperties.ShowProperties = false;
                                        GameProperties.PlayState = Generals.PlayStates.Playing;
                                    }
                                    else
                                    {

                                        if (Generals.Properties_MenuIndex == 0) // OPEN EDUCATION MENU
                                        {
                                            if ((int)MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].WorkerUpgrade < 2)
                                            {
                                                if ((int)MyCallcenter.MaxUpgrade > (int)MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].WorkerUpgrade)
                                                {
                                                    GameProperties.PlayState = Generals.PlayStates.UpgradeWorker;
                                                    GameProperties.ShowProperties = false;
                                                }
                                                else
                                                {
                                                    GameProperties.PlayState = Generals.PlayStates.Playing;
                                                    Messages.AddMessage("No can do!", "Sorry, but this education is not available yet!\nHire Project Managers to unlock this feature!", 4, false, true, "Upgrade", Generals.WorkerType.None);
                                                    GameProperties.prevGamep = GamePad.GetState(GameProperties.playerIndex);
                                                }
                                            }
                                            else
                                            {
                                                Messages.AddMessage("No can do!", "While it's great that you want to\neducate, there are no more educations available!", 2, false, true, "Upgrade", Generals.WorkerType.None);
                                            }
                                        }

                                        if (Generals.Properties_MenuIndex == 2) // OPEN CHANGE SCHEDULE
                                        {
                                            if (MyCallcenter.HasHR)
                                            {
                                                GameProperties.PlayState = Generals.PlayStates.ChangeSchedule;
                                            }
                                            else
                                            {
                                                Messages.AddMessage("Info!", "You can not change schedules unless you hire Human Resources staff first.", 2, false, true, "Info", Generals.WorkerType.Receptionist);
                                                GameProperties.PlayState = Generals.PlayStates.Playing;
                                            }
                                        }

                                        if (Generals.Properties_MenuIndex == 3) // OPEN CHANGE SALARY
                                        {
                                            GameProperties.PlayState = Generals.PlayStates.ChangeSalary;
                                        }

                                        if (Generals.Properties_MenuIndex == 4) // OPEN MOVE WORKER
                                        {
                                            GameProperties.Moving_Worker = new Worker_Moving_Copy();
                                            GameProperties.Moving_Worker.GetCopy(GameProperties.Show_Index[0]);
                                            GameProperties.PlayState = Generals.PlayStates.MovingWorker;
                                        }

                                        if (Generals.Properties_MenuIndex == 5) // OPEN VACATION YOU SURE
                                        {
                                            GameProperties.PlayState = Generals.PlayStates.VacationAreYouSure;
                                        }

                                        if (Generals.Properties_MenuIndex == 6) // OPEN FIRE YOU SURE
                                        {
                                            Worker tmpWorker = MyCallcenter.MyWorkers[GameProperties.Show_Index[0]];

                                            bool CanDoIt = true;
                                            if (tmpWorker.WalkingTargets.Count > 0)
                                            {
                                                if (tmpWorker.WalkingTargets[0].TargetObject == Generals.TargetObjectType.Floor ||
                                                    tmpWorker.WalkingTargets[0].TargetObject == Generals.TargetObjectType.ElevatorCart ||
                                                    tmpWorker.WalkingTargets[0].TargetObject.ToString().Contains("Exit") ||
                                                    tmpWorker.WalkingTargets[0].TargetObject.ToString().Contains("Enter"))
                                                {
                                                    CanDoIt = false;
                                                }
                                            }

                                            if (CanDoIt == true)
                                            {
                                                GameProperties.PlayState = Generals.PlayStates.FireAreYouSure;
                                            }
                                            else
                                            {
                                                Messages.AddMessage("Alert!", "Employee can not be fired just now.\nTry again in a little while.", 2, false, false, "", Generals.WorkerType.None);
                                                GameProperties.PlayState = Generals.PlayStates.Playing;
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception)
                            {
                                GameProperties.ResetStuff();
                                Messages.AddMessage("Recover", "Smooth Operators has tried to recover from a potential error.\n\nPlease contact us by email\nsupport@studio.example\n\nError code: U14", 2, false, true, "Error", Generals.WorkerType.None);
                            }
                        }
                        #endregion


                        #region ~_MOUSE OVER BUILDING - SHOW PROPERTIES
                        if (GameProperties.Show_ObjectType == Generals.ObjectTypes.Building)
                        {
                            try
                            {
                                if (PCButtons.CategoryExist("Properties") == false)
                                {
                                    if ((int)MyCallcenter.MyBuildings[GameProperties.Show_Index[0]].BuildingType == 0)
                                    {
                                        PCButtons.AddPropertiesSelection4("Properties");
                                    }
                                    else
                                    {
                                        PCButtons.AddPropertiesSelection("Properties");
                                    }
                                }

                                GameProperties.MenuTmpIndex = PCButtons.MouseOver("Properties");

                                if (Generals.KeyPressed(Keys.Escape))
                                {
                                    GameProperties.PlayState = Generals.PlayStates.Playing;
                                    PCButtons.ClearButtons("Properties");
                                }

                                if (PCButtons.isClicked("Properties"))
                                {
                                    if (GameProperties.MenuTmpIndex == 0) // NO
                                    {
                                        GameProperties.PlayState = Generals.PlayStates.Playing;
                                    }

                                    if (GameProperties.MenuTmpIndex == 1) // YES - Upgrade
                                    {
                                        if ((int)MyCallcenter.MyBuildings[GameProperties.Show_Index[0]].BuildingUpgrade < 2)
                                        {
                                            if ((int)MyCallcenter.MaxUpgrade > (int)MyCallcenter.MyBuildings[GameProperties.Show_Index[0]].BuildingUpgrade)
                                            {
                                                GameProperties.PlayState = Generals.PlayStates.UpgradeBuilding;
                                                GameProperties.ShowProperties = false;
                                            }
                                            else
                                            {
                                                GameProperties.PlayState = Generals.PlayStates.Playing;
                                                Messages.AddMessage("No can do!", "Sorry, but this upgrade is not available yet!\nHire Project Managers to unlock this feature!", 4, false, false, "Upgrade", Generals.WorkerType.None);
                                            }
                                        }
                                        else
                                        {
                                            Messages.AddMessage("No can do!", "Sorry, but there are no more upgrades available!", 2, false, true, "Upgrade", Generals.WorkerType.None);
                                        }
                                    }

                                    if (GameProperties.MenuTmpIndex == 2) // YES - Deconstruct
                                    {
                                        Building myTmpBld = MyCallcenter.MyBuildings[GameProperties.Show_Index[0]];

                                        // Deconstruct regular building
                                        if ((int)myTmpBld.BuildingType < 3)
                                        {
                                            int OccCount = 0;
                                            for (int i = 0; i < 4; i++)
                                            {
                                                if (myTmpBld.Workstations[i].Occupied == true)
                                                {
                                                    OccCount++;
                                                }
                                            }

                                            if (OccCount > 0)
                                            {
                                                Messages.AddMessage("Sorry!", "This building has employees active.\nYou have to either move your employees\nor fire them before you can deconstruct this building.", 2, false, true, "Moving", Generals.WorkerType.None);
                                            }
                                            else
                                            {
                                                if (myTmpBld.Floor == MyCallcenter.TopFloor)
                                                {
                                                    #region ~_TOP FLOOR
                                                    if (Generals.WorkersOnTopFloor() > 0) //If there are employees on the top floor
                                                    {
                                                        #region ~_Check how many buildings are built
                                                        int BldCount = 0;
                                                        for (int i = 0; i < MyCallcenter.MyBuildings.Count; i++)
                                                        {
                                                            if (myTmpBld.Floor == MyCallcenter.MyBuildings[i].Floor)
                                                            {
                                                                BldCount++;
                                                            }
                                                        }
                                                        #endregion
                                                        if (BldCount > 1) //If there are more than 1 buildings on the top floor
                                                        {
                                                            GameProperties.PlayState = Generals.PlayStates.DeconstructAreYouSure;
                                                        }
                                                        else //If it is the last building, on the top floor
                                                        {
                                                            Messages.AddMessage("Sorry!", "You can't deconstruct your top floor while\nthere are still employees there.", 2, false, true, "Build", Generals.WorkerType.None);
                                                            GameProperties.PlayState = Generals.PlayStates.Playing;
                                                        }
                                                    }
                                                    else //If all the employees on this floor has been fired
                                                    {
                                                        GameProperties.PlayState = Generals.PlayStates.DeconstructAreYouSure;
                                                    }
                                                    #endregion
                                                }
                                                else // If it is not the top floor being deconstructed
                                                {
                                                    GameProperties.PlayState = Generals.PlayStates.DeconstructAreYouSure;
                                                }
                                            }
                                        }
                                        else // Deconstruct reception building
                                        {
                                            if (myTmpBld.Custs > 0)
                                            {
                                                Messages.AddMessage("Sorry!", "This building contains guests.\nYou can not deconstruct a building while it has guests.", 2, false, true, "Building", Generals.WorkerType.None);
                                            }
                                            else
                                            {
                                                int WrksHeadingTo = 0;
                                                for (int i = 0; i < MyCallcenter.MyWorkers.Count; i++)
                                                {
                                                    if (MyCallcenter.MyWorkers[i].WorkerState == Generals.WorkerStates.Walking)
                                                    {
                                                        if (MyCallcenter.MyWorkers[i].WalkingTargets.Count > 0)
                                                        {
                                                            if (MyCallcenter.MyWorkers[i].WalkingTargets[MyCallcenter.MyWorkers[i].WalkingTargets.Count - 1].BuildingID == GameProperties.Show_Index[0])
                                                            {
                                                                WrksHeadingTo++;
                                                            }
                                                        }
                                                    }
                                                }
                                                if (WrksHeadingTo == 0)
                                                {
                                                    if (Generals.BuildingsOnTopFloor() == 1)
                                                    {
                                                        if (Generals.WorkersOnTopFloor() > 1)
                                                        {
                                                            Messages.AddMessage("Sorry!", "You can't deconstruct your top floor while\nthere are still employees there.", 2, false, true, "Build", Generals.WorkerType.None);
                                                        }
                                                        else
                                                        {
                                                            GameProperties.PlayState = Generals.PlayStates.DeconstructAreYouSure;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        GameProperties.PlayState = Generals.PlayStates.DeconstructAreYouSure;
                                                    }
                                                }
                                                else
                                                {
                                                    Messages.AddMessage("Sorry!", "You can't deconstruct this building while\nemployees are headed for it.\n\nTry again later.", 2, false, true, "Build", Generals.WorkerType.None);
                                                }
                                            }
                                        }
                                    }

                                    if (GameProperties.MenuTmpIndex == 3) // YES - Show clients
                                    {
                                        GameProperties.ChoseClient_Change = true;
                                        GameProperties.ChoseClientBuildingID = GameProperties.Show_Index[0];
                                        GameProperties.PlayState = Generals.PlayStates.ChoseClient;
                                    }


                                    GameProperties.prevMouse = Mouse.GetState();
                                    PCButtons.ClearButtons("Properties");
                                }

                            }
                            catch (Exception)
                            {
                                GameProperties.ResetStuff();
                                Messages.AddMessage("Recover", "Smooth Operators has tried to recover from a potential error.\n\nPlease contact us by email\nsupport@studio.example\n\nError code: U15", 2, false, true, "Error", Generals.WorkerType.None);
                            }
                        }
                        #endregion


                        #region ~_MOUSE OVER TRANSPORT - SHOW PROPERTIES
                        if (GameProperties.Show_ObjectType == Generals.ObjectTypes.Elevator)
                        {
                            try
                            {
                                if (PCButtons.CategoryExist("Properties") == false)
                                {
                                    PCButtons.AddPropertiesSelection("Properties");
                                }

                                GameProperties.MenuTmpIndex = PCButtons.MouseOver("Properties");

                                if (Generals.KeyPressed(Keys.Escape))
                                {
                                    GameProperties.PlayState = Generals.PlayStates.Playing;
                                    PCButtons.ClearButtons("Properties");
                                }

                                if (PCButtons.isClicked("Properties"))
                                {
                                    if (GameProperties.MenuTmpIndex == 0) // NO 
                                    {
                                        GameProperties.PlayState = Generals.PlayStates.Playing;
                                    }

                                    if (GameProperties.MenuTmpIndex == 1) // YES - Upgrade elevator
                                    {
                                        if ((int)MyCallcenter.MyElevators[GameProperties.Show_Index[0]].Upgrades < 2)
                                        {
                                            if ((int)MyCallcenter.MaxUpgrade > (int)MyCallcenter.MyElevators[GameProperties.Show_Index[0]].Upgrades)
                                            {
                                                GameProperties.PlayState = Generals.PlayStates.UpgradeElevator;
                                                GameProperties.ShowProperties = false;
                                            }
                                            else
                                            {
                                                Messages.AddMessage("No can do!", "Sorry, but this upgrade is not available yet!\nHire Project Managers to unlock this feature!", 2, false, true, "Upgrade", Generals.WorkerType.None);
                                            }
                                        }
                                        else
                                        {
                                            Messages.AddMessage("No can do!", "Sorry, but there are no more upgrades available!", 2, false, true, "Upgrade", Generals.WorkerType.None);
                                        }
                                    }

                                    if (GameProperties.MenuTmpIndex == 2) // YES - Deconstruct Elevator
                                    {
                                        if (Generals.CountTransports() < 2)
                                        {
                                            Messages.AddMessage("Alert!", "There must be atleast one other form of\ntransport in your building before you can deconstruct this.", 2, false, true, "", Generals.WorkerType.None);
                                        }
                                        else
                                        {
                                            GameProperties.PlayState = Generals.PlayStates.DeconstructAreYouSure;
                                        }
                                    }

                                    GameProperties.prevMouse = Mouse.GetState();
                                    PCButtons.ClearButtons("Properties");
                                }

                            }
                            catch (Exception)
                            {
                                GameProperties.ResetStuff();
                                Messages.AddMessage("Recover", "Smooth Operators has tried to recover from a potential error.\n\nPlease contact us by email\nsupport@studio.example\n\nError code: U16", 2, false, true, "Error", Generals.WorkerType.None);
                            }

                        }
                        if (GameProperties.Show_ObjectType == Generals.ObjectTypes.FlowTube)
                        {
                            try
                            {
                                if (PCButtons.CategoryExist("Properties") == false)
                                {
                                    PCButtons.AddPropertiesSelection("Properties");
                                }

                                GameProperties.MenuTmpIndex = PCButtons.MouseOver("Properties");

                                if (Generals.KeyPressed(Keys.Escape))
                                {
                                    GameProperties.PlayState = Generals.PlayStates.Playing;
                                    PCButtons.ClearButtons("Properties");
                                }

                                if (PCButtons.isClicked("Properties"))
                                {
                                    if (GameProperties.MenuTmpIndex == 0) // NO 
                                    {
                                        GameProperties.PlayState = Generals.PlayStates.Playing;
                                    }

                                    if (GameProperties.MenuTmpIndex == 1) // YES - Upgrade FlowTube
                                    {
                                        if ((int)MyCallcenter.MyFlowTubes[GameProperties.Show_Index[0]].Upgrade < 2)
                                        {
                                            if ((int)MyCallcenter.MaxUpgrade > (int)MyCallcenter.MyFlowTubes[GameProperties.Show_Index[0]].Upgrade)
                                            {
                                                GameProperties.PlayState = Generals.PlayStates.UpgradeFlowtube;
                                                GameProperties.ShowProperties = false;
                                            }
                                            else
                                            {
                                                Messages.AddMessage("No can do!", "Sorry, but this upgrade is not available yet!\nHire Project Managers to unlock this feature!", 2, false, true, "Upgrade", Generals.WorkerType.None);
                                            }
                                        }
                                        else
                                        {
                                            Messages.AddMessage("No can do!", "Sorry, but there are no more upgrades available!", 2, false, true, "Upgrade", Generals.WorkerType.None);
                                        }
                                    }

                                    if (GameProperties.MenuTmpIndex == 2) // YES - Deconstruct 
                                    {
                                        if (Generals.CountTransports() < 2)
                                        {
                                            Messages.AddMessage("Alert!", "There must be atleast one other form of\ntransport in your building before you can deconstruct this.", 2, false, true, "", Generals.WorkerType.None);
                                        }
                                        else
                                        {
                                            GameProperties.PlayState = Generals.PlayStates.DeconstructAreYouSure;
                                        }
                                    }

                                }
                            }
                            catch (Exception)
                            {
                                GameProperties.ResetStuff();
                                Messages.AddMessage("Recover", "Smooth Operators has tried to recover from a potential error.\n\nPlease contact us by email\nsupport@studio.example\n\nError code: U17", 2, false, true, "Error", Generals.WorkerType.None);
                            }
                        }

                        if (GameProperties.Show_ObjectType == Generals.ObjectTypes.Teleport)
                        {
                            try
                            {
                                if (PCButtons.CategoryExist("Properties") == false)
                                {
                                    PCButtons.AddPropertiesSelection("Properties");
                                }

                                GameProperties.MenuTmpIndex = PCButtons.MouseOver("Properties");

                                if (Generals.KeyPressed(Keys.Escape))
                                {
                                    GameProperties.PlayState = Generals.PlayStates.Playing;
                                    PCButtons.ClearButtons("Properties");
                                }

                                if (PCButtons.isClicked("Properties"))
                                {
                                    if (GameProperties.MenuTmpIndex == 0) // NO 
                                    {
                                        GameProperties.PlayState = Generals.PlayStates.Playing;
                                    }

                                    if (GameProperties.MenuTmpIndex == 1) // YES - Upgrade Teleport
                                    {
                                        if ((int)MyCallcenter.MyTeleports[GameProperties.Show_Index[0]].Upgrade < 2)
                                        {
                                            if ((int)MyCallcenter.MaxUpgrade > (int)MyCallcenter.MyTeleports[GameProperties.Show_Index[0]].Upgrade)
                                            {
                                                GameProperties.PlayState = Generals.PlayStates.UpgradeTeleport;
                                                GameProperties.ShowProperties = false;
                                            }
                                            else
                                            {
                                                Messages.AddMessage("No can do!", "Sorry, but this upgrade is not available yet!\nHire Project Managers to unlock this feature!", 2, false, true, "Upgrade", Generals.WorkerType.None);
                                            }
                                        }
                                        else
                                        {
                                            Messages.AddMessage("No can do!", "Sorry, but there are no more upgrades available!!", 2, false, true, "Upgrade", Generals.WorkerType.None);
                                        }
                                    }

                                    if (GameProperties.MenuTmpIndex == 2) // YES - Deconstruct
                                    {
                                        if (Generals.CountTransports() < 2)
                                        {
                                            Messages.AddMessage("Alert!", "There must be atleast one other form of\ntransport in your building before you can deconstruct this.", 2, false, true, "", Generals.WorkerType.None);
                                        }
                                        else
                                        {
                                            GameProperties.PlayState = Generals.PlayStates.DeconstructAreYouSure;
                                        }
                                    }
                                }
                            }
                            catch (Exception)
                            {
                                GameProperties.ResetStuff();
                                Messages.AddMessage("Recover", "Smooth Operators has tried to recover from a potential error.\n\nPlease contact us by email\nsupport@studio.example\n\nError code: U18", 2, false, true, "Error", Generals.WorkerType.None);
                            }
                        }
                        GameProperties.prevMouse = Mouse.GetState();
                        PCButtons.ClearButtons("Properties");
                        #endregion
                    }
                    #endregion


                    #region ~_TOGGLE CAMERA TRACKING
                    if (GameProperties.PlayState == Generals.PlayStates.ShowingProperties_Worker && GameProperties.Show_ObjectType == Generals.ObjectTypes.Worker || (GameProperties.PlayState == Generals.PlayStates.UpgradeBuilding || GameProperties.PlayState == Generals.PlayStates.UpgradeElevator || GameProperties.PlayState == Generals.PlayStates.UpgradeFlowtube || GameProperties.PlayState == Generals.PlayStates.UpgradeTeleport || GameProperties.PlayState == Generals.PlayStates.UpgradeWorker) && GameProperties.Show_ObjectType == Generals.ObjectTypes.Worker || (GameProperties.PlayState == Generals.PlayStates.ChangeSalary || GameProperties.PlayState == Generals.PlayStates.ChangeSchedule))
                    {
                        if (MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].WorkerState == Generals.WorkerStates.Sleeping)
                        {
                            camera.TrackingPosition = MyCallcenter.MyBuildings[MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].BuildingIndex].Workstations[MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].WorkstationIndex].Position - new Vector2(350, 300);
                        }
                        else
                        {
                            camera.TrackingPosition = MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Position - new Vector2(350, 300);
                        }
                    }
                    else
                    {
                        camera.TrackingPosition = Vector2.Zero;
                    }
                    #endregion


                    #region ~_SHOW THE PROPERTIES
                    try
                    {

                        if (GameProperties.Current_Intersects && GameProperties.PlayState == Generals.PlayStates.Playing && Generals.MouseClicked())
                        {
                            if (GameProperties.Show_ObjectType != Generals.ObjectTypes.Workplace)
                            {
                                GameProperties.ShowProperties = true;
                                Generals.Properties_MenuIndex = 0;
                                if (GameProperties.Show_ObjectType == Generals.ObjectTypes.Building)
                                {
                                    GameProperties.PlayState = Generals.PlayStates.ShowingProperties_Building;
                                }

                                if (GameProperties.Show_ObjectType == Generals.ObjectTypes.Worker)
                                {
                                    GameProperties.PlayState = Generals.PlayStates.ShowingProperties_Worker;
                                    Generals.Properties_MenuIndex = 0;
                                }

                                if (GameProperties.Show_ObjectType == Generals.ObjectTypes.Elevator || GameProperties.Show_ObjectType == Generals.ObjectTypes.FlowTube || GameProperties.Show_ObjectType == Generals.ObjectTypes.Teleport)
                                {
                                    GameProperties.PlayState = Generals.PlayStates.ShowingProperties_Transport;
                                }
                            }
                            else
                            {
                                GameProperties.PlayState = Generals.PlayStates.ShowingProperties_Worker;
                                GameProperties.Show_ObjectType = Generals.ObjectTypes.Worker;
                                GameProperties.ShowProperties = true;
                            }

                        }
                    }
                    catch (Exception)
                    {
                        GameProperties.ResetStuff();
                        Messages.AddMessage("Recover", "Smooth Operators has tried to recover from a potential error.\n\nPlease contact us by email\nsupport@studio.example\n\nError code: U19", 2, false, true, "Error", Generals.WorkerType.None);
                    }
                    #endregion


                    #region ~_ZOOM
                    if (GameProperties.PlayState != Generals.PlayStates.EnterCode && GameProperties.PlayState != Generals.PlayStates.AskForCompanyName)
                    {
                        if (Keyboard.GetState().IsKeyDown(Keys.E))
                        {
                            if (camera.Zoom > 0.54f)
                            {
                                camera.Zoom -= 0.005f;
                                camera.Position -= new Vector2((camera.CurSize.X - camera.LastCurSize.X) / 2, 0);
                                camera.Position -= new Vector2(0, (camera.CurSize.Y - camera.LastCurSize.Y) / 2);
                            }
                        }

                        if (Keyboard.GetState().IsKeyDown(Keys.Q))
                        {
                            if (camera.Zoom < 1.11f)
                            {
                                camera.Zoom += 0.005f;
                                camera.Position += new Vector2((camera.LastCurSize.X - camera.CurSize.X) / 2, 0);
                                camera.Position += new Vector2(0, (camera.LastCurSize.Y - camera.CurSize.Y) / 2);
                            }
                        }

                        if (GameProperties.PlayState == Generals.PlayStates.Playing)
                        {
                            if (Mouse.GetState().ScrollWheelValue > GameProperties.prevMouse.ScrollWheelValue)
                            {
                                if (camera.Zoom > 0.54f)
                                {
                                    camera.Zoom -= 0.015f;
                                    camera.Position -= new Vector2((camera.CurSize.X - camera.LastCurSize.X) / 2, 0);
                                    camera.Position -= new Vector2(0, (camera.CurSize.Y - camera.LastCurSize.Y) / 2);
                                }
                            }

                            if (Mouse.GetState().ScrollWheelValue < GameProperties.prevMouse.ScrollWheelValue)
                            {
                                if (camera.Zoom < 1.11f)
                                {
                                    camera.Zoom += 0.015f;
                                    camera.Position += new Vector2((camera.LastCurSize.X - camera.CurSize.X) / 2, 0);
                                    camera.Position += new Vector2(0, (camera.LastCurSize.Y - camera.CurSize.Y) / 2);
                                }
                            }
                        }
                    }


                    #endregion


                    #region ~_Y BOUND
                    if (camera.Position.Y + camera.CurSize.Y > 790)
                    {
                        camera.Position = new Vector2((int)camera.Position.X, 790 - camera.CurSize.Y);
                    }
                    #endregion


                    #region ~_BACKGROUND COLOR FACTOR
                    if (MyCallcenter.Game_Time.Hour >= 20)
                    {
                        if (MyCallcenter.BackgroundColorFactor[1] < 1)
                        {
                            MyCallcenter.BackgroundColorFactor[1] += 0.00035f * GameProperties.Game_Speed;
                        }
                    }

                    if (MyCallcenter.Game_Time.Hour >= 5 && MyCallcenter.Game_Time.Hour < 18)
                    {
                        if (MyCallcenter.BackgroundColorFactor[1] > 0)
                        {
                            if (GameProperties.PlayState == Generals.PlayStates.SkipToDay)
                            {
                                MyCallcenter.BackgroundColorFactor[1] -= 0.0125f;
                            }
                            else
                            {
                                MyCallcenter.BackgroundColorFactor[1] -= 0.00025f * GameProperties.Game_Speed;
                            }
                        }
                    }
                    #endregion


                    #region ~_HUD MOVEMENT
                    if (GameProperties.PlayState == Generals.PlayStates.Playing)
                    {
                        if (GameProperties.Hud_Offset > 0)
                        {
                            GameProperties.Hud_Offset_Velocity += 0.5f;
                            GameProperties.Hud_Offset -= GameProperties.Hud_Offset_Velocity;
                        }
                        if (GameProperties.Hud_Offset < 0)
                        {
                            GameProperties.Hud_Offset = 0;
                            GameProperties.Hud_Offset_Velocity = 0;
                        }

                        if (GameProperties.Hud_Sub_Offset < 100)
                        {
                            GameProperties.Hud_Sub_Offset_Velocity += 0.5f;
                            GameProperties.Hud_Sub_Offset += GameProperties.Hud_Sub_Offset_Velocity;
                        }
                        if (GameProperties.Hud_Sub_Offset > 100)
                        {
                            GameProperties.Hud_Sub_Offset = 100;
                            GameProperties.Hud_Sub_Offset_Velocity = 0;
                        }
                    }
                    else
                    {
                        if (GameProperties.Hud_Sub_Offset > 0)
                        {
                            GameProperties.Hud_Sub_Offset_Velocity += 0.5f;
                            GameProperties.Hud_Sub_Offset -= GameProperties.Hud_Sub_Offset_Velocity;
                        }
                        if (GameProperties.Hud_Sub_Offset < 0)
                        {
                            GameProperties.Hud_Sub_Offset = 0;
                            GameProperties.Hud_Sub_Offset_Velocity = 0;
                        }

                        if (GameProperties.Hud_Offset < 100)
                        {
                            GameProperties.Hud_Offset_Velocity += 0.5f;
                            GameProperties.Hud_Offset += GameProperties.Hud_Offset_Velocity;
                        }
                        if (GameProperties.Hud_Offset > 100)
                        {
                            GameProperties.Hud_Offset = 100;
                            GameProperties.Hud_Offset_Velocity = 0;
                        }
                    }
                    #endregion
                   

                    #region ~_MESSAGES

                    Messages.Update(gameTime);

                    if (GameProperties.PlayState == Generals.PlayStates.ShowingMessage)
                    {
                        if (PCButtons.CategoryExist("Message") == false)
                        {
                            PCButtons.AddButton(0, new Rectangle(550, 650, 175, 50), "Message");
                        }

                        GameProperties.MenuTmpIndex = PCButtons.MouseOver("Message");

                        if (PCButtons.isClicked("Message") || Generals.KeyPressed(Keys.Escape) || Generals.KeyPressed(Keys.Back) || Generals.KeyPressed(Keys.Space) || Messages.MessageTimer.TotalSeconds >= 60)
                        {
                            GameProperties.PlayState = Generals.PlayStates.Playing;
                            Messages.Persistant = false;
                            Messages.MessageList[0].IsPersistant = false;
                            PCButtons.ClearButtons("Message");
                        }
                    }
                    #endregion


                    #region ~_CHECK IF GAME IS FINISHED
                    if (MyCallcenter.Game_Time.TimeOfDay.Minutes == 44 && GameProperties.PlayState == Generals.PlayStates.Playing && MyCallcenter.Finished == false && MyCallcenter.MyObjectives.Count() >= 54)
                    {
                        MyCallcenter.Finished = true;
                        GameProperties.PlayState = Generals.PlayStates.Finished;
                    }
                    #endregion


                    #region ~_CHECK IF A CAMPAIGN HAS BEGUN
                    if (MyCallcenter.Game_Time.TimeOfDay.Hours == 22 && MyCallcenter.Game_Time.TimeOfDay.Minutes == 0)
                    {
                        for (int i = 0; i < Generals.GetTopClientIndex(); i++)
                        {
                            if (MyCallcenter.MyClients[i].MyCampaign != null)
                            {
                                if (MyCallcenter.MyClients[i].MyCampaign.IsAnnounced == false)
                                {
                                    if (MyCallcenter.MyClients[i].MyCampaign.BonusPenalty > 100)
                                    {
                                        Messages.AddMessage("Message from the client " + MyCallcenter.MyClients[i].ClientName, "Client: " + MyCallcenter.MyClients[i].ClientName + "\n\n" + Generals.CampaignReasons_UP[Generals.rnd.Next(0, Generals.CampaignReasons_UP.Count())] + Generals.CampaignReasons_UP_Additional, 2, true, true, "Campaign", Generals.WorkerType.OfficeStaff_AccountManager);
                                    }
                                    else
                                    {
                                        Messages.AddMessage("Message from the client " + MyCallcenter.MyClients[i].ClientName, "Client: " + MyCallcenter.MyClients[i].ClientName + "\n\n" + Generals.CampaignReasons_Down[Generals.rnd.Next(0, Generals.CampaignReasons_Down.Count())] + Generals.CampaignReasons_Down_Additional, 2, true, true, "Campaign", Generals.WorkerType.OfficeStaff_AccountManager);
                                    }
                                    MyCallcenter.MyClients[i].MyCampaign.IsAnnounced = true;
                                }

                                if (MyCallcenter.MyClients[i].MyCampaign.DaysLeft <= 0 && MyCallcenter.MyClients[i].MyCampaign.End_IsAnnounced == false)
                                {
                                    Messages.AddMessage("Message from the Client", "Client: " + MyCallcenter.MyClients[i].ClientName + "\n\nYour daily workloads will be back to normal as of tomorrow.", 2, true, true, "Campaign", Generals.WorkerType.OfficeStaff_AccountManager);
                                    MyCallcenter.MyClients[i].MyCampaign.End_IsAnnounced = true;
                                }
                            }
                        }
                    }
                    }


                    if (GameProperties.BlinkHRButton)
                    {
                        GameProperties.BlinkHRTimer += gameTime.ElapsedGameTime;
                        if (GameProperties.BlinkHRTimer.TotalSeconds >= 2)
                        {
                            GameProperties.BlinkHRButton = false;
                            GameProperties.BlinkHRTimer = TimeSpan.Zero;

                        }
                    }
                    #endregion


                    #region ~_MENU
                    if (GameProperties.GameState == Generals.GameStates.Menu)
                    {
                        Menu.Update(gameTime);
                    }
                    #endregion


                    #region ~_UPDATE PREVIOUS STATES
                    GameProperties.prevKeyb = Keyboard.GetState();
                    GameProperties.prevMouse = Mouse.GetState();
                    GameProperties.prevGamep = GamePad.GetState(GameProperties.playerIndex);

                    camera.Update(input);
                    #endregion


                    base.Update(gameTime);
                }
            }
            catch (Exception)
            {
                GameProperties.ResetStuff();
            }


            #endregion
        }
    }
}

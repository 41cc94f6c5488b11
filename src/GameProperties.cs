/*
 * Holds the game's shared state as public static fields that other classes can read and write:
 * menu cursor and scroll positions, employee filter settings, HUD animation offsets, input
 * snapshots, volumes, and the current game and play states. Two reset methods each restore a
 * different subset of that state, and SetFilterList builds the filtered employee list from the
 * filter fields. It also runs a crowd of background walkers: LoadWalkers fills the list,
 * UpdateWalkers animates and moves them each frame, and DrawWalkers renders them. LoadSavesList
 * turns the save folder into SaveInfo summaries, and LogError writes text to a time-stamped file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Audio;

using System.Security.Cryptography;
using System.IO;

namespace Smooth_Operators
{
    static class GameProperties
    {
        public static bool isFullscreen = true;

        public static TimeSpan fillrenderTimer = TimeSpan.Zero;

        public static int Receptionist_AnimationFrame = 0;
        public static DateTime Receptionist_Animation_LastChange_Stamp;
        public static bool HRREport_ReturnTo;
        public static int MenuTmpIndex = 0;
        public static int MenuSelectIndex = 0;
        public static int MenuScrollOffset = 0;
        public static bool Filter_ReturnToFilter;
        public static bool BlinkHRButton = false;
        public static TimeSpan BlinkHRTimer = TimeSpan.Zero;
        public static bool IsTrialMode = false;

        /// <summary>
        /// Result of SetFilterList, holding the workers that pass both filters; both reset methods
        /// replace it with an empty list.
        /// </summary>
        public static List<Worker> tmpEmployeeList = new List<Worker>();
        public static int tmpEmployeeList_Filter = 0;
        /// <summary>
        /// Client IDs the employee filter accepts; both reset methods refill it with 0 through 9.
        /// </summary>
        public static List<int> MyEmp_Filter_Clients = new List<int>();
        /// <summary>
        /// Worker type numbers the employee filter accepts, refilled by the reset methods.
        /// </summary>
        public static List<int> MyEmp_Filer_WorkerType = new List<int>();

        /// <summary>
        /// Filled by LoadSavesList with one entry per save file, in the same order as SaveFileList.
        /// </summary>
        public static List<SaveInfo> SaveInfoList = new List<SaveInfo>();

        public static TimeSpan SkippaTill = new TimeSpan(7, 50, 0);

        public static int Tutorial_Active = 0;

        public static PlayerIndex playerIndex = PlayerIndex.One;

        public static int MessagesIndex = 0;

        public static int Edu_ID = 0;
        public static float MasterVolume_Music = 0.5f;
        public static float MasterVolume_Sound = 1.0f;
        public static float MasterVolume_ChangeIndex = 0f;

        //Animations
        public static float Hud_Offset = 0;
        public static float Hud_Sub_Offset = 0;

        public static float Hud_Offset_Velocity = 0;
        public static float Hud_Sub_Offset_Velocity = 0;

        public static Generals.GameStates GameState = Generals.GameStates.Menu;
        
        public static bool QuitSave = false;
        public static bool Report_IsRTM = false;
        public static bool isSaving = false;

        public static float FadeAlpha = 0;
        public static bool CallCenterIsFading = false;

        public static bool ShouldExitGame = false;

        public static int ReportIndex = -1;
        public static Generals.PlayStates PlayState = Generals.PlayStates.Playing;
        public static Generals.PlayStates prevPlaystate;

        /// <summary>
        /// Scales ForwardEffect's fade-in step of 0.02, so at 1 an item reaches full opacity after
        /// 50 updates; both reset methods set it back to 1.
        /// </summary>
        public static int Game_Speed = 1;

        //Input
        public static bool isActive;
        public static KeyboardState prevKeyb;
        public static MouseState prevMouse;
        public static GamePadState prevGamep;

        public static Generals.CursorStates CursorState = Generals.CursorStates.Free;

        public static Rectangle SpeedRect = 
            new Rectangle(0, 0, 0, 0);
        public static int SpeedPos = 0;
        public static bool isDraggingSlider = false;
        public static bool isDraggingSpeedSlider = false;

        public static Rectangle Options_Music_Rect = 
            new Rectangle(0, 0, 0, 0);
        public static Rectangle Options_Sound_Rect = 
            new Rectangle(0, 0, 0, 0);
        
        public static Rectangle Salary_Rect = 
            new Rectangle(0, 0, 0, 0);
        public static Rectangle Schedule_Rect = 
            new Rectangle(0, 0, 0, 0);

        public static Rectangle PCMouseRect = new Rectangle(936, 663, 15, 15);

        public static Vector2 CursorPosition = new Vector2(2200, 360);

        public static int ChoseClientIndex = 0;
        public static int ChoseClientBuildingID = 0;

        public static Rectangle CursorRect =
            new Rectangle(0, 0, 15, 15);

        public static bool PauseGame = false;

        public static Worker_Moving_Copy Moving_Worker;
        public static bool Moving_Worker_IsLegal_Position;
        public static bool ChoseClient_Change = false;

        public static Vector2 CursorGridPosition = new Vector2();
        public static Point CursorMapPosition = new Point();

        public static string[] Current_Intersect = new string[2];
        public static bool Current_Intersects = false;

        public static bool ShowProperties = false;
        public static Generals.ObjectTypes Show_ObjectType = Generals.ObjectTypes.Building;
        public static int[] Show_Index = new int[2];

        //Effects
        public static float[] CloudVelocity = new float[20];
        public static Vector2[] CloudPosition = new Vector2[20];
        public static int[] CloudIndex = new int[20];
        public static SpriteEffects[] CloudEffect = new SpriteEffects[20];

        /// <summary>
        /// Holds bare file names after LoadSavesList; SaveFileList_Loaded turns true only once that
        /// method reaches its end.
        /// </summary>
        public static string[] SaveFileList;
        public static bool SaveFileList_Loaded = false;

        public static bool AskForCompanyName = false;

        public static int WhatClient = 0;

        public static int Music_Index = 1;
        public static string EnterTextString = "";

        public static DESCryptoServiceProvider key = new DESCryptoServiceProvider();

        /// <summary>
        /// Resets menu, filter and selection state, and also returns PlayState to Playing and the
        /// shop menu to MainMenu and Selecting. Unlike ResetGameProperties, it leaves
        /// Tutorial_Active and the HUD offsets alone. Filter lists are replaced by new instances,
        /// so references taken earlier keep the old contents.
        /// </summary>
        public static void ResetStuff()
        {
            Filter_ReturnToFilter = false;
            MenuTmpIndex = 0;
            MenuSelectIndex = 0;
            MenuScrollOffset = 0;

            tmpEmployeeList_Filter = 0;
            tmpEmployeeList = new List<Worker>();

            MyEmp_Filter_Clients = new List<int>();
            for(int i = 0; i < 10; i++)
            {
                MyEmp_Filter_Clients.Add(i);
            }

            MyEmp_Filer_WorkerType = new List<int>();
            // Only worker types with a non-empty name in WorkerTypeString are offered in the
            // filter; the loop covers every entry of that array.
            for (int i = 0; i < Generals.WorkerTypeString.Length; i++)
            {
                if (Generals.WorkerTypeString[i] != string.Empty)
                    MyEmp_Filer_WorkerType.Add(i);
            }

            WhatClient = 0;

            MessagesIndex = 0;
            Edu_ID = 0;

            ReportIndex = -1;

            Game_Speed = 1;


            ChoseClientIndex = 0;
            ChoseClientBuildingID = 0;

            Current_Intersect = new string[2];
            Current_Intersects = false;
            Show_ObjectType = Generals.ObjectTypes.Building;
            ShowProperties = false;
            Show_Index = new int[2];

            GameProperties.PlayState = Generals.PlayStates.Playing;

            ShopMenu.ShopMenuState = Generals.ShopMenuStates.MainMenu;
            ShopMenu.ShopState = Generals.ShopStates.Selecting;

        }

        /// <summary>
        /// Writes errText to a new file under the application-data folder, named by the short date
        /// with slashes turned into dashes plus the time as HH_mm_ss, for example ending in
        /// 14_05_09.txt. The date part follows the current culture's format. A second call in the
        /// same second reuses the name and overwrites the file. If the folder is missing or writing
        /// fails, the exception is swallowed and nothing is recorded.
        /// </summary>
        public static void LogError(string errText)
        {
            try
            {
                var errLogName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                    "SOCCC", "ErrorLogs", DateTime.Now.Date.ToShortDateString().Replace("/", "-") + " " + DateTime.Now.ToString("HH_mm_ss") +
                    ".txt");

                using (StreamWriter s = new StreamWriter(errLogName))
                {
                    s.WriteLine(errText);
                }
            }
            catch (Exception)
            {

            }
        }

        //Walkers
        public static List<WalkerInfo> WalkersList = new List<WalkerInfo>();
        /// <summary>
        /// Time gathered since walkers last stepped a frame; UpdateWalkers clears it once it passes
        /// 116 ms.
        /// </summary>
        public static TimeSpan WalkerTime = TimeSpan.Zero;
        /// <summary>
        /// Extra downward shift for ordinary walkers, set by DrawWalkers each call: 0 on the menu,
        /// 130 in any other state.
        /// </summary>
        public static int WalkerYOffset = 0;

        /// <summary>
        /// Appends three rows of 15 walkers at y 364, 374 and 384, so 45 per call, with a random x
        /// from 0 to 2999. Velocity is a random 16 to 22 divided by 10, giving 1.6 to 2.2 pixels
        /// per update.
        /// </summary>
        public static void LoadWalkers()
        {
            int[] walkerTypes = new int[] { 20, 21, 22, 23, 24, 30, 31, 32, 40, 41 };

            for (int k = 364; k < 394; k += 10)
            {
                for (int j = 0; j < 15; j++)
                {
                    var walker = new WalkerInfo();

                    walker.Position = new Vector2(Generals.rnd.Next(0, 3000), k);

                    walker.Velocity = Generals.rnd.Next(16, 23);
                    walker.Velocity = walker.Velocity / 10;

                    walker.Upgrade = Generals.rnd.Next(0, 3);
                    walker.Animation_Walking_Direction = Generals.rnd.Next(0, 2);
                    walker.wType = (Generals.WorkerType)walkerTypes[Generals.rnd.Next(0, 10)];

                    // OperationalStaff_Coach and OfficeStaff_HumanResources walkers draw hair from
                    // 14 to 19; every other type draws from 0 to 13.
                    if (walker.wType == Generals.WorkerType.OperationalStaff_Coach ||
                        walker.wType == Generals.WorkerType.OfficeStaff_HumanResources)
                        walker.Hair = Generals.rnd.Next(14, 20);
                    else
                        walker.Hair = Generals.rnd.Next(0, 14);

                    walker.Frame = Generals.rnd.Next(0, 7);

                    // When the list starts empty, these are the first two walkers of the third
                    // row, which become indices 30 and 31. DrawWalkers gives those two indices
                    // their own textures, and here they are forced to direction 0, moving right.
                    if (WalkersList.Count == 30 || WalkersList.Count == 31)
                        walker.Animation_Walking_Direction = 0;

                    WalkersList.Add(walker);

                }
            }
        }

        /// <summary>
        /// Frames advance together once more than 116 ms have gathered, while every walker moves by
        /// its Velocity on each call regardless of elapsed time.
        /// </summary>
        public static void UpdateWalkers(GameTime gameTime)
        {
            WalkerTime += gameTime.ElapsedGameTime;

            for (int i = 0; i < WalkersList.Count; i++)
            {
                if (WalkerTime.TotalMilliseconds > 116)
                {
                    WalkersList[i].Frame++;

                    // Ordinary walkers cycle through frames 0 to 7. Index 31 wraps after frame 3,
                    // which keeps DrawWalkers' source x, 186 times the frame, between 0 and 558.
                    if (WalkersList[i].Frame >= 8)
                        WalkersList[i].Frame = 0;

                    if (i == 31 && WalkersList[i].Frame >= 4)
                        WalkersList[i].Frame = 0;
                }

                // Direction 0 moves right and wraps from 2600 back to -1350; the other direction
                // moves left and wraps from below -1350 to 2600, making a 3950-pixel loop.
                if (WalkersList[i].Animation_Walking_Direction == 0)
                {
                    WalkersList[i].Position.X += WalkersList[i].Velocity;

                    if (WalkersList[i].Position.X >= 2600f)
                        WalkersList[i].Position.X = -1350f;
                }
                else
                {
                    WalkersList[i].Position.X -= WalkersList[i].Velocity;

                    if (WalkersList[i].Position.X < -1350f)
                        WalkersList[i].Position.X = 2600f;
                }
            }

            // Reset after the loop rather than inside it, so every walker sees the same tick; any
            // time beyond 116 ms is discarded.
            if (WalkerTime.TotalMilliseconds > 116)
                WalkerTime = TimeSpan.Zero;
        }

        /// <summary>
        /// Draws walkers in list order, each shifted down by the camera's Y divided by 2.5; for
        /// example, a camera Y of 100 adds 40 pixels.
        /// </summary>
        public static void DrawWalkers(SpriteBatch spriteBatch)
        {
            if (GameState == Generals.GameStates.Menu)
                WalkerYOffset = 0;
            else
                WalkerYOffset = 130;

            for (int i = 0; i < WalkersList.Count; i++)
            {
                // Indices 30 and 31 skip the shadow, hair and WalkerYOffset. Index 30 draws by the
                // atlas key "walk0" plus its frame; index 31 draws from a horizontal strip using
                // 185x96 cells spaced 186 pixels apart.
                if (i == 30)
                {
                    spriteBatch.Draw(Assets.EdTexture, WalkersList[i].Position + new Vector2(0, 10 + Menu.camera.Position.Y / 2.5f),
                        Assets.EdPos["walk0" + WalkersList[i].Frame], Color.White);
                }
                else if (i == 31)
                {
                    spriteBatch.Draw(Assets.DHDTexture, WalkersList[i].Position + new Vector2(0, 10 + Menu.camera.Position.Y / 2.5f),
                        new Rectangle(186 * WalkersList[i].Frame, 0, 185, 96), Color.White);
                }
                else
                {
                    // With the body offset of -44 and the extra (30, 95), the shadow lands 14
                    // pixels left of Position.X and 100 pixels below the body's top.
                    spriteBatch.Draw(Assets.Worker_Shadow, WalkersList[i].Position + new Vector2(-44f, 5 + WalkerYOffset + Menu.camera.Position.Y / 2.5f) +
                        new Vector2(30, 95), Color.White);

                    int movOffset = 0;
                    // On frames 0 and 4 the hair is drawn 2 pixels higher, at y offset 13 instead
                    // of 15. Hair texture is picked by walking direction and Hair.
                    if (WalkersList[i].Frame == 0 || WalkersList[i].Frame == 4)
                        movOffset = -2;

                    //WORKER
                    if (WalkersList[i].Animation_Walking_Direction == 0)
                    {
                        // The body cell comes from the atlas key "00" plus the frame, so frame 3
                        // reads "003"; the sheet is chosen by worker type and upgrade.
                        spriteBatch.Draw(Assets.Char_Anim[(int)WalkersList[i].wType, WalkersList[i].Upgrade, 0],
                            WalkersList[i].Position + new Vector2(-44f, 5 + WalkerYOffset + Menu.camera.Position.Y / 2.5f),
                            Assets.Char_Anim_Pos[(int)WalkersList[i].wType, WalkersList[i].Upgrade, 0]["00" + WalkersList[i].Frame],
                            Color.White);
                    }
                    else
                    {
                        // Walkers moving left use the same cell, mirrored horizontally.
                        spriteBatch.Draw(Assets.Char_Anim[(int)WalkersList[i].wType, WalkersList[i].Upgrade, 0],
                            WalkersList[i].Position + new Vector2(-44f, 5 + WalkerYOffset + Menu.camera.Position.Y / 2.5f),
                            Assets.Char_Anim_Pos[(int)WalkersList[i].wType, WalkersList[i].Upgrade, 0]["00" + WalkersList[i].Frame],
                            Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.FlipHorizontally, 0);
                    }

                    //HAIR
                    spriteBatch.Draw(Assets.Character_Hair_Walk[WalkersList[i].Animation_Walking_Direction, WalkersList[i].Hair],
                        WalkersList[i].Position + new Vector2(-44f, 5 + WalkerYOffset + Menu.camera.Position.Y / 2.5f) +
                        new Vector2(32, 15 + movOffset), Color.White);   
                }
            }

        }

        /// <summary>
        /// Builds tmpEmployeeList in two passes over MyWorkers. The first pass drops fired or quit
        /// workers and keeps those whose ClientID is in MyEmp_Filter_Clients. The second pass keeps
        /// only workers whose type number is in MyEmp_Filer_WorkerType.
        /// </summary>
        public static void SetFilterList()
        {
            tmpEmployeeList = Game1.MyCallcenter.MyWorkers.
              FindAll(delegate(Worker w)
              {
                  if (w.Fired)
                      return false;

                  if (w.Quitted)
                      return false;

                  //Für wen arbeitet er?
                  if (MyEmp_Filter_Clients.FindAll(
                      delegate(int i)
                      {
                          // Any worker whose type number is above 22 matches whatever its client,
                          // for example type 25. This only holds while the client list has at
                          // least one entry, because an empty list yields no matches at all.
                          if (w.ClientID() == i || (int)w.WorkerType > 22)
                          {
                              return true;
                          }
                          return false;
                      }).Count() > 0)
                  {

                      return true;
                  }

                  return false;
              });

                tmpEmployeeList = tmpEmployeeList.FindAll(
                    delegate(Worker w)
                    {
                        if (MyEmp_Filer_WorkerType.FindAll(
                      delegate(int i)
                      {
                          if ((int)w.WorkerType == i)
                          {
                              return true;
                          }
                          return false;
                      }).Count() > 0)
                        {

                            return true;
                        }

                        return false;
                    }
                    );
                // The list has changed, so scrolling starts again from the top.
                MenuScrollOffset = 0;
         }

        /// <summary>
        /// Does the same menu and filter reset as ResetStuff, and also zeroes Tutorial_Active, the
        /// HUD offsets and their velocities. It leaves PlayState and the shop menu states as they
        /// are.
        /// </summary>
        public static void ResetGameProperties()
        {
            Filter_ReturnToFilter = false;
            MenuTmpIndex = 0;
            MenuSelectIndex = 0;
            MenuScrollOffset = 0;

            tmpEmployeeList_Filter = 0;
            tmpEmployeeList = new List<Worker>();

            MyEmp_Filter_Clients = new List<int>();
            for (int i = 0; i < 10; i++)
            {
                MyEmp_Filter_Clients.Add(i);
            }

            MyEmp_Filer_WorkerType = new List<int>();
            for (int i = 0; i < Generals.WorkerTypeString.Length; i++)
            {
                if (Generals.WorkerTypeString[i] != string.Empty)
                    MyEmp_Filer_WorkerType.Add(i);
            }

            WhatClient = 0;

            Tutorial_Active = 0;
            MessagesIndex = 0;
            Edu_ID = 0;

            Hud_Offset = 0;
            Hud_Sub_Offset = 0;

            Hud_Offset_Velocity = 0;
            Hud_Sub_Offset_Velocity = 0;

            ReportIndex = -1;

            Game_Speed = 1;

            ChoseClientIndex = 0;
            ChoseClientBuildingID = 0;

            Current_Intersect = new string[2];
            Current_Intersects = false;
            Show_ObjectType = Generals.ObjectTypes.Building;
            ShowProperties = false;
            Show_Index = new int[2];
        }

        /// <summary>
        /// Lists the *.dat files in the SaveGames folder under application data and builds one
        /// SaveInfo per file. The call center ID is the file name up to its first underscore, so
        /// "abc_x.dat" gives "abc". The first three lines of the file are read as company name, day
        /// and difficulty.
        /// </summary>
        public static void LoadSavesList()
        {
            SaveFileList = System.IO.Directory.GetFiles(
                Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "SOCCC", "SaveGames"), "*.dat");

            // Strips the folder so that only bare names remain; the reads below join them with the
            // folder again.
            for (int i = 0; i < SaveFileList.Count(); i++)
                SaveFileList[i] = Path.GetFileName(SaveFileList[i]);

            // Cleared before refilling, so repeated calls do not duplicate entries.
            SaveInfoList.Clear();

            for (int i = 0; i < SaveFileList.Count(); i++)
            {
                SaveInfoList.Add(new SaveInfo() { CallcenterID = SaveFileList[i].Substring(0, SaveFileList[i].IndexOf("_")),
                    CompanyName = "", Day = 1, Difficulty = 1});

                using (StreamReader reader = new StreamReader(
                    Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "SOCCC", "SaveGames",
                    SaveFileList[i])))
                {
                    try
                    {
                        SaveInfoList[SaveInfoList.Count - 1].CompanyName = reader.ReadLine();
                        // ReadLine returns null past the end of the file, so a file shorter than
                        // three lines makes int.Parse throw and lands in the catch, as does
                        // non-numeric text.
                        SaveInfoList[SaveInfoList.Count - 1].Day = int.Parse( reader.ReadLine());
                        SaveInfoList[SaveInfoList.Count - 1].Difficulty = int.Parse(reader.ReadLine());
                    }
                    catch(Exception) //catches all posible outcomes
                    {
                        //if data is corrupted, the company name is given and the save game will be loaded anyway.
                        SaveInfoList[SaveInfoList.Count - 1].CompanyName = "Recovered Save";
                        SaveInfoList[SaveInfoList.Count - 1].Day = 1;
                        // Difficulty drops to 0 here, unlike the default of 1 set above, and a
                        // company name read before the failure is overwritten too.
                        SaveInfoList[SaveInfoList.Count - 1].Difficulty = 0;
                    }

                }
            }

            SaveFileList_Loaded = true;
        }
    }

    /// <summary>
    /// Summary of one save file as read by LoadSavesList.
    /// </summary>
    public class SaveInfo
    {
        public int Day;
        public int Difficulty;
        public string CallcenterID;
        public string CompanyName;
    }

    /// <summary>
    /// State of one background walker; Animation_Walking_Direction 0 means moving right and also
    /// selects the row of hair textures.
    /// </summary>
    public class WalkerInfo
    {
        public Vector2 Position;
        public int Frame;
        public float Velocity;
        public int Hair;

        public Generals.WorkerType wType;
        public int Upgrade;
        public int Animation_Walking_Direction;
    }
}

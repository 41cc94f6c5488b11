/*
 * Holds the game's textures, fonts, sounds, sprite-sheet rectangle maps and a few ready-made
 * string tables as public static fields, so any class can draw or play them without passing
 * references around. PreLoad fills the two textures it covers. LoadAssets then pulls the rest from
 * the ContentManager in one long pass and ends by setting Menu.AssetsHasLoaded.
 * FillClientNameRenderTarget draws with Font_12 on a graphics device, so it only works once that
 * pass has run. Many arrays are sized in their initializers but only partly filled, so callers
 * must stay within the slots LoadAssets sets; the rest stay null.
 */
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using System.Xml.Serialization;

namespace Smooth_Operators
{
    class Assets
    {
        public static bool CanLoadSave;
        /// <summary>
        /// Despite its name, this is filled from the asset called Cursor near the end of
        /// LoadAssets, not from a block generated in code.
        /// </summary>
        public static Texture2D WhiteBlock;
        /// <summary>
        /// The two name tables need no loading step and are usable as soon as the class is
        /// initialized, before PreLoad or LoadAssets. At least one name appears twice in the male
        /// table, so random picks from it are not guaranteed to be unique.
        /// </summary>
        public static string[] Names_Male = new string[] { "Dan", "Damion", "Justin", "Delmer", "Morris Penfold", "Morgan", "Darrell", "Perry", "Raymond", "The Dude", "Daniel", "Noel", "Floyd", "Vito", "Jeff", "Arnulfo", "Eric", "Curtis", "Albert", "Kenneth", "Danilo", "Juan", "Benedict", "Andre", "Carey", "Oswaldo", "Rayford", "Chadwick", "Maximo", "Ramon", "Emil", "Herschel", "Zackary", "Levi", "Les", "Marvin", "Micah", "Aurelio", "Linwood", "Alfred", "Foster", "Jewell", "Maurice", "Oscar", "Boyce", "Clarence", "Barry", "Boyd", "Geraldo", "Wade", "Josh", "Jonathan", "Ronny", "Jermaine", "Merrill", "Zachariah", "Williams", "Shane", "Cortez", "Wiley", "Moises", "Carlo", "Abraham", "Danial", "Aron", "Dylan", "Galen", "Newton", "Octavio", "Delmer", "Archie", "Alvaro", "Andreas", "Chauncey", "Darwin", "Bo", "Jaime", "Mikel", "Randolph", "Parker", "Barton", "Burt", "Lane", "Willie", "Milan", "Lenard", "Marc", "Pasquale", "Marion", "Alfredo", "Elias", "Hugh", "Mauro", "Randell", "Willy", "Carmine", "Jerold", "Blaine", "Modesto", "Neville" };
        public static string[] Names_Female = new string[] { "Mary", "Patricia", "Linda", "Barbara", "Elizabeth", "Nora Blevins", "Maria", "Susan", "Margaret", "Dorothy", "Lisa", "Nancy", "Karen", "Betty", "Helen", "Sandra", "Donna", "Carol", "Ruth", "Sharon", "Michelle", "Laura", "Sarah", "Kimberly", "Deborah", "Jessica", "Shirley", "Cynthia", "Angela", "Melissa", "Brenda", "Amy", "Anna", "Rebecca", "Virginia", "Kathleen", "Pamela", "Martha", "Debra", "Amanda", "Stephanie", "Carolyn", "Christine", "Marie", "Janet", "Catherine", "Frances", "Ann", "Joyce", "Diane" };
        /// <summary>
        /// Ten slots, but LoadAssets fills only indices 0 to 6 from assets named by the bare index,
        /// so slots 7 to 9 stay null.
        /// </summary>
        public static Texture2D[] Tutorial = new Texture2D[10];
        /// <summary>
        /// The length comes from ShopMenu.ShopName_Categories when this class is statically
        /// initialized. LoadAssets writes indices 0 to 9, so that table must hold at least ten
        /// entries or the loop throws IndexOutOfRangeException.
        /// </summary>
        public static Texture2D[] ShopMenu_Categories = new Texture2D[ShopMenu.ShopName_Categories.Length];
        /// <summary>
        /// LoadAssets fills row 0 columns 0 to 5, row 1 columns 0 to 2 and row 5 columns 0 to 4;
        /// rows 2 to 4 and every other cell stay null.
        /// </summary>
        public static Texture2D[,] ShopMenu_ItemInfos = new Texture2D[6, 6];
        public static SpriteFont ShopMenu_Categories_Font;
        public static Texture2D ShopMenu_Messages;
        public static Texture2D Trash;
        /// <summary>
        /// Like the other Dictionary&lt;string, Rectangle&gt; fields, this is read through the
        /// content pipeline rather than built in code, and it is loaded from the same folder as its
        /// texture, Trash.
        /// </summary>
        public static Dictionary<string, Rectangle> Trash_Pos;
        /// <summary>
        /// The Sanitary and Rec door arrays are filled completely by LoadAssets, one texture per
        /// index in numeric order.
        /// </summary>
        public static Texture2D[] Building_Doors_Sanitary = new Texture2D[3];
        /// <summary>
        /// Four slots because the third cafe door comes as two files: indices 2 and 3 take
        /// Door_Cafe_2_0 and Door_Cafe_2_1.
        /// </summary>
        public static Texture2D[] Building_Doors_Cafe = new Texture2D[4];
        public static Texture2D[] Building_Doors_Rec = new Texture2D[3];
        /// <summary>
        /// LoadAssets fills indices 1 to 6 with the edge and roof pieces; index 0 is never assigned
        /// and stays null.
        /// </summary>
        public static Texture2D[] Building_Fillers = new Texture2D[7];
        public static Texture2D[] Building_desks = new Texture2D[3];
        /// <summary>
        /// All four slots are filled, in the order small, medium, large, norm by their asset names.
        /// </summary>
        public static Texture2D[] Building_Block_Filler = new Texture2D[4];
        public static Texture2D[] Building_Accessories = new Texture2D[5];
        /// <summary>
        /// Holds one integer per Building_Accessories slot; both arrays have five entries, so any
        /// index valid for one is valid for the other.
        /// </summary>
        public static int[] Building_Accessories_yOffset = new int[] { 6, 6, 6, 9, 9 };
        /// <summary>
        /// All five slots are filled, in the order worker, building, elevator, flow tube, teleport.
        /// </summary>
        public static Texture2D[] Upgrade_Backgrounds = new Texture2D[5];
        /// <summary>
        /// All eight elevator slots are filled: bottom pieces at 0 to 2, shaft tiles at 3 to 6 and
        /// the cart at 7.
        /// </summary>
        public static Texture2D[] Transport_Elevator = new Texture2D[8];
        /// <summary>
        /// Indices 0 to 5 hold the shaft pieces and 6 to 7 the two overlay images.
        /// </summary>
        public static Texture2D[] Transport_FlowTube = new Texture2D[8];
        public static Texture2D[] Transport_Teleport = new Texture2D[3];
        public static Texture2D[] MoodMeter = new Texture2D[2];
        /// <summary>
        /// All ten bubble slots are filled; 8 and 9 come from the two L2 assets.
        /// </summary>
        public static Texture2D[] Bubbles = new Texture2D[10];
        /// <summary>
        /// Index 0 is the day sky and 1 the night sky.
        /// </summary>
        public static Texture2D[] Background_Sky = new Texture2D[2];
        /// <summary>
        /// Indices 0 to 3 hold the day images and 4 to 7 the night images by asset name, so a day
        /// index plus 4 gives its night partner; the rear array follows the same layout.
        /// </summary>
        public static Texture2D[] Background_Buildings_Front = new Texture2D[8];
        public static Texture2D[] Background_Buildings_Rear = new Texture2D[8];
        /// <summary>
        /// Indices 0 to 3 are ground strips and 4 to 5 are street props.
        /// </summary>
        public static Texture2D[] Background_Misc = new Texture2D[6];
        public static Texture2D[] Background_Clouds = new Texture2D[4];
        public static Texture2D[] Stats_Background = new Texture2D[2];
        public static Texture2D[] inGameMenuTextures = new Texture2D[3];
        public static Texture2D[] Door_Overlay = new Texture2D[2];

        /// <summary>
        /// The second index is the hairdo number 0 to 19; the first selects one of the two walk
        /// files loaded for that hairdo.
        /// </summary>
        public static Texture2D[,] Character_Hair_Walk = new Texture2D[2, 20];
        public static Texture2D[] Character_Hair_Desk = new Texture2D[20];

        /// <summary>
        /// The first index is a character code, the second a variant 0 to 2 inserted into the asset
        /// path, and the third the animation kind: 0 walk, 2 action, 3 work. Only codes 20 to 25,
        /// 30 to 32 and 40 to 42 receive data, kind 1 is never filled, and kind 3 only for codes
        /// 23, 24, 25, 40, 41 and 42.
        /// </summary>
        public static Texture2D[, ,] Char_Anim = new Texture2D[43, 3, 4];
        /// <summary>
        /// Matches Char_Anim cell for cell. Each map loads from its texture's path plus _Pos, so a
        /// cell that has a texture also has a map, and every other cell is null.
        /// </summary>
        public static Dictionary<string, Rectangle>[, ,] Char_Anim_Pos = new Dictionary<string, Rectangle>[43, 3, 4];

        /// <summary>
        /// Slots 2 and 3 use the same asset names as inGameMenuTextures slots 1 and 2.
        /// ContentManager returns its cached object for a repeated name, so both arrays share the
        /// same texture instances.
        /// </summary>
        public static Texture2D[] ShopMenu_Textures = new Texture2D[4];
        public static Texture2D[] MessageTextures = new Texture2D[4];
        /// <summary>
        /// All eight reception pieces are filled, with the back, desk and front glass first and the
        /// door variants after them.
        /// </summary>
        public static Texture2D[] Building_Reception = new Texture2D[8];
        public static SpriteFont Font_Retro12;
        public static SpriteFont Font_Retro10;
        public static SpriteFont Font_10;
        public static SpriteFont Font_12;
        public static SpriteFont Font_13;
        public static SpriteFont Font_14;
        public static SpriteFont Font_16;
        public static SpriteFont Font_18;
        public static SpriteFont Font_20;
        public static Texture2D[] Options_Textures = new Texture2D[2];
        /// <summary>
        /// Each slot takes one pre-rendered image of a client name from FillClientNameRenderTarget.
        /// There are 25 slots, so Generals.ClientNames must not hold more than 25 names.
        /// </summary>
        public static Texture2D[] ClientNameRenderTarget = new Texture2D[25];
        public static Texture2D ShopMenu_LockedItem;
        public static Texture2D ShowProperties_Background_Worker;
        public static Texture2D ShowProperties_Background_Misc;
        public static Texture2D Loading;
        public static Texture2D Saving;

        public static Texture2D Misc_MaxFloor;
        public static Texture2D WhiteMeter;
        public static Texture2D Menu_SelectDifficulty;
        public static Texture2D Menu_SelectDifficulty_Marker;
        public static Texture2D Menu_Logo;
        public static Texture2D Menu_Twitter;
        public static Texture2D Menu_Credits;
        public static Texture2D Menu_Load_Saved_Game;
        public static Texture2D Menu_Too_Many_Files;
        public static Texture2D Menu_Areyousure;

        public static Texture2D Arrow;
        public static Dictionary<string, Rectangle> Arrow_Pos;
        public static Texture2D Messages_Background;
        public static Texture2D Hud_Texts;
        public static Texture2D Character_Standing;
        public static Dictionary<string, Rectangle> Character_Standing_Pos;
        public static Texture2D Black;
        public static Texture2D UI_Ribbon;
        public static Texture2D Explosion;
        public static Dictionary<string, Rectangle> Explosion_Pos;
        public static Texture2D Smoke;
        public static Dictionary<string, Rectangle> Smoke_Pos;
        public static Texture2D Logo_Beldaria_Games;
        public static Texture2D Controllers;
        public static Dictionary<string, Rectangle> Controllers_Pos;
        public static Texture2D Worker_Shadow;
        public static Texture2D WantToSave;
        public static Texture2D Empty_Background;
        public static Texture2D EnterText_Background;
        public static Texture2D Forwarding;

        public static SoundEffect SFX_Sweeping;
        public static SoundEffect SFX_ElevatorDing;
        public static SoundEffect SFX_Teleport;
        public static SoundEffect SFX_Hammering;
        public static SoundEffect SFX_Building;
        public static SoundEffect SFX_Error;
        public static SoundEffect SFX_Message;
        public static SoundEffect SFX_Click;
        public static SoundEffect SFX_Explosion;
        public static SoundEffect SFX_CashRegister;
        public static SoundEffect SFX_Kick;
        public static SoundEffect SFX_Gunshot;
        /// <summary>
        /// Inbound, Outbound, Keyboard and Manager each have three variants; Coach has four.
        /// </summary>
        public static SoundEffect[] SFX_Inbound = new SoundEffect[3];
        public static SoundEffect[] SFX_Outbound = new SoundEffect[3];
        public static SoundEffect[] SFX_Keyboard = new SoundEffect[3];
        public static SoundEffect[] SFX_Manager = new SoundEffect[3];
        public static SoundEffect[] SFX_Coach = new SoundEffect[4];
        /// <summary>
        /// Each pool is a fixed set of instances created once in LoadAssets, so up to that many
        /// copies of a sound exist without allocating during play. Each pool's paired index field
        /// starts at 0, and no code in this class changes it.
        /// </summary>
        public static SoundEffectInstance[] SoundPool_Inbound = new SoundEffectInstance[25];
        public static int SoundPool_Inbound_Index = 0;
        public static SoundEffectInstance[] SoundPool_Outbound = new SoundEffectInstance[25];
        public static int SoundPool_Outbound_Index = 0;
        public static SoundEffectInstance[] SoundPool_Keyboard = new SoundEffectInstance[25];
        public static int SoundPool_Keyboard_Index = 0;
        public static SoundEffectInstance[] SoundPool_Manager = new SoundEffectInstance[25];
        public static int SoundPool_Manager_Index = 0;
        public static SoundEffectInstance[] SoundPool_Coach = new SoundEffectInstance[25];
        public static int SoundPool_Coach_Index = 0;
        public static SoundEffectInstance[] SoundPool_Sweeping = new SoundEffectInstance[25];
        public static int SoundPool_Sweeping_Index = 0;
        public static SoundEffectInstance[] SoundPool_Kick = new SoundEffectInstance[25];
        public static int SoundPool_Kick_Index = 0;
        /// <summary>
        /// The ding, teleport and hammering pools hold 10 instances, not 25, and the pool loop
        /// fills them only while its counter is below 10.
        /// </summary>
        public static SoundEffectInstance[] SoundPool_ElevatorDing = new SoundEffectInstance[10];
        public static int SoundPool_ElevatorDing_Index = 0;
        public static SoundEffectInstance[] SoundPool_Teleport = new SoundEffectInstance[10];
        public static int SoundPool_Teleport_Index = 0;
        public static SoundEffectInstance[] SoundPool_Hammering = new SoundEffectInstance[10];
        public static int SoundPool_Hammering_Index = 0;
        /// <summary>
        /// Private, so other classes reach the music only through Music_Instance, which LoadAssets
        /// fills with one instance per track in the same order.
        /// </summary>
        static SoundEffect[] Music_Game = new SoundEffect[4];
        public static SoundEffectInstance[] Music_Instance = new SoundEffectInstance[4];

        public static Texture2D Deconstruct_Background;
        public static Texture2D Change_Background;
        public static Texture2D Worker_MoodMeter;
        public static Texture2D WorkloadMeter;
        public static Texture2D ShopMenu_ItemTemplate;
        public static Texture2D ChooseClient_Background;
        public static Texture2D QuitWithoutSaving;
        public static Texture2D AllBuildings;
        /// <summary>
        /// Starts as an empty dictionary so the field is never null, even before loading;
        /// LoadAssets replaces it with the map read from content.
        /// </summary>
        public static Dictionary<string, Rectangle> AllBuildings_Pos = new Dictionary<string, Rectangle>();
        public static Texture2D[] MainMenu_Buttons = new Texture2D[2];
        public static Texture2D[] Menu_LoadTextures = new Texture2D[3];

        /// <summary>
        /// Also starts empty and is replaced in LoadAssets by the map loaded next to EdTexture.
        /// </summary>
        public static Dictionary<string, Rectangle> EdPos = new Dictionary<string, Rectangle>();
        /// <summary>
        /// The outer length follows ShopMenu.ShopName_Categories. Each inner grid stays null until
        /// LoadAssets allocates it as 10 by 3. Only category 0 (rows 0 to 5), category 1 (four
        /// cells) and category 6 (cell 0,0) get textures, so the outer length must be at least 7.
        /// </summary>
        public static Texture2D[][,] InGameTextures = new Texture2D[ShopMenu.ShopName_Categories.Length][,];
        public static MyCallcenters DemoCenter;
        public static Texture2D PressYToPurchase;
        public static Texture2D Objectives_Background;
        public static Texture2D Finished;
        public static Texture2D Op_Slider;
        public static Texture2D SpeedBar;
        public static Texture2D MainMenu_Background;
        public static Texture2D EdTexture;
        public static Texture2D DHDTexture;
        public static Texture2D Filter_Background;
        public static Texture2D MyRequests_Background;
        public static Texture2D Teleport_Effect;
        public static Texture2D BirdTexture;
        public static Dictionary<string, Rectangle> BirdPos;
        public static Texture2D Pixel;
        public static Texture2D SniperScope;
        public static Texture2D BuildingDamage;
        public static Dictionary<string, Rectangle> BuildingDamage_Pos;
        public static Texture2D Check;
        public static Texture2D[] MyWorkers_Background = new Texture2D[2];
        public static Texture2D[] MyWorkers_Buttons = new Texture2D[4];
        public static Texture2D Properties_Worker_Away;
        /// <summary>
        /// Fills Black and the logo texture. LoadAssets never sets either of them, so these two
        /// stay null unless this method has run.
        /// </summary>
        public static void PreLoad(ContentManager content)
        {
            Black = content.Load<Texture2D>(@"Misc\Black");
            Logo_Beldaria_Games = content.Load<Texture2D>(@"Misc\Logo_Beldaria_Games");
        }
        /// <summary>
        /// For each client name, measures the text with Font_12, creates a render target of exactly
        /// that size, draws the name into it and stores the target in ClientNameRenderTarget at the
        /// same index. Font_12 is loaded by LoadAssets, so that must run first. The method opens
        /// its own SpriteBatch Begin/End pair, so it cannot be called while the same batch is
        /// already between Begin and End.
        /// </summary>
        public static void FillClientNameRenderTarget(SpriteBatch spriteBatch, GraphicsDevice graphcsDevice)
        {
            // Count() is the LINQ extension, so this works whether Generals.ClientNames is an
            // array or a list.
            for (int i = 0; i < Generals.ClientNames.Count(); i++)
            {
                Vector2 vec = Assets.Font_12.MeasureString(Generals.ClientNames[i]);
                // The cast drops any fraction of the measured size; a name measuring 57.6 by 14.2
                // gets a 57 by 14 target.
                RenderTarget2D rt2D = new RenderTarget2D(graphcsDevice, (int)vec.X, (int)vec.Y);

                // Redirecting the device here sends the following Clear and DrawString into this
                // name's target instead of the back buffer.
                graphcsDevice.SetRenderTarget(rt2D);
                // Clearing to transparent leaves only the glyph pixels opaque, so the stored image
                // can be drawn over any background.
                graphcsDevice.Clear(Color.Transparent);
                // PointClamp sampling keeps glyph edges unfiltered while the text is drawn into
                // the target.
                spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend, SamplerState.PointClamp, null, null); 
                // Text is drawn in white at the origin, so when the stored image is drawn later
                // with a tint colour, the glyphs take that colour.
                spriteBatch.DrawString(Assets.Font_12, Generals.ClientNames[i], Vector2.Zero, Color.White);
                spriteBatch.End();
                // Restoring the back buffer is needed before the next loop pass or any later
                // frame; without it, the following drawing would keep going into the last name's
                // target.
                graphcsDevice.SetRenderTarget(null);

                // RenderTarget2D derives from Texture2D, so the finished target fits this
                // Texture2D array and can be drawn like any loaded texture.
                ClientNameRenderTarget[i] = rt2D;
            }
        }
        /// <summary>
        /// Loads every remaining asset in one fixed sequence. If any asset cannot be found,
        /// ContentManager throws ContentLoadException and the pass stops before
        /// Menu.AssetsHasLoaded is set. Some steps depend on earlier ones in this method: the sound
        /// pools read the SFX arrays, and the InGameTextures grids must be allocated before cells
        /// are written into them.
        /// </summary>
        public static void LoadAssets(ContentManager content)
        {
            Check = content.Load<Texture2D>(@"Misc\Check-icon");
            Properties_Worker_Away = content.Load<Texture2D>(@"Misc\Properties_Worker_Away");


            BuildingDamage = content.Load<Texture2D>(@"Buildings\AllDamage");
            // Loaded with its texture and read as a Dictionary<string, Rectangle> by the content
            // pipeline, like every other _Pos map here.
            BuildingDamage_Pos = content.Load<Dictionary<string, Rectangle>>(@"Buildings\AllDamage_Pos");
            
            SniperScope = content.Load<Texture2D>(@"Misc\SniperScope");
            Pixel = content.Load<Texture2D>(@"Misc\red");
            
            BirdTexture = content.Load<Texture2D>(@"Misc\AllBirds");
            BirdPos = content.Load<Dictionary<string, Rectangle>>(@"Misc\AllBirdsPos");

            Teleport_Effect = content.Load<Texture2D>(@"Transports\Teleport\Teleport_Effect");
            MyRequests_Background = content.Load<Texture2D>(@"Misc\MyRequests_Background");
            Filter_Background = content.Load<Texture2D>(@"Misc\Filter_Background");
            // Slots 0 and 1 are the normal large button and its selected state; 2 and 3 are the
            // same pair for the Abs variant.
            MyWorkers_Buttons[0] = content.Load<Texture2D>(@"Misc\Button_Large");
            MyWorkers_Buttons[1] = content.Load<Texture2D>(@"Misc\Button_Large_Selected");
            MyWorkers_Buttons[2] = content.Load<Texture2D>(@"Misc\Button_Large_Abs");
            MyWorkers_Buttons[3] = content.Load<Texture2D>(@"Misc\Button_Large_Abs_Selected");
            // Index 0 is the workers background and index 1 the absence background.
            MyWorkers_Background[0] = content.Load<Texture2D>(@"Misc\MyWorkers_Background");
            MyWorkers_Background[1] = content.Load<Texture2D>(@"Misc\MyAbsence_Background");
            DHDTexture = content.Load<Texture2D>(@"Characters\Cameo\dhdwalk");
            EdTexture = content.Load<Texture2D>(@"Characters\Cameo\Ed");
            // Replaces the empty dictionary EdPos was initialized with.
            EdPos = content.Load<Dictionary<string, Rectangle>>(@"Characters\Cameo\EdMap");
            
            EnterText_Background = content.Load<Texture2D>(@"Misc\EnterText_Background");
           
            // Index 0 is the load screen background; 1 and 2 are its unselected and selected
            // buttons.
            Menu_LoadTextures[0] = content.Load<Texture2D>(@"Menu\Menu_LoadBackground");
            Menu_LoadTextures[1] = content.Load<Texture2D>(@"Menu\Menu_LoadButtonUnselected");
            Menu_LoadTextures[2] = content.Load<Texture2D>(@"Menu\Menu_LoadButtonSelected");
            
            MainMenu_Background = content.Load<Texture2D>(@"Menu\MainMenu_Background");
            // Index 0 is the unselected main menu button and 1 the selected one.
            MainMenu_Buttons[0] = content.Load<Texture2D>(@"Menu\MainMenu_ButtonUnselected");
            MainMenu_Buttons[1] = content.Load<Texture2D>(@"Menu\MainMenu_ButtonSelected");

            SpeedBar = content.Load<Texture2D>(@"Misc\SpeedBar");

            Op_Slider = content.Load<Texture2D>(@"Misc\Op_Slider");

            Finished = content.Load<Texture2D>(@"Misc\Finished");

            Objectives_Background = content.Load<Texture2D>(@"InGameMenu\_objectives_Background");

           

            Empty_Background = content.Load<Texture2D>(@"Misc\Empty_Background");

            PressYToPurchase = content.Load<Texture2D>(@"Misc\PressYToPurchase");
            
            // Caches the decimal text of 0 to 999, so StringNumbers[42] holds "42".
            // Generals.StringNumbers needs at least 1000 slots. Code showing a number in that
            // range can index this table instead of formatting the number again.
            for (int i = 0; i < 1000; i++)
            {
                Generals.StringNumbers[i] = i.ToString();
            }
            // Load Want to save
            WantToSave = content.Load<Texture2D>(@"Misc\WantToSave");
            // Loaded next to WantToSave; the two are separate textures.
            QuitWithoutSaving = content.Load<Texture2D>(@"Misc\QuitWithoutSaving");

            // Load Building
            AllBuildings = content.Load<Texture2D>(@"Buildings\AllBuildings");
            // Replaces the empty dictionary AllBuildings_Pos was initialized with; it is loaded
            // right after its sheet.
            AllBuildings_Pos = content.Load<Dictionary<string, Rectangle>>(@"Buildings\AllBuildings_Pos");
            
            ChooseClient_Background = content.Load<Texture2D>(@"Misc\ChooseClient_Background");
            
            ShopMenu_ItemTemplate = content.Load<Texture2D>(@"ShopMenu\ShowItems\ShopMenu_Item_Template");

            Worker_MoodMeter = content.Load<Texture2D>(@"Misc\Worker_MoodMeter");
            // Note the asset name's capital L in WorkLoadMeter; content names must match exactly
            // on case-sensitive file systems.
            WorkloadMeter = content.Load<Texture2D>(@"Misc\WorkLoadMeter");
            
            Change_Background = content.Load<Texture2D>(@"Misc\Change_Background");
            Deconstruct_Background = content.Load<Texture2D>(@"Misc\Deconstruct_Background");
            
            Hud_Texts = content.Load<Texture2D>(@"Misc\Hud_Background_Text");

            Worker_Shadow = content.Load<Texture2D>(@"Misc\Shadow");

            Forwarding = content.Load<Texture2D>(@"Misc\Forwarding");

            // Load All Music
            Music_Game[0] = content.Load<SoundEffect>(@"Sound\SmoothOpLoop");
            Music_Game[1] = content.Load<SoundEffect>(@"Sound\Whistling_Happy_Man");
            Music_Game[2] = content.Load<SoundEffect>(@"Sound\Loose-full_length_track");
            Music_Game[3] = content.Load<SoundEffect>(@"Sound\From_Here_On");
            // Each instance is one playable handle on its track, created once here. Playing,
            // pausing or looping a track always acts on these shared objects, so two callers using
            // the same index control the same playback.
            Music_Instance[0] = Music_Game[0].CreateInstance();
            Music_Instance[1] = Music_Game[1].CreateInstance();
            Music_Instance[2] = Music_Game[2].CreateInstance();
            Music_Instance[3] = Music_Game[3].CreateInstance();

            // The single-variant effects are loaded before the pool loop below, which creates
            // instances of SFX_Sweeping and SFX_Kick and would otherwise hit null.
            SFX_Kick = content.Load<SoundEffect>(@"Sound\Kick");
            SFX_Sweeping = content.Load<SoundEffect>(@"Sound\Sweeping");
            SFX_CashRegister = content.Load<SoundEffect>(@"Sound\CashRegister");
            SFX_Explosion = content.Load<SoundEffect>(@"Sound\Explosion");
            SFX_Click = content.Load<SoundEffect>(@"Sound\Click");
            SFX_Message = content.Load<SoundEffect>(@"Sound\Message");
            SFX_Error = content.Load<SoundEffect>(@"Sound\Error");
            SFX_Building = content.Load<SoundEffect>(@"Sound\Building");
            SFX_ElevatorDing = content.Load<SoundEffect>(@"Sound\ElevatorDing");
            SFX_Teleport = content.Load<SoundEffect>(@"Sound\Teleport");
            SFX_Hammering = content.Load<SoundEffect>(@"Sound\Hammering");
            SFX_Gunshot = content.Load<SoundEffect>(@"Sound\Gunshot");
            // Loads variants 0 to 2 of each group from names ending in the loop index, for example
            // Outbound_2. The Coach group's files are named Cheer_, and its fourth variant is
            // loaded right after the loop because only that array has four slots.
            for (int i = 0; i < 3; i++)
            {
                SFX_Inbound[i] = content.Load<SoundEffect>(@"Sound\Inbound_" + i);
                SFX_Outbound[i] = content.Load<SoundEffect>(@"Sound\Outbound_" + i);
                SFX_Keyboard[i] = content.Load<SoundEffect>(@"Sound\Keyboard_" + i);
                SFX_Manager[i] = content.Load<SoundEffect>(@"Sound\Manager_" + i);
                SFX_Coach[i] = content.Load<SoundEffect>(@"Sound\Cheer_" + i);
            }
            // Must come before the pool loop, which can pick index 3 of SFX_Coach.
            SFX_Coach[3] = content.Load<SoundEffect>(@"Sound\Cheer_3");
            // Each slot gets an instance of a variant chosen at random and fixed at load time.
            // Random.Next's upper bound is exclusive, so Next(0, 4) yields 0 to 3 and Next(0, 3)
            // yields 0 to 2, matching the array lengths. The mix of variants in each pool
            // therefore changes from run to run.
            for (int i = 0; i < 25; i++)
            {
                SoundPool_Coach[i] = SFX_Coach[Generals.rnd.Next(0, 4)].CreateInstance();
                SoundPool_Inbound[i] = SFX_Inbound[Generals.rnd.Next(0, 3)].CreateInstance();
                SoundPool_Keyboard[i] = SFX_Keyboard[Generals.rnd.Next(0, 3)].CreateInstance();
                SoundPool_Manager[i] = SFX_Manager[Generals.rnd.Next(0, 3)].CreateInstance();
                SoundPool_Outbound[i] = SFX_Outbound[Generals.rnd.Next(0, 3)].CreateInstance();
                SoundPool_Sweeping[i] = SFX_Sweeping.CreateInstance();
                SoundPool_Kick[i] = SFX_Kick.CreateInstance();

                // These three pools hold only 10 instances, so writing them for i from 10 to 24
                // would throw IndexOutOfRangeException.
                if (i < 10)
                {
                    SoundPool_ElevatorDing[i] = SFX_ElevatorDing.CreateInstance();
                    SoundPool_Teleport[i] = SFX_Teleport.CreateInstance();
                    SoundPool_Hammering[i] = SFX_Hammering.CreateInstance();
                }
            }
            // Load Options Menu Textures
            Options_Textures[0] = content.Load<Texture2D>(@"Misc\Options_Background");
            // Index 0 is the options background and index 1 its meter.
            Options_Textures[1] = content.Load<Texture2D>(@"Misc\Options_Meter");

            // Load Building Doors and Fillers
            Building_Doors_Sanitary[0] = content.Load<Texture2D>(@"Buildings\Door_Sanitary_0");
            Building_Doors_Sanitary[1] = content.Load<Texture2D>(@"Buildings\Door_Sanitary_1");
            Building_Doors_Sanitary[2] = content.Load<Texture2D>(@"Buildings\Door_Sanitary_2");
            Building_Doors_Cafe[0] = content.Load<Texture2D>(@"Buildings\Door_Cafe_0");
            Building_Doors_Cafe[1] = content.Load<Texture2D>(@"Buildings\Door_Cafe_1");
            // The third cafe door is split into two files, filling slots 2 and 3.
            Building_Doors_Cafe[2] = content.Load<Texture2D>(@"Buildings\Door_Cafe_2_0");
            Building_Doors_Cafe[3] = content.Load<Texture2D>(@"Buildings\Door_Cafe_2_1");
            Building_Doors_Rec[0] = content.Load<Texture2D>(@"Buildings\Door_Rec_0");
            Building_Doors_Rec[1] = content.Load<Texture2D>(@"Buildings\Door_Rec_1");
            Building_Doors_Rec[2] = content.Load<Texture2D>(@"Buildings\Door_Rec_2");
            Controllers = content.Load<Texture2D>(@"Misc\Controllers");
            // Loaded right after its sheet texture, like the other _Pos maps.
            Controllers_Pos = content.Load<Dictionary<string, Rectangle>>(@"Misc\Controllers_Pos");
            Building_Reception[0] = content.Load<Texture2D>(@"Buildings\Reception\ReceptionBack");
            Building_Reception[1] = content.Load<Texture2D>(@"Buildings\Reception\ReceptionDesk");
            Building_Reception[2] = content.Load<Texture2D>(@"Buildings\Reception\FrontGlass");
            Building_Reception[3] = content.Load<Texture2D>(@"Buildings\Reception\DoorFront");
            Building_Reception[4] = content.Load<Texture2D>(@"Buildings\Reception\Door");
            Building_Reception[5] = content.Load<Texture2D>(@"Buildings\Reception\DoorFront_Left");
            Building_Reception[6] = content.Load<Texture2D>(@"Buildings\Reception\Door_Left");
            Building_Reception[7] = content.Load<Texture2D>(@"Buildings\Reception\Door_Right");
            // A single locked-item image, shared by whatever shop entries show the locked state.
            ShopMenu_LockedItem = content.Load<Texture2D>(@"ShopMenu\Locked_Item");
            Loading = content.Load<Texture2D>(@"Misc\Loading");
            Saving = content.Load<Texture2D>(@"Misc\Saving");
            Messages_Background = content.Load<Texture2D>(@"Misc\Messages_Background");

            Upgrade_Backgrounds[0] = content.Load<Texture2D>(@"Misc\Upgrade_Background_Worker");
            Upgrade_Backgrounds[1] = content.Load<Texture2D>(@"Misc\Upgrade_Background_Building");
            Upgrade_Backgrounds[2] = content.Load<Texture2D>(@"Misc\Upgrade_Background_Elevator");
            Upgrade_Backgrounds[3] = content.Load<Texture2D>(@"Misc\Upgrade_Background_FlowTube");
            Upgrade_Backgrounds[4] = content.Load<Texture2D>(@"Misc\Upgrade_Background_Teleport");

            WhiteMeter = content.Load<Texture2D>(@"Misc\WhiteMeter");

            Font_Retro10 = content.Load<SpriteFont>(@"Misc\Retro_10");
            Font_Retro12 = content.Load<SpriteFont>(@"Misc\Retro_12");
            
            // The four pieces are a top corner, bottom corner, edge line and filler, in that index
            // order.
            MessageTextures[0] = content.Load<Texture2D>(@"Misc\Message\Message_TopCorner");
            MessageTextures[1] = content.Load<Texture2D>(@"Misc\Message\Message_BottomCorner");
            MessageTextures[2] = content.Load<Texture2D>(@"Misc\Message\Message_Line");
            MessageTextures[3] = content.Load<Texture2D>(@"Misc\Message\Message_Filler");

            inGameMenuTextures[0] = content.Load<Texture2D>(@"inGameMenu\_inGameMenu_Background");
            // These two names are loaded again for ShopMenu_Textures slots 2 and 3, and the cached
            // instances are returned there.
            inGameMenuTextures[1] = content.Load<Texture2D>(@"ShopMenu\_ShopMenu_Button");
            inGameMenuTextures[2] = content.Load<Texture2D>(@"ShopMenu\_ShopMenu_Button_Selected");

            Explosion = content.Load<Texture2D>(@"Misc\Explosion");
            // Each effect sheet is followed by its own map: Explosion_Pos here and Smoke_Pos for
            // Smoke.
            Explosion_Pos = content.Load<Dictionary<string, Rectangle>>(@"Misc\Explosion_Pos");
            Smoke = content.Load<Texture2D>(@"Misc\Smoke");
            Smoke_Pos = content.Load<Dictionary<string, Rectangle>>(@"Misc\Smoke_Pos");
            UI_Ribbon = content.Load<Texture2D>(@"Misc\UI_Ribbon");
            ShopMenu_Textures[0] = content.Load<Texture2D>(@"ShopMenu\_ShopMenu_Background");
            ShopMenu_Textures[1] = content.Load<Texture2D>(@"ShopMenu\_ShopMenu_SubBackground");
            ShopMenu_Textures[2] = content.Load<Texture2D>(@"ShopMenu\_ShopMenu_Button");
            ShopMenu_Textures[3] = content.Load<Texture2D>(@"ShopMenu\_ShopMenu_Button_Selected");
            // Row 0 of the item info grid gets six images and row 1 three, in the order of the
            // asset names; the rest of row 1 stays null.
            ShopMenu_ItemInfos[0, 0] = content.Load<Texture2D>(@"ShopMenu\ShowItems\ShopMenu_Operations");
            ShopMenu_ItemInfos[0, 1] = content.Load<Texture2D>(@"ShopMenu\ShowItems\ShopMenu_Service");
            ShopMenu_ItemInfos[0, 2] = content.Load<Texture2D>(@"ShopMenu\ShowItems\ShopMenu_Office");
            ShopMenu_ItemInfos[0, 3] = content.Load<Texture2D>(@"ShopMenu\ShowItems\ShopMenu_Food");
            ShopMenu_ItemInfos[0, 4] = content.Load<Texture2D>(@"ShopMenu\ShowItems\ShopMenu_Sanitary");
            ShopMenu_ItemInfos[0, 5] = content.Load<Texture2D>(@"ShopMenu\ShowItems\ShopMenu_Recreation");
            ShopMenu_ItemInfos[1, 0] = content.Load<Texture2D>(@"ShopMenu\ShowItems\ShopMenu_Elevator");
            ShopMenu_ItemInfos[1, 1] = content.Load<Texture2D>(@"ShopMenu\ShowItems\ShopMenu_Flowtube");
            ShopMenu_ItemInfos[1, 2] = content.Load<Texture2D>(@"ShopMenu\ShowItems\ShopMenu_Teleport");
            // Load Services
            ShopMenu_ItemInfos[5, 0] = content.Load<Texture2D>(@"ShopMenu\ShowItems\ShopMenu_Flowers");
            ShopMenu_ItemInfos[5, 1] = content.Load<Texture2D>(@"ShopMenu\ShowItems\ShopMenu_WaterCooler");
            ShopMenu_ItemInfos[5, 2] = content.Load<Texture2D>(@"ShopMenu\ShowItems\ShopMenu_BookShelf");
            ShopMenu_ItemInfos[5, 3] = content.Load<Texture2D>(@"ShopMenu\ShowItems\ShopMenu_VendingMachine");
            ShopMenu_ItemInfos[5, 4] = content.Load<Texture2D>(@"ShopMenu\ShowItems\ShopMenu_CoffeeMachine");
            // Only Font_10 to Font_16 are assigned here; Font_18 and Font_20 are not set anywhere
            // in this class.
            Font_10 = content.Load<SpriteFont>(@"Misc\Font_10");
            // FillClientNameRenderTarget measures and draws with Font_12, so it can only run after
            // this line.
            Font_12 = content.Load<SpriteFont>(@"Misc\Font_12");
            Font_13 = content.Load<SpriteFont>(@"Misc\Font_13");
            Font_14 = content.Load<SpriteFont>(@"Misc\Font_14");
            Font_16 = content.Load<SpriteFont>(@"Misc\Font_16");
            Character_Standing = content.Load<Texture2D>(@"Characters\Char_Standing");
            // Standing sprites come as one sheet plus its map rather than per-role files.
            Character_Standing_Pos = content.Load<Dictionary<string, Rectangle>>(@"Characters\Char_Standing_Pos");
            // The loop variable a is the variant inserted into each path and into the second
            // index, so every row is loaded in versions 0, 1 and 2.
            for (int a = 0; a < 3; a++)
            {
                // With a = 1 this loads Characters\Animations\Business_1_Walk into Char_Anim[30,
                // 1, 0].
                Char_Anim[30, a, 0] = content.Load<Texture2D>(@"Characters\Animations\Business_" + a + "_Walk");
                Char_Anim[32, a, 0] = content.Load<Texture2D>(@"Characters\Animations\HR_" + a + "_Walk");
                Char_Anim[31, a, 0] = content.Load<Texture2D>(@"Characters\Animations\Manager_" + a + "_Walk");
                Char_Anim[22, a, 0] = content.Load<Texture2D>(@"Characters\Animations\Backoffice_" + a + "_Walk");
                Char_Anim[20, a, 0] = content.Load<Texture2D>(@"Characters\Animations\Inbound_" + a + "_Walk");
                Char_Anim[25, a, 0] = content.Load<Texture2D>(@"Characters\Animations\Coach_" + a + "_Walk");
                // Codes 24 and 31 load the same Manager paths. ContentManager returns its cached
                // object for a repeated name, so both codes share the same textures and maps.
                Char_Anim[24, a, 0] = content.Load<Texture2D>(@"Characters\Animations\Manager_" + a + "_Walk");
                Char_Anim[21, a, 0] = content.Load<Texture2D>(@"Characters\Animations\Outbound_" + a + "_Walk");
                Char_Anim[41, a, 0] = content.Load<Texture2D>(@"Characters\Animations\IT_" + a + "_Walk");
                Char_Anim[40, a, 0] = content.Load<Texture2D>(@"Characters\Animations\Janitor_" + a + "_Walk");
                Char_Anim[42, a, 0] = content.Load<Texture2D>(@"Characters\Animations\Handyman_" + a + "_Walk");
                Char_Anim[23, a, 0] = content.Load<Texture2D>(@"Characters\Animations\Secondline_" + a + "_Walk");

                // Every map path is its texture path plus _Pos, written to the same three indices
                // as its texture.
                Char_Anim_Pos[30, a, 0] = content.Load<Dictionary<string, Rectangle>>(@"Characters\Animations\Business_" + a + "_Walk_Pos");
                Char_Anim_Pos[32, a, 0] = content.Load<Dictionary<string, Rectangle>>(@"Characters\Animations\HR_" + a + "_Walk_Pos");
                Char_Anim_Pos[31, a, 0] = content.Load<Dictionary<string, Rectangle>>(@"Characters\Animations\Manager_" + a + "_Walk_Pos");
                Char_Anim_Pos[22, a, 0] = content.Load<Dictionary<string, Rectangle>>(@"Characters\Animations\Backoffice_" + a + "_Walk_Pos");
                Char_Anim_Pos[20, a, 0] = content.Load<Dictionary<string, Rectangle>>(@"Characters\Animations\Inbound_" + a + "_Walk_Pos");
                Char_Anim_Pos[25, a, 0] = content.Load<Dictionary<string, Rectangle>>(@"Characters\Animations\Coach_" + a + "_Walk_Pos");
                Char_Anim_Pos[24, a, 0] = content.Load<Dictionary<string, Rectangle>>(@"Characters\Animations\Manager_" + a + "_Walk_Pos");
                Char_Anim_Pos[21, a, 0] = content.Load<Dictionary<string, Rectangle>>(@"Characters\Animations\Outbound_" + a + "_Walk_Pos");
                Char_Anim_Pos[41, a, 0] = content.Load<Dictionary<string, Rectangle>>(@"Characters\Animations\IT_" + a + "_Walk_Pos");
                Char_Anim_Pos[40, a, 0] = content.Load<Dictionary<string, Rectangle>>(@"Characters\Animations\Janitor_" + a + "_Walk_Pos");
                Char_Anim_Pos[42, a, 0] = content.Load<Dictionary<string, Rectangle>>(@"Characters\Animations\Handyman_" + a + "_Walk_Pos");
                Char_Anim_Pos[23, a, 0] = content.Load<Dictionary<string, Rectangle>>(@"Characters\Animations\Secondline_" + a + "_Walk_Pos");

                // The action set is loaded into kind 2 for the same twelve codes that got walk
                // animations.
                Char_Anim[30, a, 2] = content.Load<Texture2D>(@"Characters\Animations\Business_" + a + "_Action");
                Char_Anim[32, a, 2] = content.Load<Texture2D>(@"Characters\Animations\HR_" + a + "_Action");
                Char_Anim[31, a, 2] = content.Load<Texture2D>(@"Characters\Animations\Manager_" + a + "_Action");
                Char_Anim[22, a, 2] = content.Load<Texture2D>(@"Characters\Animations\Backoffice_" + a + "_Action");
                Char_Anim[20, a, 2] = content.Load<Texture2D>(@"Characters\Animations\Inbound_" + a + "_Action");
                Char_Anim[25, a, 2] = content.Load<Texture2D>(@"Characters\Animations\Coach_" + a + "_Action");
                Char_Anim[24, a, 2] = content.Load<Texture2D>(@"Characters\Animations\Manager_" + a + "_Action");
                Char_Anim[21, a, 2] = content.Load<Texture2D>(@"Characters\Animations\Outbound_" + a + "_Action");
                Char_Anim[41, a, 2] = content.Load<Texture2D>(@"Characters\Animations\IT_" + a + "_Action");
                Char_Anim[40, a, 2] = content.Load<Texture2D>(@"Characters\Animations\Janitor_" + a + "_Action");
                Char_Anim[42, a, 2] = content.Load<Texture2D>(@"Characters\Animations\Handyman_" + a + "_Action");
                Char_Anim[23, a, 2] = content.Load<Texture2D>(@"Characters\Animations\Secondline_" + a + "_Action");

                Char_Anim_Pos[30, a, 2] = content.Load<Dictionary<string, Rectangle>>(@"Characters\Animations\Business_" + a + "_Action_Pos");
                Char_Anim_Pos[32, a, 2] = content.Load<Dictionary<string, Rectangle>>(@"Characters\Animations\HR_" + a + "_Action_Pos");
                Char_Anim_Pos[31, a, 2] = content.Load<Dictionary<string, Rectangle>>(@"Characters\Animations\Manager_" + a + "_Action_Pos");
                Char_Anim_Pos[22, a, 2] = content.Load<Dictionary<string, Rectangle>>(@"Characters\Animations\Backoffice_" + a + "_Action_Pos");
                Char_Anim_Pos[20, a, 2] = content.Load<Dictionary<string, Rectangle>>(@"Characters\Animations\Inbound_" + a + "_Action_Pos");
                Char_Anim_Pos[25, a, 2] = content.Load<Dictionary<string, Rectangle>>(@"Characters\Animations\Coach_" + a + "_Action_Pos");
                Char_Anim_Pos[24, a, 2] = content.Load<Dictionary<string, Rectangle>>(@"Characters\Animations\Manager_" + a + "_Action_Pos");
                Char_Anim_Pos[21, a, 2] = content.Load<Dictionary<string, Rectangle>>(@"Characters\Animations\Outbound_" + a + "_Action_Pos");
                Char_Anim_Pos[41, a, 2] = content.Load<Dictionary<string, Rectangle>>(@"Characters\Animations\IT_" + a + "_Action_Pos");
                Char_Anim_Pos[40, a, 2] = content.Load<Dictionary<string, Rectangle>>(@"Characters\Animations\Janitor_" + a + "_Action_Pos");
                Char_Anim_Pos[42, a, 2] = content.Load<Dictionary<string, Rectangle>>(@"Characters\Animations\Handyman_" + a + "_Action_Pos");
                Char_Anim_Pos[23, a, 2] = content.Load<Dictionary<string, Rectangle>>(@"Characters\Animations\Secondline_" + a + "_Action_Pos");

                // Work animations are loaded into kind 3 only for these six codes; the other codes
                // have null at kind 3.
                Char_Anim[25, a, 3] = content.Load<Texture2D>(@"Characters\Animations\Coach_" + a + "_Work");
                Char_Anim[24, a, 3] = content.Load<Texture2D>(@"Characters\Animations\Manager_" + a + "_Work");
                Char_Anim[41, a, 3] = content.Load<Texture2D>(@"Characters\Animations\IT_" + a + "_Work");
                Char_Anim[40, a, 3] = content.Load<Texture2D>(@"Characters\Animations\Janitor_" + a + "_Work");
                Char_Anim[42, a, 3] = content.Load<Texture2D>(@"Characters\Animations\Handyman_" + a + "_Work");
                Char_Anim[23, a, 3] = content.Load<Texture2D>(@"Characters\Animations\Secondline_" + a + "_Work");


                // The same six codes get work maps, keeping texture and map cells paired.
                Char_Anim_Pos[25, a, 3] = content.Load<Dictionary<string, Rectangle>>(@"Characters\Animations\Coach_" + a + "_Work_Pos");
                Char_Anim_Pos[24, a, 3] = content.Load<Dictionary<string, Rectangle>>(@"Characters\Animations\Manager_" + a + "_Work_Pos");
                Char_Anim_Pos[41, a, 3] = content.Load<Dictionary<string, Rectangle>>(@"Characters\Animations\IT_" + a + "_Work_Pos");
                Char_Anim_Pos[40, a, 3] = content.Load<Dictionary<string, Rectangle>>(@"Characters\Animations\Janitor_" + a + "_Work_Pos");
                Char_Anim_Pos[42, a, 3] = content.Load<Dictionary<string, Rectangle>>(@"Characters\Animations\Handyman_" + a + "_Work_Pos");
                Char_Anim_Pos[23, a, 3] = content.Load<Dictionary<string, Rectangle>>(@"Characters\Animations\Secondline_" + a + "_Work_Pos");
            }
            // Load Trash
            Trash = content.Load<Texture2D>(@"Trash\Trash");
            // Loaded right after its sheet; Trash_Pos stays null until this line runs.
            Trash_Pos = content.Load<Dictionary<string, Rectangle>>(@"Trash\Trash_Pos");

            WhiteBlock = content.Load<Texture2D>(@"Cursor");
            // Loads Tutorial\0 through Tutorial\6 into the first seven slots; slots 7 to 9 are not
            // touched.
            for (int i = 0; i < 7; i++)
            {
                Tutorial[i] = content.Load<Texture2D>(@"Tutorial\" + i);
            }
            // Hairdos 0 to 13 use the Male0 prefix and 14 to 19 the Girl0 prefix. Numbers are
            // padded to two digits and continue across the switch instead of restarting. For a = 3
            // the desk file is Male03 and the walk files Male006 and Male007; for a = 14 they are
            // Girl14, Girl028 and Girl029.
            for (int a = 0; a < 20; a++)
            {
                string sex = "Male0";
                if (a >= 14)
                    sex = "Girl0";
                string num = a.ToString();

                // Padding applies only to single-digit values, so 7 becomes 07 while 14 stays 14.
                if (num.Length == 1)
                    num = "0" + num;
                // Replace strips the 0 from the prefix, so desk files are named Male or Girl plus
                // the two-digit number, while walk files keep the 0 before the number.
                Character_Hair_Desk[a] = content.Load<Texture2D>(@"Characters\_Hairdos\Hairdesk\" + sex.Replace("0","") + num);
                // Each hairdo owns two walk files, numbered 2a and 2a + 1; for a = 19 these are 38
                // and 39.
                num = (a * 2).ToString();
                if (num.Length == 1)
                    num = "0" + num;
                Character_Hair_Walk[0, a] = content.Load<Texture2D>(@"Characters\_Hairdos\Hairwalk\" + sex + num);
                num = (1 + a * 2).ToString();
                if (num.Length == 1)
                    num = "0" + num;
                Character_Hair_Walk[1, a] = content.Load<Texture2D>(@"Characters\_Hairdos\Hairwalk\" + sex + num);
            }
            // Every one of the ten category slots gets the same Icon_Building texture, which
            // ContentManager returns as one cached instance.
            for (int i = 0; i < 10; i++)
            {
                ShopMenu_Categories[i] = content.Load<Texture2D>(@"ShopMenu\Icon_Building");
            }
            ShopMenu_Categories_Font = content.Load<SpriteFont>(@"ShopMenu\Category");
            ShopMenu_Messages = content.Load<Texture2D>(@"ShopMenu\Messages");


            Arrow = content.Load<Texture2D>(@"Misc\ArrowAnim\Arrow");
            Arrow_Pos = content.Load<Dictionary<string, Rectangle>>(@"Misc\ArrowAnim\Arrow_Pos");
            
            Misc_MaxFloor = content.Load<Texture2D>(@"Misc\Misc_MaxFloor");
            // Each category gets its own empty 10 by 3 grid before any cell is written. The writes
            // into InGameTextures below would hit a null grid if this loop did not come first.
            for (int i = 0; i < ShopMenu.ShopName_Categories.Length; i++)
            {
                InGameTextures[i] = new Texture2D[10,3];
            }
            // The path joins both digits without a separator: j = 2, k = 1 loads
            // Building_Office_21. Rows 6 to 9 of category 0 stay null.
            for (int j = 0; j < 6; j++)
            {
                for (int k = 0; k < 3; k++)
                {
                    InGameTextures[0][j, k] = content.Load<Texture2D>(@"Buildings\Building_Office_" + j + k);
                }
            }
            // Loads cloud_00 through cloud_03 into slots 0 to 3.
            for (int i = 0; i < 4; i++)
            {
                Background_Clouds[i] = content.Load<Texture2D>(@"Background\cloud_0" + i);
            }
            // Index 0 is the left door overlay and 1 the right.
            Door_Overlay[0] = content.Load<Texture2D>(@"Buildings\Door_Overlay_Left");
            Door_Overlay[1] = content.Load<Texture2D>(@"Buildings\Door_Overlay_Right");
            // Loads Comp_0 through Comp_2 into the three desk slots.
            for (int i = 0; i < 3; i++)
            {
                Building_desks[i] = content.Load<Texture2D>(@"Buildings\Comp_" + i);
            }
            // Category 1 gets the elevator shaft and cart in row 0, the escalator in row 1 and the
            // teleport in row 2; its other cells stay null.
            InGameTextures[1][0, 0] = content.Load<Texture2D>(@"Transports\Elevator_Shaft");
            InGameTextures[1][0, 1] = content.Load<Texture2D>(@"Transports\Elevator_Cart");
            InGameTextures[1][1, 0] = content.Load<Texture2D>(@"Transports\Transport_Escalator");
            InGameTextures[1][2, 0] = content.Load<Texture2D>(@"Transports\Transport_Teleport");

            // Reuses the ShopMenu\Messages asset already loaded into ShopMenu_Messages, so the
            // cache returns the same instance. This write needs at least seven categories.
            InGameTextures[6][0, 0] = content.Load<Texture2D>(@"ShopMenu\Messages");

            // Index 0 is the mood meter frame and 1 the filler drawn inside it.
            MoodMeter[0] = content.Load<Texture2D>(@"Misc\Mood_Meter_Frame");
            MoodMeter[1] = content.Load<Texture2D>(@"Misc\Mood_Meter_Filler");

            ShowProperties_Background_Worker = content.Load<Texture2D>(@"Misc\Properties_Background_Worker");
            ShowProperties_Background_Misc = content.Load<Texture2D>(@"Misc\Properties_Background_Misc");
            // Fillers start at index 1; index 0 is left unassigned.
            Building_Fillers[1] = content.Load<Texture2D>(@"Buildings\Building_Edge_Left");
            Building_Fillers[2] = content.Load<Texture2D>(@"Buildings\Building_Edge_Right");
            Building_Fillers[3] = content.Load<Texture2D>(@"Buildings\Building_Roof_Left");
            Building_Fillers[4] = content.Load<Texture2D>(@"Buildings\Building_Roof_Tile");
            Building_Fillers[5] = content.Load<Texture2D>(@"Buildings\Building_Roof_Right");
            Building_Fillers[6] = content.Load<Texture2D>(@"Buildings\Building_Roof_Prop");

            // The blank fillers go small, medium, large, norm by asset name.
            Building_Block_Filler[0] = content.Load<Texture2D>(@"Buildings\SmallBlank");
            Building_Block_Filler[1] = content.Load<Texture2D>(@"Buildings\MediumBlank");
            Building_Block_Filler[2] = content.Load<Texture2D>(@"Buildings\LargeBlank");
            Building_Block_Filler[3] = content.Load<Texture2D>(@"Buildings\NormBlank");
            
            // The accessory order here matches row 5 of ShopMenu_ItemInfos and the five values in
            // Building_Accessories_yOffset.
            Building_Accessories[0] = content.Load<Texture2D>(@"Buildings\Acc_Flower");
            Building_Accessories[1] = content.Load<Texture2D>(@"Buildings\Acc_Watercooler");
            Building_Accessories[2] = content.Load<Texture2D>(@"Buildings\Acc_Bookcase");
            Building_Accessories[3] = content.Load<Texture2D>(@"Buildings\Acc_Vendingmachine");
            Building_Accessories[4] = content.Load<Texture2D>(@"Buildings\Acc_Coffemachine");

            // All eight elevator pieces are loaded, ending with the cart at index 7.
            Transport_Elevator[0] = content.Load<Texture2D>(@"Transports\Elevator\room_elevatorShaftBottom");
            Transport_Elevator[1] = content.Load<Texture2D>(@"Transports\Elevator\room_elevatorShaftBottom_Left");
            Transport_Elevator[2] = content.Load<Texture2D>(@"Transports\Elevator\room_elevatorShaftBottom_Right");
            Transport_Elevator[3] = content.Load<Texture2D>(@"Transports\Elevator\room_elevatorShaftTile");
            Transport_Elevator[4] = content.Load<Texture2D>(@"Transports\Elevator\room_elevatorShaftTile_Double");
            Transport_Elevator[5] = content.Load<Texture2D>(@"Transports\Elevator\room_elevatorShaftTile_Left");
            Transport_Elevator[6] = content.Load<Texture2D>(@"Transports\Elevator\room_elevatorShaftTile_Right");
            Transport_Elevator[7] = content.Load<Texture2D>(@"Transports\Elevator\Elevator_Cart");

            // Flow tube shaft pieces take 0 to 5 and the two overlays 6 and 7.
            Transport_FlowTube[0] = content.Load<Texture2D>(@"Transports\FlowTube\Glass_Shaft");
            Transport_FlowTube[1] = content.Load<Texture2D>(@"Transports\FlowTube\Glass_Shaft_Left");
            Transport_FlowTube[2] = content.Load<Texture2D>(@"Transports\FlowTube\Glass_Shaft_Right");
            Transport_FlowTube[3] = content.Load<Texture2D>(@"Transports\FlowTube\Glass_Shaft_Bottom");
            Transport_FlowTube[4] = content.Load<Texture2D>(@"Transports\FlowTube\Glass_Shaft_Bottom_Left");
            Transport_FlowTube[5] = content.Load<Texture2D>(@"Transports\FlowTube\Glass_Shaft_Bottom_Right");
            Transport_FlowTube[6] = content.Load<Texture2D>(@"Transports\FlowTube\Glass_shaft_Overlay");
            Transport_FlowTube[7] = content.Load<Texture2D>(@"Transports\FlowTube\Glass_shaft_Overlay_bottom");

            // The teleporter takes slot 0, with its left and right pieces at 1 and 2.
            Transport_Teleport[0] = content.Load<Texture2D>(@"Transports\Teleport\Teleporter");
            Transport_Teleport[1] = content.Load<Texture2D>(@"Transports\Teleport\Teleporter_Left");
            Transport_Teleport[2] = content.Load<Texture2D>(@"Transports\Teleport\Teleporter_Right");

            // Bubble indices follow the load order below, for example 5 sanitary and 6 angry
            // sanitary.
            Bubbles[0] = content.Load<Texture2D>(@"Bubbles\Bubble_Angry");
            Bubbles[1] = content.Load<Texture2D>(@"Bubbles\Bubble_Happy");
            Bubbles[2] = content.Load<Texture2D>(@"Bubbles\Bubble_Lunch");
            Bubbles[3] = content.Load<Texture2D>(@"Bubbles\Bubble_Lunch_Angry");
            Bubbles[4] = content.Load<Texture2D>(@"Bubbles\Bubble_Sad");
            Bubbles[5] = content.Load<Texture2D>(@"Bubbles\Bubble_Sanitary");
            Bubbles[6] = content.Load<Texture2D>(@"Bubbles\Bubble_Sanitary_Angry");
            Bubbles[7] = content.Load<Texture2D>(@"Bubbles\Bubble_PissedOff");
            Bubbles[8] = content.Load<Texture2D>(@"Bubbles\Bubble_L2_0");
            Bubbles[9] = content.Load<Texture2D>(@"Bubbles\Bubble_L2_1");

            // Menu textures are single images with no position maps.
            Menu_SelectDifficulty = content.Load<Texture2D>(@"Menu\Menu_SelectDifficulty");
            Menu_SelectDifficulty_Marker = content.Load<Texture2D>(@"Menu\Menu_SelectDifficulty_Marker");
            Menu_Logo = content.Load<Texture2D>(@"Menu\Logo");
            Menu_Twitter = content.Load<Texture2D>(@"Menu\Follow_Twitter");
            Menu_Credits = content.Load<Texture2D>(@"Menu\Credits");
            Menu_Load_Saved_Game = content.Load<Texture2D>(@"Menu\Load_Saved_Game");
            Menu_Too_Many_Files = content.Load<Texture2D>(@"Menu\Too_Many_Files");
            Menu_Areyousure = content.Load<Texture2D>(@"Menu\Are_You_Sure");

            // Index 0 is the statistics background and 1 the Rtm statistics background.
            Stats_Background[0] = content.Load<Texture2D>(@"Misc\_Statistics_Background");
            Stats_Background[1] = content.Load<Texture2D>(@"Misc\_Statistics_Rtm_Background");

            // Day images fill 0 to 3 and night images 4 to 7, as the field comment describes; the
            // rear buildings follow the same split.
            Background_Buildings_Front[0] = content.Load<Texture2D>(@"Background\Buildings_Front_Day__0");
            Background_Buildings_Front[1] = content.Load<Texture2D>(@"Background\Buildings_Front_Day__1");
            Background_Buildings_Front[2] = content.Load<Texture2D>(@"Background\Buildings_Front_Day__2");
            Background_Buildings_Front[3] = content.Load<Texture2D>(@"Background\Buildings_Front_Day__3");
            Background_Buildings_Front[4] = content.Load<Texture2D>(@"Background\Buildings_Front_Night__0");
            Background_Buildings_Front[5] = content.Load<Texture2D>(@"Background\Buildings_Front_Night__1");
            Background_Buildings_Front[6] = content.Load<Texture2D>(@"Background\Buildings_Front_Night__2");
            Background_Buildings_Front[7] = content.Load<Texture2D>(@"Background\Buildings_Front_Night__3");
            Background_Buildings_Rear[0] = content.Load<Texture2D>(@"Background\Buildings_Rear_Day__0");
            Background_Buildings_Rear[1] = content.Load<Texture2D>(@"Background\Buildings_Rear_Day__1");
            Background_Buildings_Rear[2] = content.Load<Texture2D>(@"Background\Buildings_Rear_Day__2");
            Background_Buildings_Rear[3] = content.Load<Texture2D>(@"Background\Buildings_Rear_Day__3");
            Background_Buildings_Rear[4] = content.Load<Texture2D>(@"Background\Buildings_Rear_Night__0");
            Background_Buildings_Rear[5] = content.Load<Texture2D>(@"Background\Buildings_Rear_Night__1");
            Background_Buildings_Rear[6] = content.Load<Texture2D>(@"Background\Buildings_Rear_Night__2");
            Background_Buildings_Rear[7] = content.Load<Texture2D>(@"Background\Buildings_Rear_Night__3");
            // Sky day and night are loaded after the building layers; all background arrays are
            // complete once this block ends.
            Background_Sky[0] = content.Load<Texture2D>(@"Background\Sky_Day");
            Background_Sky[1] = content.Load<Texture2D>(@"Background\Sky_Night");
            // Ground strips fill 0 to 3; the hydrant and postbox props take 4 and 5.
            Background_Misc[0] = content.Load<Texture2D>(@"Background\Ground__0");
            Background_Misc[1] = content.Load<Texture2D>(@"Background\Ground__1");
            Background_Misc[2] = content.Load<Texture2D>(@"Background\Ground__2");
            Background_Misc[3] = content.Load<Texture2D>(@"Background\Ground__3");
            Background_Misc[4] = content.Load<Texture2D>(@"Background\prop_hydrant");
            Background_Misc[5] = content.Load<Texture2D>(@"Background\prop_postbox");
            // Set only after every load above has succeeded, so a true value means the whole pass
            // completed; if any load throws, the flag keeps its earlier value.
            Menu.AssetsHasLoaded = true;
        }
    }
}

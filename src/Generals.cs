/*
 * Holds the game's shared static state and helpers: the enums used across the simulation, lookup
 * strings and price tables, floor and screen geometry, input edge detection, text entry, the
 * settings file, cheat-code handling, client creation, report drawing and pooled sound playback.
 * Many methods read or write the global Game1.MyCallcenter and GameProperties directly instead of
 * taking arguments, so those must be populated before calling. LoadGenerals must run before the
 * education tables are read, because they start empty. The report getters sum per-client Stats
 * over slots 0 to GetTopClientIndex()-1, and DrawReport adds those sums to CompanyStats for the
 * same day offset. The input helpers compare the current mouse and keyboard with
 * GameProperties.prevMouse and prevKeyb, so those must hold the previous frame's state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Smooth_Operators
{
    /// <summary>
    /// Every member is static, so no instance is needed. All state here lives in static fields
    /// shared by the whole game, and any change made through one caller is seen by every other.
    /// </summary>
    public class Generals
    {
        /// <summary>
        /// One list shared by every bird user. Birds_Initialize and GenerateBirds clear it before
        /// refilling, while the bird-adding branch of EnterCode appends 150 without clearing, so
        /// after that code the count can exceed what either initializer sets.
        /// </summary>
        public static List<Bird> MyBirds = new List<Bird>();

        #region Enums and structs

        /// <summary>
        /// Three values; Nothing is the third member and has the underlying value 2.
        /// </summary>
        public enum ElevatorDirections
        {
            GoingUp, GoingDown, Nothing
        }

        public enum ElevatorStates
        {
            InTransit, Waiting
        }

        public enum CursorStates
        {
            Free, PlacingBuilding, PlacingStaff
        }

        public enum GameMenuStates
        {
            ShopMenu, inGameMenu
        }

        /// <summary>
        /// The last four names are aliases that share an earlier member's value, so
        /// BuildingTypes.CallCenter == BuildingTypes.Operations is true. A switch cannot list an
        /// alias and its target as separate case labels, and ToString on such a value may return
        /// either name. Tests against Operations, as in DrawReport, also match anything stored
        /// under CallCenter, Callcenter or Message.
        /// </summary>
        public enum BuildingTypes
        {
            Operations,
            Service,
            Office,
            Cafe,
            Sanitary,
            Recreation,
            Reception,
            CallCenter = Operations,
            Callcenter = Operations,
            Message = Operations,
            BigOffice = Cafe
        }

        /// <summary>
        /// Browsing is an alias of Selecting with the same value 0, so a state set to one compares
        /// equal to the other.
        /// </summary>
        public enum ShopStates
        {
            Selecting,
            Placing,
            Browsing = Selecting
        }

        public enum ShopMenuStates
        {
            MainMenu,
            SubMenu
        }

        /// <summary>
        /// Quit to Vacation have the values 0 to 3 in the same order as AbsenceStrings, so
        /// (int)state indexes that array directly. Quitted is an alias of Quit, and adding a member
        /// here without extending AbsenceStrings would leave the new value without a string.
        /// </summary>
        public enum AbsenceStates
        {
            Quit,
            Fired,
            Sick,
            Vacation,
            Quitted = Quit
        }

        /// <summary>
        /// Standard is an alias of Normal, so both compare equal and Hard is the only other
        /// distinct value.
        /// </summary>
        public enum Difficulties
        {
            Normal, Hard, Standard = Normal
        }

        public enum GameStates
        {
            Menu, Playing
        }

        public enum inGameMenuStates
        {
            MainMenu, Reports, Messages, Objectives
        }

        /// <summary>
        /// None is -1 and the rest count up from Angry at 0, so casting None to int and using it as
        /// an array index would be out of range. Any table indexed by emotion must treat None
        /// separately.
        /// </summary>
        public enum WorkerEmotions
        {
            None = -1,
            Angry,
            Happy,
            Lunch,
            Lunch_Angry,
            Sad,
            Sanitary,
            Sanitary_Angry,
            PissedOff,
            L2_Angry,
            L2_Neutral
        }

        /// <summary>
        /// Walking is an alias of GoingSomewhere, so the two names are the same state to every
        /// comparison.
        /// </summary>
        public enum WorkerStates
        {
            GoingSomewhere,
            Working,
            Lunching,
            Recreation,
            Sanitary,
            WaitingForTransport,
            InTransport,
            Sleeping,
            Moving,
            Work_Working,
            Work_Idle,
            Walking = GoingSomewhere
        }

        /// <summary>
        /// The explicit numbers leave gaps between groups. WorkerTypeString is indexed by
        /// (int)WorkerType and has text at 20 to 25, 30 to 32 and 40 to 42; Receptionist at 0 maps
        /// to an empty string and None at -1 lies outside the array. A new type needs a matching
        /// slot in WorkerTypeString.
        /// </summary>
        public enum WorkerType
        {
            None = -1,
            Receptionist = 0,
            OperationalStaff_CallCenterAgent = 20,
            OperationalStaff_TelemarketingAgent = 21,
            OperationalStaff_BackofficeAgent = 22,
            OperationalStaff_SecondLine = 23,
            OperationalStaff_Manager = 24,
            OperationalStaff_Coach = 25,

            OfficeStaff_AccountManager = 30,
            OfficeStaff_ProjectManager = 31,
            OfficeStaff_HumanResources = 32,

            ServiceStaff_Janitor = 40,
            ServiceStaff_IT = 41,
            ServiceStaff_Handyman = 42
        }

        public enum TargetObjectType
        {
            Elevator,
            ElevatorCart,
            FlowTube,
            Teleport,
            Floor,
            Workplace,
            Lunchplace,
            SanitaryPlace,
            RecreationPlace,
            Building,
            Work_Workplace,
            Work_Worker,
            Reception,
            EnterBuilding,
            ExitBuilding,
            Home,
            EnterBlock,
            ExitBlock
        }

        public enum ObjectTypes
        {
            Building, Worker, Workplace, Elevator, Elevatorcart, FlowTube, Teleport
        }

        public enum DestinationTypes
        {
            Workplace, Home, Cafe, Sanitary, Recreation, Work_Worker, Work_Workstation, Building
        }

        /// <summary>
        /// GameProperties.PlayState holds one of these values; the bird-sniper code in EnterCode
        /// switches it to BirdSniper.
        /// </summary>
        public enum PlayStates
        {
            Playing,
            ShowingMessage,
            ShowingShopMenu,
            DailyReports,
            inGameMenu,
            ShowingMessages,
            ShowingObjectives,
            UpgradeBuilding,
            UpgradeWorker,
            UpgradeElevator,
            UpgradeFlowtube,
            UpgradeTeleport,
            DeconstructTransport,
            ShowingPersistantMessage,
            ShowingProperties_Building,
            ShowingProperties_Worker,
            ShowingProperties_Transport,
            MovingWorker,
            DeconstructAreYouSure,
            VacationAreYouSure,
            FireAreYouSure,
            Tutorial,
            Options,
            ChangeSalary,
            ChangeSchedule,
            ChoseClient,
            DontSaveAreYouSure,
            ShowMyClients,
            ShowNewContract,
            ShowExtendedContract,
            WantToSave,
            SaveMyCallcenter,
            ShowFirstContract,
            Finished,
            SkipToDay,
            EnterCode,
            AskForCompanyName,
            MyEmployees,
            MyEmployeeFilter,
            HRReport,
            MyRequests,
            BirdSniper
        }

        /// <summary>
        /// Level1 to Level3 have the values 0 to 2, the same count as BuildingUpgradeString. Base
        /// is an alias of Level1. EnterCode can raise MaxUpgrade straight to Level3.
        /// </summary>
        public enum Upgrades
        {
            Level1,
            Level2,
            Level3,
            Base = Level1
        }

        /// <summary>
        /// A struct, so it is copied by value: reading one out of a list or array and changing a
        /// field does not change the stored element until the copy is written back.
        /// </summary>
        public struct ElevatorOrder
        {
            public int ElevatorIndex;
            public int ElevatorCartIndex;
            public int StartFloor;
            public int EndFloor;
            public int WorkerIndex;
            public DateTime OrderTime;
        }
        #endregion

        /// <summary>
        /// One shared Random for every caller; CreateClients draws all of its client picks and
        /// prices from it.
        /// </summary>
        public static Random rnd = new Random();

        public static int block_Width = 600;
        /// <summary>
        /// block_Height is the vertical size of one floor in the conversions below. They all use Y
        /// = 600 - 150 * floor, so floor 0 sits at 600, floor 4 at 0 and floor 5 at -150.
        /// </summary>
        public static int block_Height = 150;

        /// <summary>
        /// Replaces the bird list with 1 + Day / 3 birds, using integer division: days 0 to 2 give
        /// one bird, day 3 gives two and day 10 gives four. Clearing first means repeated calls do
        /// not pile birds up.
        /// </summary>
        public static void Birds_Initialize()
        {
            MyBirds.Clear();
            for (int i = 0; i < (1 + Game1.MyCallcenter.Day / 3); i++)
            {
                MyBirds.Add(new Bird());
            }
        }

        #region Strings and menues
        /// <summary>
        /// The array size is written out, so the initializer must hold exactly seven labels; adding
        /// or removing one needs the 7 changed too, or the code does not compile.
        /// </summary>
        public static string[] Properties_Menu_Worker = new string[7] { "Properties",
                                                                              "Thoughts",
											                                  "Schedule",
                                                                              "Salary",
                                                                              "Move",
                                                                              "Vacation", 
                                                                              "Fire" };

        /// <summary>
        /// Fixed size 4, which must match the initializer count.
        /// </summary>
        public static string[] Properties_Menu_OpsBuilding = new string[4] { "Stats", "Client", "Upgrades", "Decunstruct" };
        
        /// <summary>
        /// Static and starting at 0, so a selection made in a properties menu stays put between
        /// openings until some code resets it.
        /// </summary>
        public static int Properties_MenuIndex = 0;

        #region Worker Thoughts
        /// <summary>
        /// Six arrays of five lines each, a good and a bad set for inbound, outbound and
        /// backoffice. Each is declared with size 5, so every random index drawn for them must stay
        /// within 0 to 4.
        /// </summary>
        public static string[] Thoughts_Inbound_Good = new string[5] {  "Nice customer!",
                                                                        "Customers like me!",
                                                                        "Short and good call!",
                                                                        "Good day today!",
                                                                        "Very talkative!"};
        public static string[] Thoughts_Inbound_Bad = new string[5] {   "I hate customers!",
                                                                        "Dont scream at me!",
                                                                        "It wasnt my fault!",
                                                                        "Sorry i cant help!",
                                                                        "Please...hang up!" };

        public static string[] Thoughts_Outbound_Good = new string[5] {    "Selling selling!",
                                                                            "More sales!",
                                                                            "Yep, im lying! =)",
                                                                            "C-o-m-m-i-s-s-i-o-n-!",
                                                                            "Money money money!" };
        public static string[] Thoughts_Outbound_Bad = new string[5] {  "Why wont they buy?",
                                                                        "Crappy customer!",
                                                                        "Caught lying!",
                                                                        "I wanto go home!",
                                                                        "Is this a product?" };

        public static string[] Thoughts_Backoffice_Good = new string[5] { "Good forms!",
                                                                      "Well filled forms!",
                                                                      "Nice paper!",
                                                                      "Easy task!",
                                                                      "Oh, perfumed papers!" };
        public static string[] Thoughts_Backoffice_Bad = new string[5] { "Crappy handwritings!",
                                                                         "I cant read this!",
                                                                         "This paper stinks!",
                                                                         "I dont understand...",
                                                                         "My x-key is lost!"};


        #endregion
        #region Educations
        /// <summary>
        /// Twelve rows of three columns. LoadGenerals fills all twelve rows, but column 0 only ever
        /// gets a name: EducationInfos[r, 0] stays null and EducationPrice[r, 0] stays 0. Columns 1
        /// and 2 get a name, a description and a price. Until LoadGenerals runs, every cell is null
        /// or 0.
        /// </summary>
        public static string[,] EducationNames = new string[12, 3];
        public static string[,] EducationInfos = new string[12, 3];
        /// <summary>
        /// Prices are ints, and in every row the column-2 price is exactly twice the column-1
        /// price, for example 1250 and 2500 in rows 5 and 10.
        /// </summary>
        public static int[,] EducationPrice = new int[12, 3];


        /// <summary>
        /// Fills the education tables with constant text and prices; it must be called before any
        /// of them is read. Rows are written out of numeric order, 11 right after 2 and 10 after 6,
        /// but each cell is assigned once, so the order has no effect. Calling it again rewrites
        /// the same values.
        /// </summary>
        public static void LoadGenerals()
        {
            #region
            EducationNames[0, 0] = "Basic Product Training";

            EducationNames[0, 1] = "SpeedTalking";
            // The embedded line breaks lay the description out over several lines when drawn, and
            // the lines starting with + or - list the effects one per line.
            EducationInfos[0, 1] = "The agent learns to speak \nfaster, and thus shortening the \nlength of the calls. \n" +
                                   "+Revenue\n" +
                                   "+Efficiency\n" +
                                   "-Higher salary";
            EducationPrice[0, 1] = 1000;

            EducationNames[0, 2] = "Manipulation Classes";
            EducationInfos[0, 2] = "The agent learns to \nmanipulate the customer, and \nshortening the length of the calls. \n" +
                                   "+Revenue\n" +
                                   "+Efficiency\n" +
                                   "-Higher salary";
            EducationPrice[0, 2] = 2000;
            #endregion
            #region
            EducationNames[1, 0] = "Basic Product Traning";

            EducationNames[1, 1] = "QuickSales";
            EducationInfos[1, 1] = "The agent learns to \nexclude 'unimportant' stuff, and \nclose the sale quicker.\n" +
                                   "+Revenue\n" +
                                   "+Efficiency\n" +
                                   "-Higher salary";
            EducationPrice[1, 1] = 1000;

            EducationNames[1, 2] = "Telepathic Sales";
            EducationInfos[1, 2] = "The agent learns to close \nsales without speaking. \n" +
                                   "+Revenue\n" +
                                   "+Efficiency\n" +
                                   "-Higher salary";
            EducationPrice[1, 2] = 2000;
            #endregion
            #region
            EducationNames[2, 0] = "Basic Product Training";

            EducationNames[2, 1] = "Shortcuts 101";
            EducationInfos[2, 1] = "The agent learns to use \ncomputer shortcuts, and finish \nitems faster. \n" +
                                   "+Revenue\n" +
                                   "+Efficiency\n" +
                                   "-Higher salary";
            EducationPrice[2, 1] = 1000;

            EducationNames[2, 2] = "Advanced Keyboard Training";
            EducationInfos[2, 2] = "The agent learns to type \nfaster, and thus finish them faster. \n" +
                                   "+Revenue\n" +
                                   "+Efficiency\n" +
                                   "-Higher salary";
            EducationPrice[2, 2] = 2000;
            #endregion
            #region
            EducationNames[11, 0] = "Advanced Product Training";

            EducationNames[11, 1] = "Hanging Up 101";
            // This row's descriptions begin the effect list with an extra line break, leaving a
            // blank line above the effects.
            EducationInfos[11, 1] = "The agent learns tell \ncustomers to try again\nand call later. \n" +
                                   "\n+Efficiency\n" +
                                   "-Higher salary";
            EducationPrice[11, 1] = 1000;

            EducationNames[11, 2] = "Actual Problem Solving";
            EducationInfos[11, 2] = "The agent learns to listen \nto customers, and actually\nfix their problems. \n" +
                                   "\n+Efficiency\n" +
                                   "-Higher salary";
            EducationPrice[11, 2] = 2000;
            #endregion
            #region

            EducationNames[3, 0] = "PomPom Highschool";
            EducationNames[3, 1] = "Giving Feedback 101";
            EducationInfos[3, 1] = "The coach gets better on \nconveying feedback, making agents \nwork temporarily faster. \n" +
                                   "+Mood\n" +
                                   "+Revenue\n" +
                                   "-Higher salary";
            EducationPrice[3, 1] = 1000;

            EducationNames[3, 2] = "Advanced PomPom'ing";
            EducationInfos[3, 2] = "The coach leans world \nclass pompom'ing, making agents \nwork temporarily faster. \n" +
                                   "+Mood\n" +
                                   "+Revenue\n" +
                                   "-Higher salary";
            EducationPrice[3, 2] = 2000;
            #endregion
            #region

            EducationNames[4, 0] = "Management Basics";
            EducationNames[4, 1] = "Management By Fear";
            EducationInfos[4, 1] = "The manager effectively \nputs fear in the agents, making them \ntemporarily work faster. \n" +
                                   "+Revenue\n" +
                                   "-Mood\n" +
                                   "-Higher salary";
            EducationPrice[4, 1] = 1500;

            EducationNames[4, 2] = "Shout 'n Flail School";
            EducationInfos[4, 2] = "The manager learns \nto shout and flail more Efficiently, \nmaking the agents temporarily work \nfaster.\n" +
                                   "+Revenue\n" +
                                   "-Mood\n" +
                                   "-Higher salary";
            EducationPrice[4, 2] = 3000;	
        #endregion
        #region
            EducationNames[5, 0] = "Self taught";

            EducationNames[5, 1] = "Efficient Kicking";
            EducationInfos[5, 1] = "The participant learns to \nkick faster and harder.\n" +
                                   "+Faster Repairs\n" +
                                   "-Higher salary";
            EducationPrice[5, 1] = 1250;

            EducationNames[5, 2] = "Remote Kicking";
            EducationInfos[5, 2] = "The participant learns to \nalso repair from a bit of a distance.\n" +
                                   "+Faster Repairs\n" +
                                   "-Higher salary";
            EducationPrice[5, 2] = 2500;
            #endregion
            #region
            EducationNames[6, 0] = "Sweeping 101";

            EducationNames[6, 1] = "Advanced Sweeping";
            EducationInfos[6, 1] = "The janitor learns to \nsweep more Efficiently.\n" +
                                   "+Faster Cleaning\n" +
                                   "-Higher salary";
            EducationPrice[6, 1] = 1000;

            EducationNames[6, 2] = "Sweeping With Passion";
            EducationInfos[6, 2] = "The janitor learns to \nsweep Efficiently, and love it!\n" +
                                   "+Faster Cleaning\n" +
                                   "-Higher salary";
            EducationPrice[6, 2] = 2000;
            #endregion
            #region
            EducationNames[10, 0] = "Hammering 101";

            EducationNames[10, 1] = "Hammering with nails";
            EducationInfos[10, 1] = "The handyman learns to \nhammer real nails.\n" +
                                    "+Faster fixing\n" +
                                    "-Higher salary";
            EducationPrice[10, 1] = 1250;

            EducationNames[10, 2] = "Screwing";
            EducationInfos[10, 2] = "The handyman learns to \nscrew.. Screws.., and love it!\n" +
                                    "+Faster fixing\n" +
                                    "-Higher salary";
            EducationPrice[10, 2] = 2500;
            #endregion
            #region
            EducationNames[7, 0] = "School Of Life";
            EducationNames[7, 1] = "Lying 101";
            EducationInfos[7, 1] = "The participant learns to \nleave out information, to get deals \nclosed faster.\n" +
                                   "+Better deals with clients\n" +
                                   "+Faster closings on deals\n" +
                                   "-Higher salary";
            EducationPrice[7, 1] = 1500;

            EducationNames[7, 2] = "Advanced Lying";
            EducationInfos[7, 2] = "The participant learns to \nmake up elaborate stories to get \nbetter deals faster.\n" +
                                   "+Better deals\n" +
                                   "+Faster closings on deals\n" +
                                   "-Higher salary";
            EducationPrice[7, 2] = 3000;
            #endregion
            #region
            EducationNames[8, 0] = "Union Negotiations";

            EducationNames[8, 1] = "Union Jedi Skills";
            EducationInfos[8, 1] = "HR staff learns to \nincrease working hours without too \nmuch hassle from the Union.\n" +
                                   "+Longer working hours\n" +
                                   "-Higher salary";
            EducationPrice[8, 1] = 1500;

            EducationNames[8, 2] = "Union Ignoring 101";
            EducationInfos[8, 2] = "HR staff learns how to \nincrease working hours and \nshortening the breaks without \ntelling the Union at all.\n" +
                                   "+Longer working hours\n" +
                                   "-Higher salary";
            EducationPrice[8, 2] = 3000;
            #endregion
            #region
            EducationNames[9, 0] = "Websurfing 101";

            EducationNames[9, 1] = "Undetected Non-working";
            EducationInfos[9, 1] = "The participant learns to \nsurf the web without having any \ndiscussions about it with managers, \nresulting in more work done.\n" +
                                   "+Faster Unlockables\n" +
                                   "-Higher salary";
            EducationPrice[9, 1] = 1500;

            EducationNames[9, 2] = "Art Of Blaiming Others";
            EducationInfos[9, 2] = "The participant learns how \nto Efficiently blame others, \nresulting in more time for web \nsurfing and actual work.\n" +
                                   "+Faster Unlockables\n" +
                                   "-Higher salary";
            EducationPrice[9, 2] = 3000;
            #endregion
        }

        /// <summary>
        /// Two prices per transport or building type. In each array the second entry is the higher
        /// one, and the size 2 must match the initializer.
        /// </summary>
        public static int[] UpgradeCost_Building = new int[2] { 5000, 7500 };
        public static int[] UpgradeCost_Elevator = new int[2] { 4000, 8000 };
        public static int[] UpgradeCost_FlowTube = new int[2] { 15000, 20000 };
        public static int[] UpgradeCost_Teleport = new int[2] { 25000, 40000 };

        #region lists of reasons for various firings/quitting
        /// <summary>
        /// Each entry is a lowercase fragment rather than a full sentence. No size is written, so
        /// the length comes from the initializer and entries can be added without changing a count;
        /// any random index must use VacationReasons.Length as its bound.
        /// </summary>
        public static string[] VacationReasons = new string[] { "on weekend vacation to Stockholm.",
                                                                  "on weekend vacation to Detroit.",
                                                                  "on weekend vacation to Cape Town",
                                                                  "on weekend vacation to Singapore",
                                                                  "on weekend vacation to Alaska",
                                                                  "on weekend vacation to Bali",
                                                                  "on weekend vacation to Philippines",
                                                                  "on weekend vacation to Costa Rica",
                                                                  "on weekend vacation to Salzburg",
                                                                  "on weekend vacation to Karlskoga",
                                                                  "on weekend vacation to Brisbane",
                                                                  "on weekend vacation to Zurich",
                                                                  "on weekend vacation to Milan",
                                                                  "on weekend vacation to Auckland",
                                                                  "on weekend vacation to Montreal",
                                                                  "on weekend vacation to Munich",
                                                                  "on weekend vacation to Ayers Rock",
                                                                  "on weekend vacation to Costa del sol",
                                                                  "on weekend vacation to Kuala Lumpur",
                                                                  "on weekend vacation to Nice",
                                                                  "on weekend vacation to Naples",
                                                                  "on weekend vacation to Boston",
                                                                  "on weekend vacation to Edinburgh", 
                                                                  "on weekend vacation to Vienna", 
                                                                  "on weekend vacation to Athens", 
                                                                  "on weekend vacation to Dublin", 
                                                                  "on weekend vacation to Madrid", 
                                                                  "on weekend vacation to Barcelona",
                                                                  "on weekend vacation to Melbourne", 
                                                                  "on weekend vacation to Oahu", 
                                                                  "on weekend vacation to Cancun", 
                                                                  "on weekend vacation to Vancouver", 
                                                                  "on weekend vacation to Miami", 
                                                                  "on weekend vacation to Washington DC", 
                                                                  "on weekend vacation to Dubai", 
                                                                  "on weekend vacation to Istanbul", 
                                                                  "on weekend vacation to Maui", 
                                                                  "on weekend vacation to Tokyo", 
                                                                  "on weekend vacation to Los Angeles", 
                                                                  "on weekend vacation to Amsterdam", 
                                                                  "on weekend vacation to Orlando", 
                                                                  "on weekend vacation to Bangkok", 
                                                                  "on weekend vacation to Florence", 
                                                                  "on weekend vacation to Rio de Janeiro", 
                                                                  "on weekend vacation to San Francisco", 
                                                                  "on weekend vacation to Venice", 
                                                                  "on weekend vacation to Sydney", 
                                                                  "on weekend vacation to Las Vegas",
                                                                  "on weekend vacation to Rome", 
                                                                  "on weekend vacation to London",
                                                                  "on weekend vacation to New York City", 
                                                                  "on weekend vacation to Storfors" };

        /// <summary>
        /// Complete sentences, with the length taken from the initializer, so SickReasons.Length
        /// must be the bound for any random pick.
        /// </summary>
        public static string[] SickReasons = new string[] { "My fingers are swollen.",
                                                              "My toes are pointing backwards.",
                                                              "There's some kind of growth on my chin.",
                                                              "I've cought the congaconga disease.",
                                                              "I've got a really bad tooth ache.",
                                                              "I've got a really bad head ache.",
                                                              "Woke up and had acute antitelefonitis.",
                                                              "My neck is somehow upside down.",
                                                              "I'm suffering from a bad case of the mondays.",
                                                              "My caries has reached new heights today.",
                                                              "I got stung... by... a bee. Yes. A bee.",
                                                              "Yeah, i need to stay on the toilet today.",
                                                              "I've got the tobagofever.",
                                                              "Still recovering from... diseaseitis.",
                                                              "Temporary Water-Elf Disease",
                                                              "Can't stop my Galactorrhea.",
                                                              "Dipsomania. Back on monday!",
                                                              "I just got diagnosed with Witzelsucht.",
                                                              "Tyrotoxism. Back in a few days!",
                                                              "Werewolf Syndrome has rendered me unreliable today.",
                                                              "I'm suffering from Formication today.",
                                                              "My Gynecomastia flared up today.",
                                                              "I got Collywobbles just by thinking about coming to work today.",
                                                              "My Rhinotillexomania is acting crazy today.",
                                                              "Parrot Fever. Need to stay home today.",
                                                              "Proctalgia Fugax keeps me from sitting down.",
                                                              "Center Abdominal Groin Strain. Nuff said!",
                                                              "Rhabdophobia. Sorry. I'll be in tomorrow.",
                                                              "I'm Sicka Yer Shiet.",
                                                              "Uhm.. i think it was called Ass-Burger Syndrome?",
                                                              "I've got a mild case of Tarantism.",
                                                              "My Priapism flared up last night. I'll stay home today.",
                                                              "I cought the Beaver Fever.",
                                                              "I'm too embarrassed about my Foreign Accent Syndrome.",
                                                              "Hippopotomonstrosesquippedaliophobia.",
                                                              "Kluver-Bucy Syndrome will keep me home today.",
                                                              "My doctor said i had an Imbalance of the Humours.",
                                                              "Scurvy. Yep... Scurvy.",
                                                              "I've got... the... uhmm... the... gout?",
                                                              "IBS. Irritable Boss Syndrome.",
                                                              "To be honest. I'm hung over...",
                                                              "A very serious case of Telephobia!",
                                                              "I'm going nowhere. Cryptosporidiosis.",
                                                              "Pica. Hmm.. this phone looks tasty!",
                                                              "I woke up with a mild Jumping frenchman disorder.",
                                                              "It looks like my legs are missing.",
                                                              "I lost my head prosthesis.",
                                                              "Severe paper cuts.",
                                                              "My doctor told me i was insane.",
                                                              "I dunno. My mom told me i was sick.",
                                                              "Well.. define sick?",
                                                              "I'm a vegetarian. How sick is that?",
                                                              "I'm... having... surgery today?",
                                                              "I'm a bird, and i need to fly!",
                                                              "I'm sorry, i super glued my hands to my belly.",
                                                              "It's a bit of this, and a bit of that. You know..",
                                                              "My teef juft fell out.",
                                                              "I seem to be missing my mind.",
                                                              "I AM! I'm sicker than you are!",
                                                              "I ate a really big cookie you know, and now i'm sick!",
                                                              "Naw, i just dont want to work today."};

        /// <summary>
        /// The trailing comma after the last string is allowed in a C# array initializer and adds
        /// no empty entry, so the length equals the number of strings listed.
        /// </summary>
        public static string[] FiredReasons = new string[] {  "Well, screw you too!",
                                                                "Thanks for nothing!",
                                                                "I'm better off anyways!",
                                                                "I'll sue you!",
                                                                "You can't fire me, I QUIT!",
                                                                "Good, then i can finish my Indie Game!",
                                                                "More time for baking sinnamon buns then!",
                                                                "I'm keeping this pen!", 
                                                                "I'm going to take a dump in your mail box!",
                                                                "I know where you live, douche!",
                                                                "Maybe now I can get a real job!",
                                                                "Alright, i'm off to the liquor store!",
                                                                "Do you know who I am?",
                                                                "No more xmas cookies for you!",
                                                                "It's ok, i'm a millionaire!",
                                                                "So.. do I have to go home now?",
                                                                "But... i have a family...",
                                                                "Can't i at least be a Janitor?",
                                                                "Back to cleaning toilets for me then!",
                                                                "Maybe i can ask Mom if i cam move back in!",
                                                                "My boss is such a douchebag!",
                                                                "Did he say i was fried?",
                                                                "I'm bruised and battered...",
                                                                "I am rubber, you are glue...",
                                                                "I had a job, then i took an arrow in the knee.",
                                                                "Alright... which way to the roof?",
                                                                "I did what i could.",
                                                                "I like turtles!",
                                                                "You be good. See you tomorrow. I love you.",
                                                                "I'm going home, Babe!",
                                                                "I'm going home to play Meep 2...",
                                                                "But... i'm older than you!",
                                                                "Damn it! How will I ever get out of this labyrinth?",
                                                                "No, I have no final statement!",
                                                                "YOU can be the problem...",
                                                                "I haven't had champagne for a long time!",
                                                                "Thank God. I'm tired of being the funniest person here!",
                                                                "Whyyyyyyyyyy?",
                                                                "I'd rather be fishing anyways!",
                                                                "What? No! YOU are fired!",
                                                                "How can you fire your own father?",
                                                                "But we have a child together!",
                                                                "I'm punching someone on the way out!",
                                                                "I never knew what i was doing anyway!",
                                                                "I really need a therapist.",
                                                                "Ok, if you say it's best for the company?",
                                                                "I'll just go back to studying game design.",
                                                                "Let's discuss this tomorrow, okay?",
                                                                "Okay, okay.. i'm going...",
                                                                "Is it because of my humour?",
                                                                "It's because i carry 3 guns and a knife?",
                                                                "I swear, i can change!",
                                                                "You think you're all that. You're not!",
                                                                "Back to crack!",
                                                                "You'll come crawling back to me!",
                                                                "This.. is... CALL CENTER!",
                                                                "Aww shit. What am i going to do know?",
                                                                "Good, now i can focus on finishing my indie game!",
                                                                "No, I wasn't so good at this.",
                                                                "I agree, i sucked at this job!",
                                                                "Can i at least finish my lunch?", };

        /// <summary>
        /// The length again comes from the initializer; index with QuittingReasons.Length as the
        /// upper bound.
        /// </summary>
        public static string[] QuittingReasons = new string[] {   "I just can't take this anymore. I'm feeling blue!",
                                                                    "My Manager lost the dog I gave him.",
                                                                    "My phone gets stolen too often.",
                                                                    "I'm going to participate in a reality show.",
                                                                    "It's my routine to change jobs every once in a while.",
                                                                    "I'm going to become an apple farmer.",
                                                                    "I'm going to climb Mount Everest.",
                                                                    "I need to practice on the trombone.",
                                                                    "I'm going to enter a beauty contest.",
                                                                    "I'm going to join a rock band.",
                                                                    "I'm making too much money and I'm not worth it.",
                                                                    "I don't want to work so hard.",
                                                                    "I'm just bored out of my mind.",
                                                                    "I'm going to live off my trust fund.",
                                                                    "I'm leaving because kilts are not allowed.",
                                                                    "I just can't get up in the morning.",
                                                                    "I don't like the way the office smells.",
                                                                    "I think the food is just terrible here.",
                                                                    "I dont like the sound of file cabinets being slammed.",
                                                                    "I'm going to watch a soccer tournament.",
                                                                    "I need to stay home to feed my dog.",
                                                                    "I want to watch movies with his girlfriend during work hours.",
                                                                    "I hate the carpets in this place.",
                                                                    "I hate the colors of the walls.", 
                                                                    "I'm leaving because the office building is unattractive.",
                                                                    "I think the lobby area is too small for me.",
                                                                    "I hate the lighting in the building.",
                                                                    "Don't talk to me. Ever.",
                                                                    "I'm older than my boss.",
                                                                    "I'm sick of the boss stealing my lunch.",
                                                                    "I'm making more money than I need.",
                                                                    "I'm quitting to make indie games.",
                                                                    "I'm leaving because I'm not allowed to sleep in my office.",
                                                                    "I'm leaving because i got a real job.",
                                                                    "I'm leaving because i got a better paid job.",
                                                                    "I'm being bullied at work by everyone.",
                                                                    "I had to wake up too early.",
                                                                    "I'm leaving because my colleagues feet stink.",
                                                                    "I can't take your body odour any more.",
                                                                    "I want to pursue my childhood dream of watching the grass grow.",
                                                                    "My IQ has halved since i started here.",
                                                                    "The yummy looking coaches have concentrated my dilution.",
                                                                    "I'm joining the circus.",
                                                                    "The lunch break is too short for my appetite.",
                                                                    "My designation is the reason for this resignation.",
                                                                    "SURPRISE!!!",
                                                                    "The coffee tastes like crap.",
                                                                    "Eight hours is too much for my swag.",
                                                                    "I strongly protest your attempts to block my progress in Gateways!", 
                                                                    "I protest not being able to watch the Indie For Breakfast at work!!",
                                                                    "I strongly protest your attempts to block my progress in Diehard Dungeon!",
                                                                    "I'd rather join a company that can get us a TV when the Olympics is on.",
                                                                    "I'm not allowed to do what i want!",
                                                                    "There's a total absence of intellectual magazines in our office.",
                                                                    "My spouse started to work here.",
                                                                    "My dog feels very lonely these days.",
                                                                    "No one uses condoms around here!",
                                                                    "My favourite hockey team does better whenever I watch the game from home.",
                                                                    "Dear Manager. Screw you!",
                                                                    "I am afraid that you might infect me with your incompetence.",
                                                                    "The bottom line is I need new asses to kiss."};
        /// <summary>
        /// Starts with two line breaks, so text placed after a reason string begins a new
        /// paragraph.
        /// </summary>
        public static string CampaignReasons_UP_Additional = "\n\nYou will have increased workloads the next few days.\nThe bonus/penalty is also increased.\n\nThis is in effect as of tomorrow.";

        /// <summary>
        /// Declared with size 14, so the initializer must hold exactly 14 strings; a new reason
        /// needs the size raised as well or the code will not compile.
        /// </summary>
        public static string[] CampaignReasons_UP = new string[14] { "We are having a campaign targeting new market segments.",
                                                                     "We have aquired a competitor.",
                                                                     "Our CEO accidentally said that the service was free.",
                                                                     "We have just opened up shop in more countries.",
                                                                     "We just ran a sexy marketing campaign.",
                                                                     "Our customers will be getting free cinnamon buns with each call.",
                                                                     "Our new product New Product S is released tomorrow.",
                                                                     "Our customers just found out the product is a scam.",
                                                                     "We just ran a scam marketing campaign.",
                                                                     "We just ran a TV ad with a famous teen idol.",
                                                                     "We just ran a porno instead of a TV ad.",
                                                                     "Our services are out of order.",
                                                                     "Customers are raging about leaked business documents.",
                                                                     "Seasonal activities are affecting the workloads."};
        /// <summary>
        /// Opens with two line breaks like the matching text for raised workloads.
        /// </summary>
        public static string CampaignReasons_Down_Additional = "\n\nYou wil have reduced workloads for a couple of days.\nThe bonus/penalty is also reduced.\n\nThis is in effect as of tomorrow.";

        /// <summary>
        /// Declared with size 11, which must equal the number of strings in the initializer.
        /// </summary>
        public static string[] CampaignReasons_Down = new string[11] { "Our switchboard is acting up.",
                                                                       "We seem to be almost bankrupt.",
                                                                       "We have sold a bit of our business areas.",
                                                                       "A fair bit of our customers has died form a virus epidemic.",
                                                                       "We will be benchmarking you with a competitor.",
                                                                       "There is a power outage in half of the country.",
                                                                       "We will be switching switches this weekend.",
                                                                       "Sadly, our newest ad campaign was really boring.",
                                                                       "Seasonal activities are affecting the workloads.",
                                                                       "The products have gotten a competitor.",
                                                                       "We just dont know what's happening."};

        /// <summary>
        /// Entries 0 to 3 match AbsenceStates Quit, Fired, Sick and Vacation, so
        /// AbsenceStrings[(int)state] gives the label.
        /// </summary>
        public static string[] AbsenceStrings = new string[4] { "Quit", "Fired", "Sick", "Vacation" };
        /// <summary>
        /// Indexed by (int)WorkerType. The 43 entries cover 0 to 42: 20 to 25 are the operational
        /// labels, 30 to 32 the office labels and 40 to 42 the service labels, and every other slot
        /// is empty text. WorkerType.None at -1 falls outside the array.
        /// </summary>
        public static string[] WorkerTypeString = new string[43] { "", "", "", "", "",
                                                            "", "", "", "", "",
                                                            "", "", "", "", "",
                                                            "", "", "", "", "",
                                                            "IB Agent", "OB Agent", "BO Agent", "2nd Line", "Ops. Manager",
                                                                        "Ops. Coach", "", "", "", "", "Account Manager",
                                                                        "Project Manager", "Human Resources", "", "", "",
                                                                        "", "", "", "", "Janitor", "IT Tech", "Handyman" };
        /// <summary>
        /// Three entries, one per Upgrades value 0 to 2, so (int)Upgrades indexes it.
        /// </summary>
        public static string[] BuildingUpgradeString = new string[3] { "0", "1", "2" };
        /// <summary>
        /// Allocated with 1000 entries that all start as null.
        /// </summary>
        public static string[] StringNumbers = new string[1000];

        /// <summary>
        /// 24 names. CreateClients picks with rnd.Next(0, 24), whose upper bound is exclusive, so
        /// the bound must equal this length; adding names without raising that bound leaves the new
        /// ones unpicked.
        /// </summary>
        public static string[] ClientNames = new string[24] { "TeleThirty Mobile",
                                                            "Quillon Knife Empire",
                                                            "Weapons CA.CO",
                                                            "Kamikaze Dot Com",
                                                            "Pemberly Photo Empire",
                                                            "Thornbecks Horses",
                                                            "Rosalinds Date World.",
                                                            "Blazed Crab Shipping",
                                                            "Books Driving School",
                                                            "ZedQ aka Fony Corp",
                                                            "Charleswood Corp.",
                                                            "Ashgrove Pictures.",
                                                            "Barnabys TP World Wide",
                                                            "Denver Weed Inc.",
                                                            "Fennicks Beverages",
                                                            "Orwin Help IT",
                                                            "AAA Games Corp.",
                                                            "Bite Performance",
                                                            "Sudera ProcureIT",
                                                            "Klaw Real Estate",
                                                            "AppOthecary Cloud",
                                                            "OnEl Electronics",
                                                            "Reflection Insurance",
                                                            "HedoTravels Inc." };

        /// <summary>
        /// Ten colours, the same count as the client slots that CreateClients creates and
        /// GetTopClientIndex scans.
        /// </summary>
        public static Color[] ClientColor = new Color[10] { Color.White, Color.Yellow, Color.LightBlue,  
                                                            Color.Tomato, Color.LightGreen, Color.LightPink,
                                                            Color.Silver, Color.Lime, Color.MediumTurquoise, Color.MintCream };

        
        #endregion    
        #endregion
        #endregion

        #region Gamestate methods

        /// <summary>
        /// Y comes from the floor alone: floor 2 gives 600 - 150 * 2 = 300. X is the PositionGrid.X
        /// of the first building on that floor flagged IsFarLeft. If no building matches, X stays 0
        /// from the new Vector2.
        /// </summary>
        public static Vector2 GetTopLeft(int floor)
        {
            Vector2 Output = new Vector2();

            Output.Y = 600 - block_Height * floor;
            for (int i = 0; i < Game1.MyCallcenter.MyBuildings.Count; i++)
            {
                if (Game1.MyCallcenter.MyBuildings[i].Floor == floor &&
                    Game1.MyCallcenter.MyBuildings[i].IsFarLeft)
                {
                    Output.X = Game1.MyCallcenter.MyBuildings[i].PositionGrid.X;
                    break;
                }
            }

            return Output;
        }

        /// <summary>
        /// Mirrors GetTopLeft but takes X from the first building on the floor flagged IsFarRight;
        /// with no match, X stays 0.
        /// </summary>
        public static Vector2 GetTopRight(int floor)
        {
            Vector2 Output = new Vector2();

            Output.Y = 600 - block_Height * floor;
            for (int i = 0; i < Game1.MyCallcenter.MyBuildings.Count; i++)
            {
                if (Game1.MyCallcenter.MyBuildings[i].Floor == floor &&
                    Game1.MyCallcenter.MyBuildings[i].IsFarRight)
                {
                    Output.X = Game1.MyCallcenter.MyBuildings[i].PositionGrid.X;
                    break;
                }
            }
             
                return Output;
        }



        /// <summary>
        /// Clears the shared list and adds a fixed 30 birds, unlike Birds_Initialize, which scales
        /// the count with the day.
        /// </summary>
        public static void GenerateBirds()
        {
            MyBirds.Clear();
            for (int i = 0; i < 30; i++)
            {
                MyBirds.Add(new Bird());
            }
        }


        /// <summary>
        /// Floor 0 gives 600 and each floor up subtracts 150, so floor 3 gives 150.
        /// </summary>
        public static int GetFloorYPosition(int floor)
        {
            return 600 - floor * block_Height;
        }

        /// <summary>
        /// The result comes from the second assignment: the offset from 680 is cast to int,
        /// truncating toward zero, then integer-divided by 150, and Math.Abs makes it non-negative.
        /// posY 380 gives -300 / 150 = -2, so floor 2; posY 449 gives -231 / 150 = -1, so floor 1;
        /// posY 600 gives -80 / 150 = 0. A Y below 680 also comes out positive: 900 gives 220 / 150
        /// = 1.
        /// </summary>
        public static int GetFloorFromPosition(float posY)
        {
            int Output = 0;
            Output = Math.Abs((int)(posY - 600) / block_Height);
            Output = Math.Abs((int)(posY - 680) / block_Height);
            return Output;
        }

        /// <summary>
        /// Same formula as GetFloorYPosition, so floor 1 returns 450.
        /// </summary>
        public static int GetPositionFromFloor(int floor)
        {
            return 600 - floor * block_Height;
        }

        /// <summary>
        /// Draws up to eight rows of the employee list starting at GameProperties.MenuScrollOffset
        /// in tmpEmployeeList; rows past the end of the list are skipped. Row i sits at Y 220 + 41
        /// * i, so row 3 is at 343. The highlight tests compare MenuTmpIndex and MenuSelectIndex
        /// with the screen row i, not with the list index.
        /// </summary>
        public static void DrawMyEmployees(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(Assets.MyWorkers_Background[0], Vector2.Zero, Color.White);
            for (int i = 0; i < 8; i++)
            {
                if (GameProperties.tmpEmployeeList.Count > (i + GameProperties.MenuScrollOffset))
                {
                    Color tmp_TextColor = Color.Yellow;
                    // Quit or fired employees are drawn in tomato unless the row is highlighted,
                    // which sets the text to black on the lit button.
                    if (GameProperties.tmpEmployeeList[i + GameProperties.MenuScrollOffset].Quitted ||
                       GameProperties.tmpEmployeeList[i + GameProperties.MenuScrollOffset].Fired)
                    {
                        tmp_TextColor = Color.Tomato;
                    }

                    
                    if (GameProperties.MenuTmpIndex == i || GameProperties.MenuSelectIndex == i)
                    {
                        spriteBatch.Draw(Assets.MyWorkers_Buttons[1], new Vector2(215, 220 + i * 41), Color.White);
                        tmp_TextColor = Color.Black;
                      }
                    else
                    {

                        spriteBatch.Draw(Assets.MyWorkers_Buttons[0], new Vector2(215, 220 + i * 41), Color.White);
                    }

                    // WorkerTypeString is indexed by the worker type's int value, so the type must
                    // be one of the numbered types, not None.
                    spriteBatch.DrawString(Assets.Font_13, WorkerTypeString[(int)GameProperties.tmpEmployeeList[i + GameProperties.MenuScrollOffset].WorkerType], new Vector2(230, 225 + i * 41), tmp_TextColor);
                    Generals.WorkerType Wt = GameProperties.tmpEmployeeList[i + GameProperties.MenuScrollOffset].WorkerType;
                    // Only the four agent types get a client column; managers, coaches and office
                    // or service staff show none. ClientID() must return a valid index into
                    // MyClients for those four.
                    if ( Wt == Generals.WorkerType.OperationalStaff_BackofficeAgent ||
                        Wt == Generals.WorkerType.OperationalStaff_CallCenterAgent ||
                        Wt == Generals.WorkerType.OperationalStaff_TelemarketingAgent ||
                        Wt == Generals.WorkerType.OperationalStaff_SecondLine)
                    {
                        spriteBatch.DrawString(Assets.Font_13, Game1.MyCallcenter.MyClients[GameProperties.tmpEmployeeList[i + GameProperties.MenuScrollOffset].ClientID()].ClientName, new Vector2(350, 225 + i * 41), tmp_TextColor);
                    }
                    spriteBatch.DrawString(Assets.Font_13, GameProperties.tmpEmployeeList[i + GameProperties.MenuScrollOffset].Name, new Vector2(630, 225 + i * 41), tmp_TextColor);

                    // A revenue above 0 is green; exactly 0 and anything negative are both drawn
                    // in tomato.
                    if (GameProperties.tmpEmployeeList[i + GameProperties.MenuScrollOffset].GetRevenue() > 0)
                    {
                        tmp_TextColor = Color.LightGreen;
                    }
                    else { tmp_TextColor = Color.Tomato; }

                    spriteBatch.DrawString(Assets.Font_13, GameProperties.tmpEmployeeList[i + GameProperties.MenuScrollOffset].GetRevenue().ToString(), new Vector2(930, 225 + i * 41), tmp_TextColor);


                    // The fill width is the meter texture width scaled by Mood, so with a
                    // 100-pixel texture a Mood of 0.5 fills 50 pixels.
                    float Width = Assets.Worker_MoodMeter.Width;
                    Width *= GameProperties.tmpEmployeeList[i + GameProperties.MenuScrollOffset].Mood;

                    // The black backing is 4 pixels wider than the texture and 11 high, stretched
                    // from a 7-pixel-high source. The fill is drawn at X + 2 and Y + 2, which
                    // leaves a 2-pixel border on the left and top.
                    spriteBatch.Draw(Assets.Worker_MoodMeter, new Rectangle(805, 232 + i * 41, Assets.Worker_MoodMeter.Width + 4, 11), new Rectangle(0, 0, Assets.Worker_MoodMeter.Width + 4, 7), Color.Black);
                    spriteBatch.Draw(Assets.Worker_MoodMeter, new Rectangle(807, 234 + i * 41, (int)Width, 7), new Rectangle(0, 0, (int)Width, 7), Color.White);

                }
            }
        }

        /// <summary>
        /// Counts buildings on TopFloor whose Alive flag is set; buildings that are no longer alive
        /// are ignored.
        /// </summary>
        public static int BuildingsOnTopFloor()
        {
            int Output = 0;
            for (int i = 0; i < Game1.MyCallcenter.MyBuildings.Count; i++)
            {
                if (Game1.MyCallcenter.MyBuildings[i].Floor == Game1.MyCallcenter.TopFloor &&
                    Game1.MyCallcenter.MyBuildings[i].Alive)
                {
                    Output++;
                }
            }
            return Output;
        }

        /// <summary>
        /// Counts every worker whose Floor() equals TopFloor, including quit and fired ones, unlike
        /// CountWorkerType.
        /// </summary>
        public static int WorkersOnTopFloor()
        {
            int Output = 0;
            for (int i = 0; i < Game1.MyCallcenter.MyWorkers.Count; i++)
            {
                if (Game1.MyCallcenter.MyWorkers[i].Floor() == Game1.MyCallcenter.TopFloor)
                {
                    Output++;
                }
            }
            return Output;
        }



        /// <summary>
        /// True only on the frame the left button goes from released to pressed. This depends on
        /// GameProperties.prevMouse holding the previous frame's state; a held button returns false
        /// after the first frame.
        /// </summary>
        public static bool MouseClicked()
        {
            if (Mouse.GetState().LeftButton == ButtonState.Pressed &&
                GameProperties.prevMouse.LeftButton == ButtonState.Released)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Escape also fires on a fresh right-button press, checked first. That path returns
        /// without the click sound and stores the current mouse in prevMouse, so a later
        /// right-button test in the same frame sees the button as already held and one right click
        /// answers one query.
        /// </summary>
        public static bool KeyPressed(Keys k, Buttons b)
        {
            if (k == Keys.Escape)
            {
                if (Mouse.GetState().RightButton == ButtonState.Pressed &&
                GameProperties.prevMouse.RightButton == ButtonState.Released)
                {
                    GameProperties.prevMouse = Mouse.GetState();
                    return true;
                }
            }


            // A key counts only on the frame it goes down against prevKeyb, and every such hit
            // plays the click sound scaled by MasterVolume_Sound.
            if (Keyboard.GetState().IsKeyDown(k) == true &&
                GameProperties.prevKeyb.IsKeyUp(k))
            {
                Assets.SFX_Click.Play(0.7f * GameProperties.MasterVolume_Sound, 0, 0);
                return true;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// Same edge test as the overload above, with one addition for Escape described below.
        /// </summary>
        public static bool KeyPressed(Keys k)
        {
            if (k == Keys.Escape)
            {
                if (Mouse.GetState().RightButton == ButtonState.Pressed &&
                GameProperties.prevMouse.RightButton == ButtonState.Released)
                {
                    GameProperties.prevMouse = Mouse.GetState();
                    return true;
                }
            }


            if (Keyboard.GetState().IsKeyDown(k) == true &&
                GameProperties.prevKeyb.IsKeyUp(k))
            {
                Assets.SFX_Click.Play(0.7f * GameProperties.MasterVolume_Sound, 0, 0);
                // Storing the current keyboard into prevKeyb makes Escape look held to any later
                // call in the same frame, so only the first KeyPressed(Keys.Escape) returns true
                // for one press.
                if (k == Keys.Escape)
                {
                    GameProperties.prevKeyb = Keyboard.GetState();
                }
                return true;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// Only elevators are searched. X must equal PositionTop.X exactly, and position.Y is
        /// compared as a floor number, so the match needs BottomFloor &lt;= Y &lt;= TopFloor. A hit
        /// returns (0, elevator index); without a hit, Point.Zero is returned.
        /// </summary>
        public static Point GetTransportFromPosition(Vector2 position)
        {
            for (int i = 0; i < Game1.MyCallcenter.MyElevators.Count; i++)
            {
                if (Game1.MyCallcenter.MyElevators[i].PositionTop.X == position.X &&
                    Game1.MyCallcenter.MyElevators[i].TopFloor >= position.Y &&
                    Game1.MyCallcenter.MyElevators[i].BottomFloor <= position.Y)
                {
                    return new Point(0, i);
                }
            }

            return Point.Zero;
        }

        /// <summary>
        /// Centres a texture on a 1280 by 720 screen with integer division, so a 200 by 100 texture
        /// lands at (540, 310) and a 201-pixel width still gives 540.
        /// </summary>
        public static Vector2 CenterPosition(Texture2D t_)
        {
            return new Vector2(1280 / 2 - t_.Width / 2, 720 / 2 - t_.Height / 2);
        }
        /// <summary>
        /// Only X is centred, using the measured string width; Y is always 0 and left for the
        /// caller to set.
        /// </summary>
        public static Vector2 CenterPosition(string t_, SpriteFont f_)
        {
            return new Vector2(1280 / 2 - f_.MeasureString(t_).X / 2, 0);
        }


        /// <summary>
        /// Sums elevators, teleports and flow tubes across the three lists, skipping any marked
        /// WillDeconstruct, so items queued for removal no longer count.
        /// </summary>
        public static int CountTransports()
        {
            int Output = 0;
            for (int i = 0; i < Game1.MyCallcenter.MyElevators.Count; i++)
            {
                if (!Game1.MyCallcenter.MyElevators[i].WillDeconstruct)
                {
                    Output++;
                }
            }

            for (int i = 0; i < Game1.MyCallcenter.MyTeleports.Count; i++)
            {
                if (!Game1.MyCallcenter.MyTeleports[i].WillDeconstruct)
                {
                    Output++;
                }
            }

            for (int i = 0; i < Game1.MyCallcenter.MyFlowTubes.Count; i++)
            {
                if (!Game1.MyCallcenter.MyFlowTubes[i].WillDeconstruct)
                {
                    Output++;
                }
            }
            
            return Output;
        }


        /// <summary>
        /// Draws eight black copies offset 3 pixels in every diagonal and straight direction, then
        /// the yellow text on top. The yellow draw must stay last so it covers the black copies
        /// when the batch draws in submission order. With PosFromCenter, X is shifted left by half
        /// the measured width so Pos marks the centre.
        /// </summary>
        public static void DrawStringOutlined(SpriteBatch OpenSpritebatch, Vector2 Pos, string Text, SpriteFont Font, bool PosFromCenter)
        {
            if (PosFromCenter)
            {
                Pos.X = Pos.X - Font.MeasureString(Text).X / 2;
            }

            OpenSpritebatch.DrawString(Font, Text, Pos + new Vector2(-3, -3), Color.Black);
            OpenSpritebatch.DrawString(Font, Text, Pos + new Vector2(3, -3), Color.Black);
            OpenSpritebatch.DrawString(Font, Text, Pos + new Vector2(-3, 3), Color.Black);
            OpenSpritebatch.DrawString(Font, Text, Pos + new Vector2(3, 3), Color.Black);

            OpenSpritebatch.DrawString(Font, Text, Pos + new Vector2(0, 3), Color.Black);
            OpenSpritebatch.DrawString(Font, Text, Pos + new Vector2(0, -3), Color.Black);
            OpenSpritebatch.DrawString(Font, Text, Pos + new Vector2(3, 0), Color.Black);
            OpenSpritebatch.DrawString(Font, Text, Pos + new Vector2(-3, 0), Color.Black);

            OpenSpritebatch.DrawString(Font, Text, Pos, Color.Yellow);
        }



        #region Read key/mouse-press methods
        /// <summary>
        /// Compares the entered string against a fixed set of codes with exact, case-sensitive
        /// equality and applies at most one effect. Each branch returns at once, and null, empty or
        /// unknown text shows the same invalid-code message.
        /// </summary>
        public static void EnterCode(string kod)
        {
            #region
            if (string.IsNullOrEmpty(kod))
            {
                Messages.AddMessage("Sorry!", "Invalid code.\nGet in touch to find out more about the codes.", 2, false, true, "Cheating", WorkerType.Receptionist);
                return;
            }
            else if (kod == "reset")
            {
                // The reset branch calls ResetSimulation and then posts a confirmation message.
                Game1.MyCallcenter.ResetSimulation();
                Messages.AddMessage("Reset", "The simulation has been reset.", 2, false, true, "Reset", WorkerType.Receptionist);
                return;
            }
            else if (kod == "corvin")
            {
                // Adds one million to Game_Cash on each entry, so entering the same code twice
                // adds it twice.
                Game1.MyCallcenter.Game_Cash = Game1.MyCallcenter.Game_Cash + 1000000;
                Messages.AddMessage("CHEATER!", "$1 000 000 has been awarded to all cheaters!", 2, true, true, "Cheating", WorkerType.Receptionist);
                return;
            }
            else if (kod == "marwick")
            {
                // Sets MaxFloor to 40 outright rather than adding to it.
                Game1.MyCallcenter.MaxFloor = 40;
                Messages.AddMessage("CHEATER!", "All cheaters can now build up to 40 floors!", 2, true, true, "Cheating", WorkerType.Receptionist);
                return;
            }
            else if (kod == "fennick")
            {
                // Raises MaxUpgrade straight to Level3, the highest Upgrades value.
                Game1.MyCallcenter.MaxUpgrade = Upgrades.Level3;
                Messages.AddMessage("CHEATER!", "All cheaters can now upgrade/educate to top tier!", 2, true, true, "Cheating", WorkerType.Receptionist);
                return;
            }
            else if (kod == "ashgrove")
            {
                // Adds 1000 to each of the inbound, outbound and backoffice baselines in Stats[0]
                // of every activated client below GetTopClientIndex(); the message tells the
                // player the extra work starts tomorrow.
                for (int i = 0; i < GetTopClientIndex(); i++)
                {
                    if (Game1.MyCallcenter.MyClients[i].Activated)
                    {
                        Game1.MyCallcenter.MyClients[i].Stats[0].Baseline_Backoffice += 1000;
                        Game1.MyCallcenter.MyClients[i].Stats[0].Baseline_Inbound += 1000;
                        Game1.MyCallcenter.MyClients[i].Stats[0].Baseline_Outbound += 1000;
                    }
                }
                Messages.AddMessage("CHEATER!", "All cheaters will be offered a lot more work on all Clients starting tomorrow!", 2, true, true, "Cheating", WorkerType.Receptionist);
                return;
            }
            else if (kod == "tilda")
            {
                for (int i = 0; i < Game1.MyCallcenter.MyWorkers.Count; i++)
                {
                    // Sets every worker's mood to 1 with the Happy emotion, including quit and
                    // fired workers still in the list.
                    Game1.MyCallcenter.MyWorkers[i].SetMood(1, "Whoaa.. i'm a cheater!", WorkerEmotions.Happy);
                }
                Messages.AddMessage("CHEATER!", "All cheaters' employees are happy!", 2, true, true, "Cheating", WorkerType.Receptionist);
                return;
            }
            else if (kod == "quenby")
            {
                for (int i = 0; i < Game1.MyCallcenter.MyWorkers.Count; i++)
                {
                    // Moves the start one hour earlier only when its hour is above 1, and the end
                    // one hour later only when its hour is below 22, so an 8:00 to 17:00 day
                    // becomes 7:00 to 18:00, the two extra hours the message reports. A start at
                    // 1:00 or an end at 22:00 stays put.
                    if (Game1.MyCallcenter.MyWorkers[i].Time_StartWork.TimeOfDay.Hours > 1)
                    {
                        Game1.MyCallcenter.MyWorkers[i].Time_StartWork = Game1.MyCallcenter.MyWorkers[i].Time_StartWork.AddHours(-1);
                    }
                    if (Game1.MyCallcenter.MyWorkers[i].Time_EndsWork.TimeOfDay.Hours < 22)
                    {
                        Game1.MyCallcenter.MyWorkers[i].Time_EndsWork = Game1.MyCallcenter.MyWorkers[i].Time_EndsWork.AddHours(1);
                    }
                }
                Messages.AddMessage("CHEATER!", "All cheaters' employees will now work 2 hours longer!", 2, true, true, "Cheating", WorkerType.Receptionist);
                return;
            }
            else if (kod == "indiegamerchick")
            {
                // Unlocks every item in the first six shop categories; Count() here is the LINQ
                // extension over each inner array.
                for (int i = 0; i < 6; i++)
                {
                    for (int j = 0; j < ShopMenu.ShopName_ItemIsUnlocked[i].Count(); j++)
                    {
                        ShopMenu.ShopName_ItemIsUnlocked[i][j] = true;
                    }
                }
                Messages.AddMessage("CHEATER!", "All cheaters have now access to everything!", 2, true, true, "Cheating", WorkerType.Receptionist);
                return;
            }
            else if (kod == "kill the birds")
            {
                // Only switches the play state to BirdSniper and posts no message.
                GameProperties.PlayState = PlayStates.BirdSniper;
                return;
            }

            else if (kod == "all these birds")
            {
                // Appends 150 birds to the existing list without clearing it.
                for (int i = 0; i < 150; i++)
                {
                    MyBirds.Add(new Bird());
                }
                return;
            }
            else if (kod == "snickerdoodle")
            {
                // Sets the account-manager timer to 450 hours and the deal size to 200; the
                // message says a contract will be presented the next day.
                Game1.MyCallcenter.AccountManager_Timer_Hours = 450;
                Game1.MyCallcenter.BDM_DealSize = 200;
                Messages.AddMessage("CHEATER!", "Account Managers will cheat and present a contract tomorrow!", 2, true, true, "Cheating", WorkerType.Receptionist);
                return;
            }
            else
            { Messages.AddMessage("Sorry!", "Invalid code.\nGet in touch to find out more about the codes.", 2, false, true, "Cheating", WorkerType.Receptionist); }
            return;
            #endregion
        }
        #endregion
        #region methods for modifying visuals

        /// <summary>
        /// Draws the tutorial figure at five times scale, body first and hair second, as a
        /// half-transparent black shadow shifted (20, 20) and then as the coloured figure. Drawing
        /// the shadow pair first keeps it under the figure. Hud_Sub_Offset slides the whole figure
        /// horizontally.
        /// </summary>
        public static void DrawTutorialCharacter(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(Assets.Character_Standing, new Vector2(-150 + GameProperties.Hud_Sub_Offset, 70) + new Vector2(20, 20), Assets.Character_Standing_Pos["32_0"], Color.Black * 0.5f, 0, Vector2.Zero, 5, SpriteEffects.None, 0);
            spriteBatch.Draw(Assets.Character_Hair_Walk[0, 19], new Vector2(10 + GameProperties.Hud_Sub_Offset, 140) + new Vector2(20, 20), null, Color.Black * 0.5f, 0, Vector2.Zero, 5, SpriteEffects.None, 0);
            spriteBatch.Draw(Assets.Character_Standing, new Vector2(-150 + GameProperties.Hud_Sub_Offset, 70), Assets.Character_Standing_Pos["32_0"], Color.White, 0, Vector2.Zero, 5, SpriteEffects.None, 0);
            spriteBatch.Draw(Assets.Character_Hair_Walk[0, 19], new Vector2(10 + GameProperties.Hud_Sub_Offset, 140) + Vector2.Zero, null, Color.Brown, 0, Vector2.Zero, 5, SpriteEffects.None, 0);
        
        }

        /// <summary>
        /// Counts workers of the given type that have neither quit nor been fired.
        /// </summary>
        public static int CountWorkerType(Generals.WorkerType wt)
        {
            int Output = 0;

        for (int i = 0; i < Game1.MyCallcenter.MyWorkers.Count; i++)
        {
            if (Game1.MyCallcenter.MyWorkers[i].WorkerType == wt &&
                !Game1.MyCallcenter.MyWorkers[i].Quitted && !Game1.MyCallcenter.MyWorkers[i].Fired)
            {
                Output++;
            }
        }
        return Output;
        }

        /// <summary>
        /// Returns the MyWorkers index of the first worker of that type who has neither quit nor
        /// been fired, or -1 when there is none; callers must check for -1 before indexing.
        /// </summary>
        public static int GetFirstWorkerID(Generals.WorkerType wt)
        {
            int Output = -1;

            for (int i = 0; i < Game1.MyCallcenter.MyWorkers.Count; i++)
            {
                if (Game1.MyCallcenter.MyWorkers[i].WorkerType == wt &&
                    !Game1.MyCallcenter.MyWorkers[i].Quitted && !Game1.MyCallcenter.MyWorkers[i].Fired)
                {
                    return i;
                }
            }
            return Output;
        }

        /// <summary>
        /// Draws the report screen. ReportIndex -1 shows company totals, where CompanyStats values
        /// are added to client sums; any other value shows that one client from its own Stats, so
        /// ReportIndex must be a valid index into MyClients. Report_IsRTM picks the background,
        /// shifts rows down by offset_y and picks which day of stats is shown.
        /// </summary>
        public static void DrawReport(SpriteBatch spriteBatch)
        {
            if (GameProperties.Report_IsRTM == true)
            {
                spriteBatch.Draw(Assets.Stats_Background[1], new Vector2(1280 / 2 - Assets.Stats_Background[1].Width / 2, 720 / 2 - Assets.Stats_Background[1].Height / 2), Color.White);
            }
            else { spriteBatch.Draw(Assets.Stats_Background[0], new Vector2(1280 / 2 - Assets.Stats_Background[0].Width / 2, 720 / 2 - Assets.Stats_Background[0].Height / 2), Color.White); }
            // Without Report_IsRTM, offset_day 1 shows Stats[1] and CompanyStats[1], the day
            // before the current one, at offset_y 0. With it, offset_day 0 shows the current day
            // and rows move down 60 pixels. Both stats arrays need an entry at index 1 for the
            // first case.
            int offset_y = 0;

            int offset_day = 1;
            if (GameProperties.Report_IsRTM)
            {
                offset_y = 60;
                offset_day = 0;
            }

            // Company view: worker and building counts, then the money grid, then the performance
            // rows summed over all clients.
            if (GameProperties.ReportIndex == -1)
            {
                #region header left column
                {
                    // Counts only workers who are neither fired nor quit, grouped by
                    // GetCategoryAndItem().X: 2 is operational, 3 office and 4 service; other
                    // categories are not counted.
                    int workers_operational = 0;
                    int workers_service = 0;
                    int workers_office = 0;
                    for (int i = 0; i < Game1.MyCallcenter.MyWorkers.Count; i++)
                    {
                        if (Game1.MyCallcenter.MyWorkers[i].Fired == false && Game1.MyCallcenter.MyWorkers[i].Quitted == false)
                        {
                            if (Game1.MyCallcenter.MyWorkers[i].GetCategoryAndItem().X == 2)
                            {
                                workers_operational++;
                            }
                            if (Game1.MyCallcenter.MyWorkers[i].GetCategoryAndItem().X == 3)
                            {
                                workers_office++;
                            }
                            if (Game1.MyCallcenter.MyWorkers[i].GetCategoryAndItem().X == 4)
                            {
                                workers_service++;
                            }
                        }
                    }


                    // The bracketed hired number adds the company's own Hired_Operational for that
                    // day to the same field summed over clients.
                    spriteBatch.DrawString(Assets.Font_Retro12, workers_operational.ToString() + " ( " + (Game1.MyCallcenter.CompanyStats[offset_day].Hired_Operational + GetHired_Operational(offset_day)).ToString() + " )", new Vector2(425, 170 + offset_y), Color.White);
                    spriteBatch.DrawString(Assets.Font_Retro12, workers_office.ToString() + "  ( " + Game1.MyCallcenter.CompanyStats[offset_day].Hired_Office + " )", new Vector2(425, 190 + offset_y), Color.White);
                    spriteBatch.DrawString(Assets.Font_Retro12, workers_service.ToString() + "  ( " + Game1.MyCallcenter.CompanyStats[offset_day].Hired_Service + " )", new Vector2(425, 210 + offset_y), Color.White);
                    // The first figure counts every building, elevator, flow tube and teleport in
                    // the lists, including any marked WillDeconstruct, unlike CountTransports; the
                    // bracket adds company and client Built_Buildings for the day.
                    spriteBatch.DrawString(Assets.Font_Retro12, (Game1.MyCallcenter.MyBuildings.Count + Game1.MyCallcenter.MyElevators.Count + Game1.MyCallcenter.MyFlowTubes.Count + Game1.MyCallcenter.MyTeleports.Count).ToString() + "  ( " + (Game1.MyCallcenter.CompanyStats[offset_day].Built_Buildings + GetBuild_Buildings(offset_day)) + " )", new Vector2(425, 230 + offset_y), Color.White);
                    // Counts objectives whose Day equals the current Day minus offset_day, so the
                    // non-RTM view counts objectives dated the previous day.
                    int objectives_onDay = 0;
                    for (int i = 0; i < Game1.MyCallcenter.MyObjectives.Count; i++)
                    {
                        if (Game1.MyCallcenter.MyObjectives[i].Day == (Game1.MyCallcenter.Day - offset_day))
                        {
                            objectives_onDay += 1;
                        }
                    }
                    spriteBatch.DrawString(Assets.Font_Retro12, Game1.MyCallcenter.MyObjectives.Count.ToString() + "  ( " + objectives_onDay + " / " + Objectives.ObjectiveList.Count + " )", new Vector2(425, 250 + offset_y), Color.White);
                    spriteBatch.DrawString(Assets.Font_Retro12, "3", new Vector2(425, 270 + offset_y), Color.White);
                }
                #endregion
                #region header right column
                {
                    int tmp = 0;
                    Color tmp_c = Color.White;
                    // Each money cell is green above 0, tomato below 0 and white at exactly 0.
                    // Here the float company value and the int client sum are added first and
                    // truncated once.
                    tmp = (int)(Game1.MyCallcenter.CompanyStats[offset_day].Expenses_Operational + GetExpenses_Operational(offset_day));
                    if (tmp > 0)
                    {
                        tmp_c = Color.LightGreen;
                    }
                    else if (tmp < 0) { tmp_c = Color.Tomato; }
                    else { tmp_c = Color.White; }
                    spriteBatch.DrawString(Assets.Font_Retro12, tmp.ToString(), new Vector2(570, 170 + offset_y), tmp_c);
                    tmp = Game1.MyCallcenter.CompanyStats[offset_day].Expenses_Office;
                    if (tmp > 0)
                    {
                        tmp_c = Color.LightGreen;
                    }
                    else if (tmp < 0) { tmp_c = Color.Tomato; }
                    else { tmp_c = Color.White; }
                    spriteBatch.DrawString(Assets.Font_Retro12, tmp.ToString(), new Vector2(570, 190 + offset_y), tmp_c);
                    tmp = Game1.MyCallcenter.CompanyStats[offset_day].Expenses_Service;
                    if (tmp > 0)
                    {
                        tmp_c = Color.LightGreen;
                    }
                    else if (tmp < 0) { tmp_c = Color.Tomato; }
                    else { tmp_c = Color.White; }
                    spriteBatch.DrawString(Assets.Font_Retro12, tmp.ToString(), new Vector2(570, 210 + offset_y), tmp_c);
                    // Only the company value is cast before the client sum is added, so each part
                    // truncates separately: a company 10.7 plus a client sum of 31 shows 41.
                    tmp = (int)Game1.MyCallcenter.CompanyStats[offset_day].Expenses_Buildings + GetExpenses_Buildings(offset_day);
                    if (tmp > 0)
                    {
                        tmp_c = Color.LightGreen;
                    }
                    else if (tmp < 0) { tmp_c = Color.Tomato; }
                    else { tmp_c = Color.White; }
                    spriteBatch.DrawString(Assets.Font_Retro12, tmp.ToString(), new Vector2(570, 230 + offset_y), tmp_c);
                    // The operational salary cell uses only the client sum, with no company value
                    // added.
                    tmp = GetExpenses_Salary_Operational(offset_day);
                    if (tmp > 0)
                    {
                        tmp_c = Color.LightGreen;
                    }
                    else if (tmp < 0) { tmp_c = Color.Tomato; }
                    else { tmp_c = Color.White; }
                    spriteBatch.DrawString(Assets.Font_Retro12, tmp.ToString(), new Vector2(680, 170 + offset_y), tmp_c);
                    tmp = Game1.MyCallcenter.CompanyStats[offset_day].Expenses_Salary_Office;
                    if (tmp > 0)
                    {
                        tmp_c = Color.LightGreen;
                    }
                    else if (tmp < 0) { tmp_c = Color.Tomato; }
                    else { tmp_c = Color.White; }
                    spriteBatch.DrawString(Assets.Font_Retro12, tmp.ToString(), new Vector2(680, 190 + offset_y), tmp_c);
                    tmp = Game1.MyCallcenter.CompanyStats[offset_day].Expenses_Salary_Service;
                    if (tmp > 0)
                    {
                        tmp_c = Color.LightGreen;
                    }
                    else if (tmp < 0) { tmp_c = Color.Tomato; }
                    else { tmp_c = Color.White; }
                    spriteBatch.DrawString(Assets.Font_Retro12, tmp.ToString(), new Vector2(680, 210 + offset_y), tmp_c);
                    // Income is the company's three income fields plus the three client income
                    // sums for the same day.
                    tmp = Game1.MyCallcenter.CompanyStats[offset_day].Income_Inbound +
                                        Game1.MyCallcenter.CompanyStats[offset_day].Income_Outbound +
                                        Game1.MyCallcenter.CompanyStats[offset_day].Income_Backoffice +
                                        GetIncome_Backoffice(offset_day) +
                                        GetIncome_Inbound(offset_day) +
                                        GetIncome_Outbound(offset_day);
                    if (tmp > 0)
                    {
                        tmp_c = Color.LightGreen;
                    }
                    else if (tmp < 0) { tmp_c = Color.Tomato; }
                    else { tmp_c = Color.White; }
                    spriteBatch.DrawString(Assets.Font_Retro12, tmp.ToString(), new Vector2(823, 170 + offset_y), tmp_c);
                    spriteBatch.DrawString(Assets.Font_Retro12, "0", new Vector2(823, 190 + offset_y), Color.White);
                    spriteBatch.DrawString(Assets.Font_Retro12, "0", new Vector2(823, 210 + offset_y), Color.White);
                    tmp = Game1.MyCallcenter.CompanyStats[offset_day].Income_Lunch;
                    if (tmp > 0)
                    {
                        tmp_c = Color.LightGreen;
                    }
                    else if (tmp < 0) { tmp_c = Color.Tomato; }
                    else { tmp_c = Color.White; }

                    spriteBatch.DrawString(Assets.Font_Retro12, tmp.ToString(), new Vector2(823, 230 + offset_y), tmp_c);
                    tmp = Game1.MyCallcenter.CompanyStats[offset_day].Objective_Bonuses;
                    if (tmp > 0)
                    {
                        tmp_c = Color.LightGreen;
                    }
                    else if (tmp < 0) { tmp_c = Color.Tomato; }
                    else { tmp_c = Color.White; }
                    spriteBatch.DrawString(Assets.Font_Retro12, tmp.ToString(), new Vector2(823, 250 + offset_y), tmp_c);
                    tmp = GetBonusPenalty_Total(offset_day);
                    if (tmp > 0)
                    {
                        tmp_c = Color.LightGreen;
                    }
                    else if (tmp < 0) { tmp_c = Color.Tomato; }
                    else { tmp_c = Color.White; }
                    spriteBatch.DrawString(Assets.Font_Retro12, tmp.ToString(), new Vector2(823, 270 + offset_y), tmp_c);
                    // The operational result adds the company GetOperationalResult() to the
                    // per-client results from GetOperational_Result.
                    tmp = Game1.MyCallcenter.CompanyStats[offset_day].GetOperationalResult()
                            + GetOperational_Result(offset_day);
                    if (tmp > 0)
                    {
                        tmp_c = Color.LightGreen;
                    }
                    else if (tmp < 0) { tmp_c = Color.Tomato; }
                    else { tmp_c = Color.White; }
                    spriteBatch.DrawString(Assets.Font_Retro12, (tmp).ToString(), new Vector2(966, 170 + offset_y), tmp_c);
                    tmp = Game1.MyCallcenter.CompanyStats[offset_day].GetOfficeResult();
                    if (tmp > 0)
                    {
                        tmp_c = Color.LightGreen;
                    }
                    else if (tmp < 0) { tmp_c = Color.Tomato; }
                    else { tmp_c = Color.White; }
                    spriteBatch.DrawString(Assets.Font_Retro12, (tmp).ToString(), new Vector2(966, 190 + offset_y), tmp_c);
                    tmp = Game1.MyCallcenter.CompanyStats[offset_day].GetServiceResult();
                    if (tmp > 0)
                    {
                        tmp_c = Color.LightGreen;
                    }
                    else if (tmp < 0) { tmp_c = Color.Tomato; }
                    else { tmp_c = Color.White; }
                    spriteBatch.DrawString(Assets.Font_Retro12, (tmp).ToString(), new Vector2(966, 210 + offset_y), tmp_c);
                    // The building row of the result column combines building expenses, company
                    // and client, with the company lunch income.
                    tmp = (int)Game1.MyCallcenter.CompanyStats[offset_day].Expenses_Buildings +
                            Game1.MyCallcenter.CompanyStats[offset_day].Income_Lunch +
                            GetExpenses_Buildings(offset_day);
                    if (tmp > 0)
                    {
                        tmp_c = Color.LightGreen;
                    }
                    else if (tmp < 0) { tmp_c = Color.Tomato; }
                    else { tmp_c = Color.White; }
                    spriteBatch.DrawString(Assets.Font_Retro12, tmp.ToString(), new Vector2(966, 230 + offset_y), tmp_c);

                    tmp = Game1.MyCallcenter.CompanyStats[offset_day].Objective_Bonuses;
                    if (tmp > 0)
                    {
                        tmp_c = Color.LightGreen;
                    }
                    else if (tmp < 0) { tmp_c = Color.Tomato; }
                    else { tmp_c = Color.White; }
                    spriteBatch.DrawString(Assets.Font_Retro12, tmp.ToString(), new Vector2(966, 250 + offset_y), tmp_c);
                    tmp = GetBonusPenalty_Total(offset_day);
                    if (tmp > 0)
                    {
                        tmp_c = Color.LightGreen;
                    }
                    else if (tmp < 0) { tmp_c = Color.Tomato; }
                    else { tmp_c = Color.White; }
                    spriteBatch.DrawString(Assets.Font_Retro12, tmp.ToString(), new Vector2(966, 270 + offset_y), tmp_c);

                    // The totals row at Y 310 adds each company total to the matching sum over
                    // clients, in the order expenses, salary, income and result.
                    tmp = Game1.MyCallcenter.CompanyStats[offset_day].Total_Expenses() +
                           GetTotal_Expenses(offset_day);
                    if (tmp > 0)
                    {
                        tmp_c = Color.LightGreen;
                    }
                    else if (tmp < 0) { tmp_c = Color.Tomato; }
                    else { tmp_c = Color.White; }
                    spriteBatch.DrawString(Assets.Font_Retro12, tmp.ToString(), new Vector2(570, 310 + offset_y), tmp_c);

                    tmp = Game1.MyCallcenter.CompanyStats[offset_day].Total_Salary() +
                          GetTotal_Salary(offset_day);
                    if (tmp > 0)
                    {
                        tmp_c = Color.LightGreen;
                    }
                    else if (tmp < 0) { tmp_c = Color.Tomato; }
                    else { tmp_c = Color.White; }
                    spriteBatch.DrawString(Assets.Font_Retro12, tmp.ToString(), new Vector2(680, 310 + offset_y), tmp_c);

                    tmp = Game1.MyCallcenter.CompanyStats[offset_day].Total_Income() +
                            GetTotal_Income(offset_day);
                    if (tmp > 0)
                    {
                        tmp_c = Color.LightGreen;
                    }
                    else if (tmp < 0) { tmp_c = Color.Tomato; }
                    else { tmp_c = Color.White; }
                    spriteBatch.DrawString(Assets.Font_Retro12, tmp.ToString(), new Vector2(823, 310 + offset_y), tmp_c);

                    tmp = Game1.MyCallcenter.CompanyStats[offset_day].Total_Result() +
                           GetTotal_Result(offset_day);
                    if (tmp > 0)
                    {
                        tmp_c = Color.LightGreen;
                    }
                    else if (tmp < 0) { tmp_c = Color.Tomato; }
                    else { tmp_c = Color.White; }
                    spriteBatch.DrawString(Assets.Font_Retro12, tmp.ToString(), new Vector2(966, 310 + offset_y), tmp_c);


                }
                #endregion
                #region Operations
                // The section title sits at Y 400 with Report_IsRTM and at 345 without;
                // DrawStringOutlined centres it on X 640.
                if (GameProperties.Report_IsRTM)
                {
                    DrawStringOutlined(spriteBatch, new Vector2(1280 / 2, 345 + 55), "<<          Performance Summary (All Clients)          >>", Assets.Font_16, true);
                }
                else { DrawStringOutlined(spriteBatch, new Vector2(1280 / 2, 345), "<<          Performance Summary (All Clients)          >>", Assets.Font_16, true); }
                {
                    // The first column is done volume per channel, summed over clients for the
                    // chosen day.
                    spriteBatch.DrawString(Assets.Font_Retro12, GetDone_Inbound(offset_day).ToString(), new Vector2(425, 400 + offset_y), Color.LightGreen);
                    spriteBatch.DrawString(Assets.Font_Retro12, GetDone_Outbound(offset_day).ToString(), new Vector2(425, 420 + offset_y), Color.LightGreen);
                    spriteBatch.DrawString(Assets.Font_Retro12, GetDone_Backoffice(offset_day).ToString(), new Vector2(425, 440 + offset_y), Color.LightGreen);
                    // The second column adds done and offered, so with 80 calls done and 20 still
                    // offered it shows 100.
                    spriteBatch.DrawString(Assets.Font_Retro12, (GetOffered_Inbound(offset_day) + GetDone_Inbound(offset_day)).ToString(), new Vector2(535, 400 + offset_y), Color.White);
                    spriteBatch.DrawString(Assets.Font_Retro12, (GetOffered_Outbound(offset_day) + GetDone_Outbound(offset_day)).ToString(), new Vector2(535, 420 + offset_y), Color.White);
                    spriteBatch.DrawString(Assets.Font_Retro12, (GetOffered_Backoffice(offset_day) + GetDone_Backoffice(offset_day)).ToString(), new Vector2(535, 440 + offset_y), Color.White);
                    // The third column shows offered alone, in tomato.
                    spriteBatch.DrawString(Assets.Font_Retro12, (GetOffered_Inbound(offset_day)).ToString(), new Vector2(675, 400 + offset_y), Color.Tomato);
                    spriteBatch.DrawString(Assets.Font_Retro12, GetOffered_Outbound(offset_day).ToString(), new Vector2(675, 420 + offset_y), Color.Tomato);
                    spriteBatch.DrawString(Assets.Font_Retro12, GetOffered_Backoffice(offset_day).ToString(), new Vector2(675, 440 + offset_y), Color.Tomato);
                    // Income per channel is prefixed with $ and always drawn green, whatever its
                    // sign.
                    spriteBatch.DrawString(Assets.Font_Retro12, ("$" + GetIncome_Inbound(offset_day)), new Vector2(785, 400 + offset_y), Color.LightGreen);
                    spriteBatch.DrawString(Assets.Font_Retro12, ("$" + GetIncome_Outbound(offset_day)), new Vector2(785, 420 + offset_y), Color.LightGreen);
                    spriteBatch.DrawString(Assets.Font_Retro12, ("$" + GetIncome_Backoffice(offset_day)), new Vector2(785, 440 + offset_y), Color.LightGreen);
                    // Bonus or penalty per channel uses the sign colouring: green above 0, tomato
                    // below 0, white at 0.
                    int tmp = GetBonusPenalty_Inbound(offset_day);
                    Color tmp_c;
                    if (tmp > 0)
                    {
                        tmp_c = Color.LightGreen;
                    }
                    else if (tmp < 0) { tmp_c = Color.Tomato; }
                    else { tmp_c = Color.White; }
                    spriteBatch.DrawString(Assets.Font_Retro12, (tmp).ToString(), new Vector2(930, 400 + offset_y), tmp_c);
                    tmp = GetBonusPenalty_Outbound(offset_day);
                    if (tmp > 0)
                    {
                        tmp_c = Color.LightGreen;
                    }
                    else if (tmp < 0) { tmp_c = Color.Tomato; }
                    else { tmp_c = Color.White; }
                    spriteBatch.DrawString(Assets.Font_Retro12, (tmp).ToString(), new Vector2(930, 420 + offset_y), tmp_c);
                    tmp = GetBonusPenalty_Backoffice(offset_day);
                    if (tmp > 0)
                    {
                        tmp_c = Color.LightGreen;
                    }
                    else if (tmp < 0) { tmp_c = Color.Tomato; }
                    else { tmp_c = Color.White; }

                    spriteBatch.DrawString(Assets.Font_Retro12, (tmp).ToString(), new Vector2(930, 440 + offset_y), tmp_c);
                
                // Only in the daily report, a fixed block at Y 544–584 shows Stats[0] offered
                // volumes, the current day, regardless of offset_day. It ignores offset_y, which is 0 in
                // this branch.
                if (GameProperties.Report_IsRTM == false)
                {
                    spriteBatch.DrawString(Assets.Font_Retro12, GetOffered_Inbound(0).ToString(), new Vector2(425, 220 + 324), Color.White);
                    spriteBatch.DrawString(Assets.Font_Retro12, GetOffered_Outbound(0).ToString(), new Vector2(425, 240 + 324), Color.White);
                    spriteBatch.DrawString(Assets.Font_Retro12, GetOffered_Backoffice(0).ToString(), new Vector2(425, 260 + 324), Color.White);
                }
                }
                #endregion

            }
            else if (GameProperties.ReportIndex != -1)
            {
                #region header left column
                {
                    // Client view. Only workers whose ClientID() equals ReportIndex are counted,
                    // and only workers_operational is drawn.
                    int workers_operational = 0;
                    // The office and service counters are filled by the loop but nothing in this
                    // branch draws them.
                    int workers_service = 0;
                    int workers_office = 0;
                    for (int i = 0; i < Game1.MyCallcenter.MyWorkers.Count; i++)
                    {
                        if (Game1.MyCallcenter.MyWorkers[i].Fired == false &&
                            Game1.MyCallcenter.MyWorkers[i].Quitted == false &&
                            Game1.MyCallcenter.MyWorkers[i].ClientID() == GameProperties.ReportIndex)
                        {
                            if (Game1.MyCallcenter.MyWorkers[i].GetCategoryAndItem().X == 2)
                            {
                                workers_operational++;
                            }
                            if (Game1.MyCallcenter.MyWorkers[i].GetCategoryAndItem().X == 3)
                            {
                                workers_office++;
                            }
                            if (Game1.MyCallcenter.MyWorkers[i].GetCategoryAndItem().X == 4)
                            {
                                workers_service++;
                            }
                        }
                    }
                    
                    // Counts Operations-type buildings, aliases included, whose ClientListID
                    // equals the selected client index.
                    int operations_buildings = 0;
                    for (int i = 0; i < Game1.MyCallcenter.MyBuildings.Count; i++)
                    {
                        if (Game1.MyCallcenter.MyBuildings[i].BuildingType == Generals.BuildingTypes.Operations &&
                            Game1.MyCallcenter.MyBuildings[i].ClientListID == GameProperties.ReportIndex)
                        {
                            operations_buildings++;
                        }
                    }

                    // Both bracketed figures come only from this client's Stats for offset_day,
                    // with no company values added.
                    spriteBatch.DrawString(Assets.Font_Retro12, workers_operational.ToString() + " ( " + (Game1.MyCallcenter.MyClients[GameProperties.ReportIndex].Stats[offset_day].Hired_Operational).ToString() + " )", new Vector2(425, 170 + offset_y), Color.White);
                    spriteBatch.DrawString(Assets.Font_Retro12, operations_buildings + "  ( " + (Game1.MyCallcenter.MyClients[GameProperties.ReportIndex].Stats[offset_day].Built_Buildings).ToString() + " ) ", new Vector2(425, 230 + offset_y), Color.White);
                    spriteBatch.DrawString(Assets.Font_Retro12, "3", new Vector2(425, 270 + offset_y), Color.White);
                }
                #endregion
                #region header right column
                {
                    {
                        int tmp = 0;
                        Color tmp_c = Color.White;
                        // The client's float expenses are cast to int on their own before display,
                        // so 12.9 shows as 12.
                        tmp = (int)Game1.MyCallcenter.MyClients[GameProperties.ReportIndex].Stats[offset_day].Expenses_Operational;
                        if (tmp > 0)
                        {
                            tmp_c = Color.LightGreen;
                        }
                        else if (tmp < 0) { tmp_c = Color.Tomato; }
                        else { tmp_c = Color.White; }
                        spriteBatch.DrawString(Assets.Font_Retro12, tmp.ToString(), new Vector2(570, 170 + offset_y), tmp_c);
                        tmp = (int)Game1.MyCallcenter.MyClients[GameProperties.ReportIndex].Stats[offset_day].Expenses_Buildings;
                        if (tmp > 0)
                        {
                            tmp_c = Color.LightGreen;
                        }
                        else if (tmp < 0) { tmp_c = Color.Tomato; }
                        else { tmp_c = Color.White; }
                        spriteBatch.DrawString(Assets.Font_Retro12, tmp.ToString(), new Vector2(570, 230 + offset_y), tmp_c);
                        tmp = Game1.MyCallcenter.MyClients[GameProperties.ReportIndex].Stats[offset_day].Expenses_Salary_Operational;
                        if (tmp > 0)
                        {
                            tmp_c = Color.LightGreen;
                        }
                        else if (tmp < 0) { tmp_c = Color.Tomato; }
                        else { tmp_c = Color.White; }
                        spriteBatch.DrawString(Assets.Font_Retro12, tmp.ToString(), new Vector2(680, 170 + offset_y), tmp_c);
                        // Client income is the sum of its three channel incomes for the day.
                        tmp = Game1.MyCallcenter.MyClients[GameProperties.ReportIndex].Stats[offset_day].Income_Inbound +
                                            Game1.MyCallcenter.MyClients[GameProperties.ReportIndex].Stats[offset_day].Income_Outbound +
                                            Game1.MyCallcenter.MyClients[GameProperties.ReportIndex].Stats[offset_day].Income_Backoffice;
                        if (tmp > 0)
                        {
                            tmp_c = Color.LightGreen;
                        }
                        else if (tmp < 0) { tmp_c = Color.Tomato; }
                        else { tmp_c = Color.White; }
                        spriteBatch.DrawString(Assets.Font_Retro12, tmp.ToString(), new Vector2(823, 170 + offset_y), tmp_c);

                        // The bonus or penalty comes from the client's own BonusOrPenalty() and is
                        // drawn in both the income and the result columns at Y 270.
                        tmp = Game1.MyCallcenter.MyClients[GameProperties.ReportIndex].Stats[offset_day].BonusOrPenalty();
                        if (tmp > 0)
                        {
                            tmp_c = Color.LightGreen;
                        }
                        else if (tmp < 0) { tmp_c = Color.Tomato; }
                        else { tmp_c = Color.White; }
                        spriteBatch.DrawString(Assets.Font_Retro12, tmp.ToString(), new Vector2(823, 270 + offset_y), tmp_c);
                        tmp = Game1.MyCallcenter.MyClients[GameProperties.ReportIndex].Stats[offset_day].GetOperationalResult();
                        if (tmp > 0)
                        {
                            tmp_c = Color.LightGreen;
                        }
                        else if (tmp < 0) { tmp_c = Color.Tomato; }
                        else { tmp_c = Color.White; }
                        spriteBatch.DrawString(Assets.Font_Retro12, tmp.ToString(), new Vector2(966, 170 + offset_y), tmp_c);
                        tmp = (int)Game1.MyCallcenter.MyClients[GameProperties.ReportIndex].Stats[offset_day].Expenses_Buildings;
                        if (tmp > 0)
                        {
                            tmp_c = Color.LightGreen;
                        }
                        else if (tmp < 0) { tmp_c = Color.Tomato; }
                        else { tmp_c = Color.White; }
                        spriteBatch.DrawString(Assets.Font_Retro12, tmp.ToString(), new Vector2(966, 230 + offset_y), tmp_c);
                        tmp = Game1.MyCallcenter.MyClients[GameProperties.ReportIndex].Stats[offset_day].BonusOrPenalty();
                        if (tmp > 0)
                        {
                            tmp_c = Color.LightGreen;
                        }
                        else if (tmp < 0) { tmp_c = Color.Tomato; }
                        else { tmp_c = Color.White; }
                        spriteBatch.DrawString(Assets.Font_Retro12, tmp.ToString(), new Vector2(966, 270 + offset_y), tmp_c);

                        // The totals row for one client takes Total_Expenses, Total_Salary,
                        // Total_Income and Total_Result straight from its Stats entry.
                        tmp = Game1.MyCallcenter.MyClients[GameProperties.ReportIndex].Stats[offset_day].Total_Expenses();
                        if (tmp > 0)
                        {
                            tmp_c = Color.LightGreen;
                        }
                        else if (tmp < 0) { tmp_c = Color.Tomato; }
                        else { tmp_c = Color.White; }
                        spriteBatch.DrawString(Assets.Font_Retro12, (tmp).ToString(), new Vector2(570, 310 + offset_y), tmp_c);

                        tmp = Game1.MyCallcenter.MyClients[GameProperties.ReportIndex].Stats[offset_day].Total_Salary();
                        if (tmp > 0)
                        {
                            tmp_c = Color.LightGreen;
                        }
                        else if (tmp < 0) { tmp_c = Color.Tomato; }
                        else { tmp_c = Color.White; }
                        spriteBatch.DrawString(Assets.Font_Retro12, (tmp).ToString(), new Vector2(680, 310 + offset_y), tmp_c);

                        tmp = Game1.MyCallcenter.MyClients[GameProperties.ReportIndex].Stats[offset_day].Total_Income();
                        if (tmp > 0)
                        {
                            tmp_c = Color.LightGreen;
                        }
                        else if (tmp < 0) { tmp_c = Color.Tomato; }
                        else { tmp_c = Color.White; }
                        spriteBatch.DrawString(Assets.Font_Retro12, tmp.ToString(), new Vector2(823, 310 + offset_y), tmp_c);
                        tmp = Game1.MyCallcenter.MyClients[GameProperties.ReportIndex].Stats[offset_day].Total_Result();
                        if (tmp > 0)
                        {
                            tmp_c = Color.LightGreen;
                        }
                        else if (tmp < 0) { tmp_c = Color.Tomato; }
                        else { tmp_c = Color.White; }
                        spriteBatch.DrawString(Assets.Font_Retro12, tmp.ToString(), new Vector2(966, 310 + offset_y), tmp_c);


                    }
                }
                #endregion
                #region Operations
                {
                    // The title gets a Campaign suffix only when the client has a campaign that
                    // has run at least one day. The null test comes first so DaysGone is never
                    // read from a missing campaign; && stops evaluating once the first test fails.
                    if (GameProperties.Report_IsRTM)
                    {
                        if (Game1.MyCallcenter.MyClients[GameProperties.ReportIndex].MyCampaign != null &&
                            Game1.MyCallcenter.MyClients[GameProperties.ReportIndex].MyCampaign.DaysGone > 0)
                        {

                            // The client number shown is ReportIndex + 1, so slot 0 appears as
                            // Client #1.
                            DrawStringOutlined(spriteBatch, new Vector2(1280 / 2, 345 + 55), "<<          Client #" + (GameProperties.ReportIndex + 1).ToString() + ": " + Game1.MyCallcenter.MyClients[GameProperties.ReportIndex].ClientName + " (Campaign)          >>", Assets.Font_16, true);
                        }
                        else
                        {
                            DrawStringOutlined(spriteBatch, new Vector2(1280 / 2, 345 + 55), "<<          Client #" + (GameProperties.ReportIndex + 1).ToString() + ": " + Game1.MyCallcenter.MyClients[GameProperties.ReportIndex].ClientName + "          >>", Assets.Font_16, true);
                        }
                    }
                    else
                    {
                        if (Game1.MyCallcenter.MyClients[GameProperties.ReportIndex].MyCampaign != null &&
                            Game1.MyCallcenter.MyClients[GameProperties.ReportIndex].MyCampaign.DaysGone > 0)
                        {

                            DrawStringOutlined(spriteBatch, new Vector2(1280 / 2, 345), "<<          Client #" + (GameProperties.ReportIndex + 1).ToString() + ": " + Game1.MyCallcenter.MyClients[GameProperties.ReportIndex].ClientName + " (Campaign)          >>", Assets.Font_16, true);
                        }
                        else
                        {
                            DrawStringOutlined(spriteBatch, new Vector2(1280 / 2, 345), "<<          Client #" + (GameProperties.ReportIndex + 1).ToString() + ": " + Game1.MyCallcenter.MyClients[GameProperties.ReportIndex].ClientName + "          >>", Assets.Font_16, true);
                        }
                    }
                    {
                        // The same four columns as the company view, read from this client's Stats
                        // for offset_day.
                        int tmp = Game1.MyCallcenter.MyClients[GameProperties.ReportIndex].Stats[offset_day].Done_Inbound;
                        spriteBatch.DrawString(Assets.Font_Retro12, tmp.ToString(), new Vector2(425, 400 + offset_y), Color.LightGreen);
                        tmp = Game1.MyCallcenter.MyClients[GameProperties.ReportIndex].Stats[offset_day].Done_Outbound;
                        spriteBatch.DrawString(Assets.Font_Retro12, tmp.ToString(), new Vector2(425, 420 + offset_y), Color.LightGreen);
                        tmp = Game1.MyCallcenter.MyClients[GameProperties.ReportIndex].Stats[offset_day].Done_Backoffice;
                        spriteBatch.DrawString(Assets.Font_Retro12, tmp.ToString(), new Vector2(425, 440 + offset_y), Color.LightGreen);
                        // Total is offered plus done for the channel, as in the company view.
                        tmp = Game1.MyCallcenter.MyClients[GameProperties.ReportIndex].Stats[offset_day].Offered_Inbound +
                            Game1.MyCallcenter.MyClients[GameProperties.ReportIndex].Stats[offset_day].Done_Inbound;
                        spriteBatch.DrawString(Assets.Font_Retro12, tmp.ToString(), new Vector2(535, 400 + offset_y), Color.White);
                        tmp = Game1.MyCallcenter.MyClients[GameProperties.ReportIndex].Stats[offset_day].Offered_Outbound +
                            Game1.MyCallcenter.MyClients[GameProperties.ReportIndex].Stats[offset_day].Done_Outbound;
                        spriteBatch.DrawString(Assets.Font_Retro12, tmp.ToString(), new Vector2(535, 420 + offset_y), Color.White);
                        tmp = Game1.MyCallcenter.MyClients[GameProperties.ReportIndex].Stats[offset_day].Offered_Backoffice +
                            Game1.MyCallcenter.MyClients[GameProperties.ReportIndex].Stats[offset_day].Done_Backoffice;
                        spriteBatch.DrawString(Assets.Font_Retro12, tmp.ToString(), new Vector2(535, 440 + offset_y), Color.White);
                        tmp = Game1.MyCallcenter.MyClients[GameProperties.ReportIndex].Stats[offset_day].Offered_Inbound;
                        spriteBatch.DrawString(Assets.Font_Retro12, (tmp).ToString(), new Vector2(675, 400 + offset_y), Color.Tomato);
                        tmp = Game1.MyCallcenter.MyClients[GameProperties.ReportIndex].Stats[offset_day].Offered_Outbound;
                        spriteBatch.DrawString(Assets.Font_Retro12, tmp.ToString(), new Vector2(675, 420 + offset_y), Color.Tomato);
                        tmp = Game1.MyCallcenter.MyClients[GameProperties.ReportIndex].Stats[offset_day].Offered_Backoffice;
                        spriteBatch.DrawString(Assets.Font_Retro12, (tmp).ToString(), new Vector2(675, 440 + offset_y), Color.Tomato);
                        // Unlike the company view, client income cells take the sign colouring
                        // rather than fixed green.
                        tmp = Game1.MyCallcenter.MyClients[GameProperties.ReportIndex].Stats[offset_day].Income_Inbound;
                        Color tmp_c = Color.White;
                        if (tmp > 0)
                        {
                            tmp_c = Color.LightGreen;
                        }
                        else if (tmp < 0) { tmp_c = Color.Tomato; }
                        else { tmp_c = Color.White; }
                        spriteBatch.DrawString(Assets.Font_Retro12, ("$" + tmp), new Vector2(785, 400 + offset_y), tmp_c);
                        tmp = Game1.MyCallcenter.MyClients[GameProperties.ReportIndex].Stats[offset_day].Income_Outbound;
                        if (tmp > 0)
                        {
                            tmp_c = Color.LightGreen;
                        }
                        else if (tmp < 0) { tmp_c = Color.Tomato; }
                        else { tmp_c = Color.White; }
                        spriteBatch.DrawString(Assets.Font_Retro12, ("$" + tmp), new Vector2(785, 420 + offset_y), tmp_c);
                        tmp = Game1.MyCallcenter.MyClients[GameProperties.ReportIndex].Stats[offset_day].Income_Backoffice;
                        if (tmp > 0)
                        {
                            tmp_c = Color.LightGreen;
                        }
                        else if (tmp < 0) { tmp_c = Color.Tomato; }
                        else { tmp_c = Color.White; }
                        spriteBatch.DrawString(Assets.Font_Retro12, ("$" + tmp), new Vector2(785, 440 + offset_y), tmp_c);
                        tmp = Game1.MyCallcenter.MyClients[GameProperties.ReportIndex].Stats[offset_day].BonusPenalty_Inbound;
                        if (tmp > 0)
                        {
                            tmp_c = Color.LightGreen;
                        }
                        else if (tmp < 0) { tmp_c = Color.Tomato; }
                        else { tmp_c = Color.White; }
                        spriteBatch.DrawString(Assets.Font_Retro12, (tmp).ToString(), new Vector2(930, 400 + offset_y), tmp_c);
                        tmp = Game1.MyCallcenter.MyClients[GameProperties.ReportIndex].Stats[offset_day].BonusPenalty_Outbound;
                        if (tmp > 0)
                        {
                            tmp_c = Color.LightGreen;
                        }
                        else if (tmp < 0) { tmp_c = Color.Tomato; }
                        else { tmp_c = Color.White; }
                        spriteBatch.DrawString(Assets.Font_Retro12, (tmp).ToString(), new Vector2(930, 420 + offset_y), tmp_c);
                        tmp = Game1.MyCallcenter.MyClients[GameProperties.ReportIndex].Stats[offset_day].BonusPenalty_Backoffice;
                        if (tmp > 0)
                        {
                            tmp_c = Color.LightGreen;
                        }
                        else if (tmp < 0) { tmp_c = Color.Tomato; }
                        else { tmp_c = Color.White; }
                        spriteBatch.DrawString(Assets.Font_Retro12, (tmp).ToString(), new Vector2(930, 440 + offset_y), tmp_c);
                        // Without Report_IsRTM, the fixed block at Y 544 to 584 shows this
                        // client's Stats[0] offered volumes, the current day, regardless of
                        // offset_day.
                        if (GameProperties.Report_IsRTM == false)
                        {
                            spriteBatch.DrawString(Assets.Font_Retro12, (Game1.MyCallcenter.MyClients[GameProperties.ReportIndex].Stats[0].Offered_Inbound).ToString(), new Vector2(425, 220 + 324), Color.White);
                            spriteBatch.DrawString(Assets.Font_Retro12, (Game1.MyCallcenter.MyClients[GameProperties.ReportIndex].Stats[0].Offered_Outbound).ToString(), new Vector2(425, 240 + 324), Color.White);
                            spriteBatch.DrawString(Assets.Font_Retro12, (Game1.MyCallcenter.MyClients[GameProperties.ReportIndex].Stats[0].Offered_Backoffice).ToString(), new Vector2(425, 260 + 324), Color.White);
                        }
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// Writes music volume, sound volume and the fullscreen flag as three lines to a file named
        /// settings in an SOCCC folder under the user's application-data folder. StreamWriter does
        /// not create that folder, so a missing folder, like any other failure here, ends in the
        /// alert message instead of an exception.
        /// </summary>
        public static void SaveSettings()
        {
            try
            {
                using (StreamWriter outputFile = new StreamWriter(Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "SOCCC", "settings")))
                {
                    outputFile.WriteLine(GameProperties.MasterVolume_Music);
                    outputFile.WriteLine(GameProperties.MasterVolume_Sound);
                    outputFile.WriteLine(GameProperties.isFullscreen.ToString());
                }
            }
            catch (Exception)
            {
                Messages.AddMessage("Alert!", "The game was not able to save settings.", 2, false, true, "Save", WorkerType.None);
            }
        }

        /// <summary>
        /// Reads the file SaveSettings writes. A missing file leaves the current values untouched. Any parse failure is
        /// swallowed, and values assigned before the failing line stay changed.
        /// </summary>
        public static void LoadSettings()
        {
            try
            {
                // Checks the path first, so a first run with no file leaves the volumes and
                // fullscreen flag as they are.
                if (File.Exists(Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "SOCCC", "settings")))
                {
                    using (StreamReader sr = new StreamReader(Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "SOCCC", "settings")))
                    {
                        GameProperties.MasterVolume_Music = (float)Convert.ToDouble(sr.ReadLine());
                        GameProperties.MasterVolume_Sound = (float)Convert.ToDouble(sr.ReadLine());
                        // Convert.ToBoolean on null returns false, and the text written by
                        // bool.ToString, True or False, parses back.
                        GameProperties.isFullscreen = Convert.ToBoolean(sr.ReadLine());
                    }
                }
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Edits GameProperties.EnterTextString from keys newly pressed this frame, compared
        /// against prevKeyb. It returns true as soon as Enter is seen, keeping the text for the
        /// caller, and false otherwise. It does not update prevKeyb, so the caller must do that
        /// each frame or keys will repeat. Keys are handled in GetPressedKeys order, so a second
        /// key in the same frame can still be added.
        /// </summary>
        public static bool GetText(int _maxChars)
        {
            var kbState = Keyboard.GetState();
            if (kbState.GetPressedKeys().Length > 0)
            {
                {
                    for (int i = 0; i < kbState.GetPressedKeys().Count(); i++)
                    {
                        if (GameProperties.prevKeyb.IsKeyUp(kbState.GetPressedKeys()[i]))
                        {
                            // Only keys whose enum name is a single character, the letters A to Z,
                            // are typed; digit keys are named D0 to D9 and so are skipped.
                            if (kbState.GetPressedKeys()[i].ToString().Length == 1)
                            {
                                if (GameProperties.EnterTextString.Length < _maxChars)
                                {
                                    GameProperties.EnterTextString += kbState.GetPressedKeys()[i].ToString();
                                    // The whole string is lowered and title-cased after each
                                    // letter, so typing J, O, H, N gives John, and after a space
                                    // the next letter becomes a capital.
                                    GameProperties.EnterTextString = System.Globalization.CultureInfo.CurrentUICulture.TextInfo.ToTitleCase(GameProperties.EnterTextString.ToLower());
                                }
                            }
                            else
                            {
                                // Backspace drops the last character and does nothing on an empty
                                // string.
                                if (kbState.GetPressedKeys()[i] == Keys.Back && GameProperties.EnterTextString.Length > 0)
                                {
                                    GameProperties.EnterTextString = GameProperties.EnterTextString.Substring(0, GameProperties.EnterTextString.Length - 1);
                                }
                                if (kbState.GetPressedKeys()[i] == Keys.Enter)
                                {
                                    return true;
                                }
                                // A space is added only while under _maxChars, the same limit as
                                // for letters.
                                if (kbState.GetPressedKeys()[i] == Keys.Space && GameProperties.EnterTextString.Length < _maxChars)
                                {
                                    GameProperties.EnterTextString += " ";
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }
        #endregion
        #region methods that create stuff
        /// <summary>
        /// Builds ten clients with distinct names from ClientNames and random prices. ClientID is
        /// set to the picked name index, not to the slot, so slot 3 may have ClientID 17. The draw
        /// loop ends because ten picks from 24 names always leave unused ones.
        /// </summary>
        public static List<ClientItem> CreateClients()
        {
            string usedNameIndices = "";
            List<ClientItem> Clients = new List<ClientItem>();
            for (int i = 0; i < 10; i++)
            {
                Clients.Add(new ClientItem());
                int tmp = rnd.Next(0, 24);
                // Numbers are stored wrapped in spaces, so " 1 " cannot match inside " 11 ". After
                // picking 11, usedNameIndices is " 11 ", and a draw of 1 is still accepted.
                while (usedNameIndices.Contains(" " + tmp + " "))
                {
                    tmp = rnd.Next(0, 24);
                }
                usedNameIndices += " " + tmp + " ";
                Clients[i].ClientID = tmp;
                Clients[i].ClientName = ClientNames[tmp];

                // rnd.Next excludes its upper bound, so inbound prices range from 2 to 4, outbound
                // from 3 to 5 and backoffice from 2 to 5.
                Clients[i].Price_IB = rnd.Next(2, 5);
                Clients[i].Price_OB = rnd.Next(3, 6);
                Clients[i].Price_BO = rnd.Next(2, 6);
            }
            // The first client's prices are then fixed at 3, 5 and 4, overriding its random ones,
            // while its name stays random.
            Clients[0].Price_IB = 3;
            Clients[0].Price_OB = 5;
            Clients[0].Price_BO = 4;
            return Clients;
        }
        #endregion
        #region report methods

        /// <summary>
        /// Report aggregates like this one sum Stats[day] over client slots 0 to
        /// GetTopClientIndex()-1. day is how many days back: 0 is the current day and 1 the one
        /// before, as DrawReport's objective count shows with Day - offset_day.
        /// </summary>
        public static int GetIncome_Inbound(int day)
        {
            int Output = 0;
            for (int i = 0; i < GetTopClientIndex(); i++)
            {
                Output += Game1.MyCallcenter.MyClients[i].Stats[day].Income_Inbound;
            }
            return Output;
        }

        /// <summary>
        /// Sums outbound income in Stats[day] over the activated client slots.
        /// </summary>
        public static int GetIncome_Outbound(int day)
        {
            int Output = 0;
            for (int i = 0; i < GetTopClientIndex(); i++)
            {
                Output += Game1.MyCallcenter.MyClients[i].Stats[day].Income_Outbound;
            }
            return Output;
        }

        /// <summary>
        /// Sums backoffice income over the activated clients for the given day offset.
        /// </summary>
        public static int GetIncome_Backoffice(int day)
        {
            int Output = 0;
            for (int i = 0; i < GetTopClientIndex(); i++)
            {
                Output += Game1.MyCallcenter.MyClients[i].Stats[day].Income_Backoffice;
            }
            return Output;
        }

        /// <summary>
        /// Sums each activated client's Lifetime_Income field from its Stats[day] entry.
        /// </summary>
        public static int GetLifetime_Income(int day)
        {
            int Output = 0;
            for (int i = 0; i < GetTopClientIndex(); i++)
            {
                Output += Game1.MyCallcenter.MyClients[i].Stats[day].Lifetime_Income;
            }
            return Output;
        }

        /// <summary>
        /// Sums inbound work still offered, which DrawReport shows as the outstanding column and
        /// adds to done for the total.
        /// </summary>
        public static int GetOffered_Inbound(int day)
        {
            int Output = 0;
            for (int i = 0; i < GetTopClientIndex(); i++)
            {
                Output += Game1.MyCallcenter.MyClients[i].Stats[day].Offered_Inbound;
            }
            return Output;
        }

        /// <summary>
        /// Same sum for outbound offered volume; each client's Stats must have an entry at day.
        /// </summary>
        public static int GetOffered_Outbound(int day)
        {
            int Output = 0;
            for (int i = 0; i < GetTopClientIndex(); i++)
            {
                Output += Game1.MyCallcenter.MyClients[i].Stats[day].Offered_Outbound;
            }
            return Output;
        }

        /// <summary>
        /// Same sum for backoffice offered volume.
        /// </summary>
        public static int GetOffered_Backoffice(int day)
        {
            int Output = 0;
            for (int i = 0; i < GetTopClientIndex(); i++)
            {
                Output += Game1.MyCallcenter.MyClients[i].Stats[day].Offered_Backoffice;
            }
            return Output;
        }

        /// <summary>
        /// Sums inbound volume done across activated clients for the day offset.
        /// </summary>
        public static int GetDone_Inbound(int day)
        {
            int Output = 0;
            for (int i = 0; i < GetTopClientIndex(); i++)
            {
                Output += Game1.MyCallcenter.MyClients[i].Stats[day].Done_Inbound;
            }
            return Output;
        }

        /// <summary>
        /// Sums outbound volume done.
        /// </summary>
        public static int GetDone_Outbound(int day)
        {
            int Output = 0;
            for (int i = 0; i < GetTopClientIndex(); i++)
            {
                Output += Game1.MyCallcenter.MyClients[i].Stats[day].Done_Outbound;
            }
            return Output;
        }

        /// <summary>
        /// Sums backoffice volume done.
        /// </summary>
        public static int GetDone_Backoffice(int day)
        {
            int Output = 0;
            for (int i = 0; i < GetTopClientIndex(); i++)
            {
                Output += Game1.MyCallcenter.MyClients[i].Stats[day].Done_Backoffice;
            }
            return Output;
        }

        /// <summary>
        /// Sums Built_Buildings over the activated clients; DrawReport adds the company value to
        /// it.
        /// </summary>
        public static int GetBuild_Buildings(int day)
        {
            int Output = 0;
            for (int i = 0; i < GetTopClientIndex(); i++)
            {
                Output += Game1.MyCallcenter.MyClients[i].Stats[day].Built_Buildings;
            }
            return Output;
        }

        /// <summary>
        /// Sums the float expenses first and truncates once. Three clients at 10.4 give 31.2, which
        /// becomes 31.
        /// </summary>
        public static int GetExpenses_Buildings(int day)
        {
            float Output = 0;
            for (int i = 0; i < GetTopClientIndex(); i++)
            {
                Output += Game1.MyCallcenter.MyClients[i].Stats[day].Expenses_Buildings;
            }
            return (int)Output;
        }

        /// <summary>
        /// Like GetExpenses_Buildings, the float sum truncates once at the end, so clients at 2.5
        /// and 2.6 give 5.1, which becomes 5.
        /// </summary>
        public static int GetExpenses_Operational(int day)
        {
            float Output = 0;
            for (int i = 0; i < GetTopClientIndex(); i++)
            {
                Output += Game1.MyCallcenter.MyClients[i].Stats[day].Expenses_Operational;
            }

            return (int)Output;
        }

        /// <summary>
        /// Integer sum of operational salary expenses; it is the only source of that company-view
        /// cell.
        /// </summary>
        public static int GetExpenses_Salary_Operational(int day)
        {
            int Output = 0;
            for (int i = 0; i < GetTopClientIndex(); i++)
            {
                Output += Game1.MyCallcenter.MyClients[i].Stats[day].Expenses_Salary_Operational;
            }
            return Output;
        }

        /// <summary>
        /// Sums operational hires over activated clients for the day.
        /// </summary>
        public static int GetHired_Operational(int day)
        {
            int Output = 0;
            for (int i = 0; i < GetTopClientIndex(); i++)
            {
                Output += Game1.MyCallcenter.MyClients[i].Stats[day].Hired_Operational;
            }
            return Output;
        }

        /// <summary>
        /// Sums each client's GetOperationalResult() for the day; each call computes from that
        /// client's own stats.
        /// </summary>
        public static int GetOperational_Result(int day)
        {
            int Output = 0;
            for (int i = 0; i < GetTopClientIndex(); i++)
            {
                Output += Game1.MyCallcenter.MyClients[i].Stats[day].GetOperationalResult();
            }
            return Output;
        }

        /// <summary>
        /// Sums each client's Total_Result() for the day.
        /// </summary>
        public static int GetTotal_Result(int day)
        {
            int Output = 0;
            for (int i = 0; i < GetTopClientIndex(); i++)
            {
                Output += Game1.MyCallcenter.MyClients[i].Stats[day].Total_Result();
            }
            return Output;
        }

        /// <summary>
        /// Sums each client's Total_Expenses() for the day.
        /// </summary>
        public static int GetTotal_Expenses(int day)
        {
            int Output = 0;
            for (int i = 0; i < GetTopClientIndex(); i++)
            {
                Output += Game1.MyCallcenter.MyClients[i].Stats[day].Total_Expenses();
            }
            return Output;
        }

        /// <summary>
        /// Sums each client's Total_Salary() for the day.
        /// </summary>
        public static int GetTotal_Salary(int day)
        {
            int Output = 0;
            for (int i = 0; i < GetTopClientIndex(); i++)
            {
                Output += Game1.MyCallcenter.MyClients[i].Stats[day].Total_Salary();
            }
            return Output;
        }

        /// <summary>
        /// Sums each client's Total_Income() for the day.
        /// </summary>
        public static int GetTotal_Income(int day)
        {
            int Output = 0;
            for (int i = 0; i < GetTopClientIndex(); i++)
            {
                Output += Game1.MyCallcenter.MyClients[i].Stats[day].Total_Income();
            }
            return Output;
        }

        /// <summary>
        /// Sums the inbound bonus or penalty field; positive and negative clients cancel, so +50
        /// and -50 give 0.
        /// </summary>
        public static int GetBonusPenalty_Inbound(int day)
        {
            int Output = 0;
            for (int i = 0; i < GetTopClientIndex(); i++)
            {
                Output += Game1.MyCallcenter.MyClients[i].Stats[day].BonusPenalty_Inbound;
            }
            return Output;
        }

        /// <summary>
        /// Sums the outbound bonus or penalty field over activated clients.
        /// </summary>
        public static int GetBonusPenalty_Outbound(int day)
        {
            int Output = 0;
            for (int i = 0; i < GetTopClientIndex(); i++)
            {
                Output += Game1.MyCallcenter.MyClients[i].Stats[day].BonusPenalty_Outbound;
            }
            return Output;
        }

        /// <summary>
        /// Sums the backoffice bonus or penalty field over activated clients.
        /// </summary>
        public static int GetBonusPenalty_Backoffice(int day)
        {
            int Output = 0;
            for (int i = 0; i < GetTopClientIndex(); i++)
            {
                Output += Game1.MyCallcenter.MyClients[i].Stats[day].BonusPenalty_Backoffice;
            }
            return Output;
        }

        /// <summary>
        /// Uses each client's BonusOrPenalty() rather than adding the three channel fields here, so
        /// the total follows whatever that method computes.
        /// </summary>
        public static int GetBonusPenalty_Total(int Day)
        {
            int Output = 0;
            for (int i = 0; i < GetTopClientIndex(); i++)
            {
                Output += Game1.MyCallcenter.MyClients[i].Stats[Day].BonusOrPenalty();
            }
            return Output;
        }

        /// <summary>
        /// Returns the first slot whose Activated is false, or 10 when all ten are. Every loop
        /// bounded by it assumes activated clients fill the slots from 0 with no gaps, and a gap
        /// hides every client after it. MyClients must hold at least 10 entries.
        /// </summary>
        public static int GetTopClientIndex()
        {
            for (int i = 0; i < 10; i++)
            {
                if (Game1.MyCallcenter.MyClients[i].Activated == false)
                {
                    return i;
                }
            }
            return 10;
        }


        #endregion

        #region SoundMethods
        /// <summary>
        /// Plays from a ring of 25 inbound sound instances. If the instance at the current index is
        /// still playing, this request is dropped, but the index still advances, so the next call
        /// tries the next instance. Vol and Pan are applied as given, with no master-volume scaling
        /// here.
        /// </summary>
        public static void Play_Inbound(float Vol, float Pan)
        {
            if (Assets.SoundPool_Inbound[Assets.SoundPool_Inbound_Index].State == SoundState.Stopped)
            {
                Assets.SoundPool_Inbound[Assets.SoundPool_Inbound_Index].Volume = Vol;
                Assets.SoundPool_Inbound[Assets.SoundPool_Inbound_Index].Pan = Pan;
                Assets.SoundPool_Inbound[Assets.SoundPool_Inbound_Index].Play();
            }
            // The index wraps at 25, so SoundPool_Inbound must hold at least 25 instances.
            Assets.SoundPool_Inbound_Index++;
            if (Assets.SoundPool_Inbound_Index >= 25)
            {
                Assets.SoundPool_Inbound_Index = 0;
            }
        }

        /// <summary>
        /// The same ring pattern with 25 outbound instances; a busy slot drops the sound and the
        /// index still moves on.
        /// </summary>
        public static void Play_Outbound(float Vol, float Pan)
        {
            if (Assets.SoundPool_Outbound[Assets.SoundPool_Outbound_Index].State == SoundState.Stopped)
            {
                Assets.SoundPool_Outbound[Assets.SoundPool_Outbound_Index].Volume = Vol;
                Assets.SoundPool_Outbound[Assets.SoundPool_Outbound_Index].Pan = Pan;
                Assets.SoundPool_Outbound[Assets.SoundPool_Outbound_Index].Play();
            }
            Assets.SoundPool_Outbound_Index++;
            if (Assets.SoundPool_Outbound_Index >= 25)
            {
                Assets.SoundPool_Outbound_Index = 0;
            }
        }

        /// <summary>
        /// The same ring pattern with 25 keyboard instances.
        /// </summary>
        public static void Play_Keyboard(float Vol, float Pan)
        {
            if (Assets.SoundPool_Keyboard[Assets.SoundPool_Keyboard_Index].State == SoundState.Stopped)
            {
                Assets.SoundPool_Keyboard[Assets.SoundPool_Keyboard_Index].Volume = Vol;
                Assets.SoundPool_Keyboard[Assets.SoundPool_Keyboard_Index].Pan = Pan;
                Assets.SoundPool_Keyboard[Assets.SoundPool_Keyboard_Index].Play();
            }
            Assets.SoundPool_Keyboard_Index++;
            if (Assets.SoundPool_Keyboard_Index >= 25)
            {
                Assets.SoundPool_Keyboard_Index = 0;
            }
        }

        /// <summary>
        /// The same ring pattern with 25 sweeping instances.
        /// </summary>
        public static void Play_Sweeping(float Vol, float Pan)
        {
            if (Assets.SoundPool_Sweeping[Assets.SoundPool_Sweeping_Index].State == SoundState.Stopped)
            {
                Assets.SoundPool_Sweeping[Assets.SoundPool_Sweeping_Index].Volume = Vol;
                Assets.SoundPool_Sweeping[Assets.SoundPool_Sweeping_Index].Pan = Pan;
                Assets.SoundPool_Sweeping[Assets.SoundPool_Sweeping_Index].Play();
            }
            Assets.SoundPool_Sweeping_Index++;
            if (Assets.SoundPool_Sweeping_Index >= 25)
            {
                Assets.SoundPool_Sweeping_Index = 0;
            }
        }

        /// <summary>
        /// The same ring pattern, but this ring wraps at 10, so SoundPool_Hammering needs only 10
        /// instances.
        /// </summary>
        public static void Play_Hammering(float Vol, float Pan)
        {
            if (Assets.SoundPool_Hammering[Assets.SoundPool_Hammering_Index].State == SoundState.Stopped)
            {
                Assets.SoundPool_Hammering[Assets.SoundPool_Hammering_Index].Volume = Vol;
                Assets.SoundPool_Hammering[Assets.SoundPool_Hammering_Index].Pan = Pan;
                Assets.SoundPool_Hammering[Assets.SoundPool_Hammering_Index].Play();
            }
            Assets.SoundPool_Hammering_Index++;
            if (Assets.SoundPool_Hammering_Index >= 10)
            {
                Assets.SoundPool_Hammering_Index = 0;
            }
        }

        /// <summary>
        /// Plays an elevator ding whose pan and volume depend on where Position lies relative to
        /// the centre of the camera view. Volume falls off with distance from the centre, shrinks
        /// when zoomed out, is scaled by MasterVolume_Sound and then clamped to 0 to 1. It uses a
        /// ring of 10 instances that drops the sound if the current one is busy.
        /// </summary>
        public static void Play_ElevatorDing(Vector2 Position)
        {

            // The view centre is the camera position plus half the current view size.
            Vector2 Midpoint = Game1.camera.Position + new Vector2(Game1.camera.CurSize.X / 2, Game1.camera.CurSize.Y / 2);

            float Vol;
            float dist;
            float distY;
            float Pan;

            dist = Position.X - Midpoint.X;

            distY = Position.Y - Midpoint.Y;

            Position.Length();
            Midpoint.Length();

            // Dividing by half the view size maps each offset to -1 at the left or top edge and +1
            // at the right or bottom edge; the clamps below cap anything farther off screen.
            dist = dist / (Game1.camera.CurSize.X / 2);

            distY = distY / (Game1.camera.CurSize.Y / 2);

            if (dist < -1)
            {
                dist = -1;
            }
            if (dist > 1)
            {
                dist = 1;
            }

            if (distY < -1)
            {
                distY = -1;
            }
            if (distY > 1)
            {
                distY = 1;
            }

            // Pan follows the horizontal offset alone, so a ding at the right edge plays fully in
            // the right channel.
            Pan = dist;

            Vector2 NewDist = new Vector2(dist, distY);
            // Volume is 1 minus the length of the normalised offset: the centre gives 1, the right
            // edge at centre height gives 0, and (0.6, 0.8) also gives 0. A corner gives about
            // -0.41, which the later clamp turns into 0.
            Vol = 1 - NewDist.Length();

            // Below zoom 1, volume is scaled by zoom - 0.3, so zoom 0.8 halves it and any zoom of
            // 0.3 or less makes it zero or negative before the clamp.
            if (Game1.camera.Zoom < 1)
            {
                Vol = Vol * (Game1.camera.Zoom - 0.3f);
            }

            Vol = Vol * GameProperties.MasterVolume_Sound;

            // Clamping to 0 to 1 happens after the master-volume multiply, so no combination can
            // push Volume outside that range.
            if (Vol < 0)
            {
                Vol = 0;
            }
            if (Vol > 1)
            {
                Vol = 1;
            }

            // A busy instance is skipped rather than restarted; the index still advances and wraps
            // at 10.
            if (Assets.SoundPool_ElevatorDing[Assets.SoundPool_ElevatorDing_Index].State == SoundState.Stopped)
            {
                Assets.SoundPool_ElevatorDing[Assets.SoundPool_ElevatorDing_Index].Volume = Vol;
                Assets.SoundPool_ElevatorDing[Assets.SoundPool_ElevatorDing_Index].Pan = Pan;
                Assets.SoundPool_ElevatorDing[Assets.SoundPool_ElevatorDing_Index].Play();
            }
            Assets.SoundPool_ElevatorDing_Index++;
            if (Assets.SoundPool_ElevatorDing_Index >= 10)
            {
                Assets.SoundPool_ElevatorDing_Index = 0;
            }
        }

        /// <summary>
        /// Same positional volume and pan calculation as Play_ElevatorDing, with its own ring of 10
        /// teleport instances.
        /// </summary>
        public static void Play_Teleport(Vector2 Position)
        {

            Vector2 Midpoint = Game1.camera.Position + new Vector2(Game1.camera.CurSize.X / 2, Game1.camera.CurSize.Y / 2);

            float Vol;
            float dist;
            float distY;
            float Pan;

            dist = Position.X - Midpoint.X;

            distY = Position.Y - Midpoint.Y;

            Position.Length();
            Midpoint.Length();


            // Scales the offsets to view half-sizes so the clamps below bound them to -1 to 1.
            dist = dist / (Game1.camera.CurSize.X / 2);

            distY = distY / (Game1.camera.CurSize.Y / 2);

            if (dist < -1)
            {
                dist = -1;
            }
            if (dist > 1)
            {
                dist = 1;
            }

            if (distY < -1)
            {
                distY = -1;
            }
            if (distY > 1)
            {
                distY = 1;
            }

            Pan = dist;

            Vector2 NewDist = new Vector2(dist, distY);
            // The centre gives full volume and the edge or a corner gives none.
            Vol = 1 - NewDist.Length();

            if (Game1.camera.Zoom < 1)
            {
                Vol = Vol * (Game1.camera.Zoom - 0.3f);
            }

            Vol = Vol * GameProperties.MasterVolume_Sound;

            if (Vol < 0)
            {
                Vol = 0;
            }
            if (Vol > 1)
            {
                Vol = 1;
            }

            if (Assets.SoundPool_Teleport[Assets.SoundPool_Teleport_Index].State == SoundState.Stopped)
            {
                Assets.SoundPool_Teleport[Assets.SoundPool_Teleport_Index].Volume = Vol;
                Assets.SoundPool_Teleport[Assets.SoundPool_Teleport_Index].Pan = Pan;
                Assets.SoundPool_Teleport[Assets.SoundPool_Teleport_Index].Play();
            }
            Assets.SoundPool_Teleport_Index++;
            if (Assets.SoundPool_Teleport_Index >= 10)
            {
                Assets.SoundPool_Teleport_Index = 0;
            }
        }

        /// <summary>
        /// The fixed ring pattern with 25 coach instances; Vol and Pan come from the caller
        /// unchanged.
        /// </summary>
        public static void Play_Coach(float Vol, float Pan)
        {
            if (Assets.SoundPool_Coach[Assets.SoundPool_Coach_Index].State == SoundState.Stopped)
            {
                Assets.SoundPool_Coach[Assets.SoundPool_Coach_Index].Volume = Vol;
                Assets.SoundPool_Coach[Assets.SoundPool_Coach_Index].Pan = Pan;
                Assets.SoundPool_Coach[Assets.SoundPool_Coach_Index].Play();
            }
            Assets.SoundPool_Coach_Index++;
            if (Assets.SoundPool_Coach_Index >= 25)
            {
                Assets.SoundPool_Coach_Index = 0;
            }
        }

        /// <summary>
        /// The fixed ring pattern with 25 manager instances.
        /// </summary>
        public static void Play_Manager(float Vol, float Pan)
        {
            if (Assets.SoundPool_Manager[Assets.SoundPool_Manager_Index].State == SoundState.Stopped)
            {
                Assets.SoundPool_Manager[Assets.SoundPool_Manager_Index].Volume = Vol;
                Assets.SoundPool_Manager[Assets.SoundPool_Manager_Index].Pan = Pan;
                Assets.SoundPool_Manager[Assets.SoundPool_Manager_Index].Play();
            }
            Assets.SoundPool_Manager_Index++;
            if (Assets.SoundPool_Manager_Index >= 25)
            {
                Assets.SoundPool_Manager_Index = 0;
            }
        }

        /// <summary>
        /// The fixed ring pattern with 25 kick instances.
        /// </summary>
        public static void Play_Kick(float Vol, float Pan)
        {
            if (Assets.SoundPool_Kick[Assets.SoundPool_Kick_Index].State == SoundState.Stopped)
            {
                Assets.SoundPool_Kick[Assets.SoundPool_Kick_Index].Volume = Vol;
                Assets.SoundPool_Kick[Assets.SoundPool_Kick_Index].Pan = Pan;
                Assets.SoundPool_Kick[Assets.SoundPool_Kick_Index].Play();
            }
            Assets.SoundPool_Kick_Index++;
            if (Assets.SoundPool_Kick_Index >= 25)
            {
                Assets.SoundPool_Kick_Index = 0;
            }
        }

        #endregion
        #endregion

    }
}

/*
 * Simulates one staff member of a call-centre building game: Fix rolls the worker's random traits,
 * tenure and shift, and Update, run once per frame, mixes positional sound, checks absence and
 * resignation, animates, schedules breaks through KeepTimes, walks the route and performs the
 * role's work ticks. GoToDestination turns a destination type into an ordered queue of
 * WalkingTarget waypoints; Update consumes that queue from index 0, first moving toward the head
 * waypoint, then firing its arrival effect and removing it. The role helpers
 * (GetManagerAndCoachWork, GetITTechWork, GetHandymanWork, GetJanitorWork) put a job into
 * Work_WorkingTarget, reserve it on the shared object, then call GoToDestination. All shared state
 * lives in the global Game1.MyCallcenter lists, indexed by WorkerIndex, BuildingIndex and the
 * target vector, and every mood change with a thought goes through SetMood.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;

namespace Smooth_Operators
{
    /// <summary>
    /// Almost everything is a public field because other Worker instances and the building,
    /// elevator and tube objects read and write it directly, for example a manager setting
    /// IsBeingManaged on its target or an agent setting L2_Working on a second-line worker through
    /// Game1.MyCallcenter.MyWorkers.
    /// </summary>
    public class Worker
    {
        //Stats
        public int Lifetime;
        /// <summary>
        /// Game day from which the worker can fall sick; Update only applies it while the worker is
        /// Working and Mood is below 0.75, then rerolls it to between Day+10 and Day+100.
        /// </summary>
        public int Day_Sick;
        /// <summary>
        /// Game day on which the next vacation request is queued; each request pushes it forward by
        /// a Next(20, 60) roll, so a request fires once per crossing rather than every frame.
        /// </summary>
        public int Day_RequestVacation;
        /// <summary>
        /// While above zero, Update sends a Working worker home and KeepTimes does not call them in
        /// for their shift; the same applies to the sick counter below.
        /// </summary>
        public int Day_Absence_Vacation_Duration;
        public int Day_Absence_Sick_Duration;

        //Ints and flags
        public bool L2_Working = false;
        /// <summary>
        /// Extra seconds added to the gap before the next agent work tick; rebuilt from zero on
        /// every tick from building wear, mood and a missing second line.
        /// </summary>
        public int Efficiency_Drag_Seconds = 0;
        /// <summary>
        /// When set, each salary payment also removes a twentieth of the absolute cash balance and
        /// posts an HR message.
        /// </summary>
        public bool Thief = false;
        /// <summary>
        /// Index into two different tables: Generals.SickReasons when the worker falls sick,
        /// Generals.QuittingReasons when they quit (QuitPermanent rerolls it before the resignation
        /// note reads it).
        /// </summary>
        public int QuitReason = 0;
        /// <summary>
        /// World position. Y decides the floor through Floor(); the walking code moves X (and Y for
        /// doors and blocks) by WalkingVelocity times Game_Speed per Update.
        /// </summary>
        public Vector2 Position;
        public string Vadgorjag;
        /// <summary>
        /// Draw opacity: faded out inside lunch, recreation and sanitary blocks, faded back in once
        /// the worker is in the building again, and tied to the distance from PosX_Home while
        /// outside.
        /// </summary>
        public float Alpha;
        /// <summary>
        /// Set when the worker reaches home; the first arrival at the workstation afterwards runs
        /// the one-off building-condition mood checks and clears it.
        /// </summary>
        public bool FirstToWork;
        public int HairIndex;
        public Color HairColor;
        public Generals.WorkerType WorkerType;
        public Generals.Upgrades WorkerUpgrade;
        /// <summary>
        /// Drives almost every branch of Update; while WalkingTargets holds anything, Update forces
        /// it to GoingSomewhere each frame.
        /// </summary>
        public Generals.WorkerStates WorkerState;
        /// <summary>
        /// Once Fired or Quitted is set and the worker has reached Sleeping, Update returns
        /// immediately and the worker stops acting.
        /// </summary>
        public bool Fired;
        public bool Quitted;
        /// <summary>
        /// 40 by 70 hit box, re-anchored to Position at the end of every Update.
        /// </summary>
        public Rectangle CollRect;
        public float WalkingVelocity;
        public string Name;
        public int WorkstationIndex;
        public int BuildingIndex;
        /// <summary>
        /// Index of this worker in Game1.MyCallcenter.MyWorkers; it is the id stored in elevator
        /// orders, cart passenger lists, flow-tube and teleport passenger lists, vacation requests,
        /// absences and HandyMan_AssignedID.
        /// </summary>
        public int WorkerIndex;
        /// <summary>
        /// Extra pay over Salary_Base, added by Salary_Total; SetMood also scales every mood change
        /// by Salary_Additional / Salary_Base.
        /// </summary>
        public int Salary_Additional;
        /// <summary>
        /// Read only by Salary_GetChange, which reports Salary_Total plus this pending change.
        /// </summary>
        public int Salary_Change;
        public int Schedule_Change;
        /// <summary>
        /// True from boarding a cart until the ordered cart stands Waiting at the end floor; while
        /// true the walker is not snapped to the floor line.
        /// </summary>
        public bool IsInElevator;
        /// <summary>
        /// Capped at 1 by SetMood but not floored; a value below 0 makes a Working worker resign on
        /// the next Update.
        /// </summary>
        public float Mood = 1.0f;
        /// <summary>
        /// Collects Game_Speed-scaled frame time while Lunching and is compared in total seconds
        /// with Duration_Lunch.
        /// </summary>
        public System.TimeSpan Timer_LunchTimer;
        /// <summary>
        /// Only its TimeOfDay is used: KeepTimes sends the worker to lunch once after this time and
        /// before the shift ends.
        /// </summary>
        public System.DateTime Time_LunchTime;
        public int Duration_Lunch;
        /// <summary>
        /// A toilet break is due when Game_Time passes this timestamp plus
        /// Time_Toilet_Duration_Until_Next_Visit; both are reset together when it fires.
        /// </summary>
        public System.DateTime Timer_Toilet_Timestamp;
        public System.TimeSpan Time_Toilet_Duration_Until_Next_Visit;
        /// <summary>
        /// Compared with the Seconds component of Timer_ToiletTimer, which collects scaled frame
        /// time while in the Sanitary state.
        /// </summary>
        public int Duration_Toilet;
        public System.TimeSpan Timer_ToiletTimer;
        /// <summary>
        /// A recreation break is due when Game_Time passes this timestamp plus the interval below;
        /// the four-argument TimeSpan used for the interval is days, hours, minutes, seconds.
        /// </summary>
        public System.DateTime Timer_Recreation_Timestamp;
        public System.TimeSpan Time_Recreation_Duration_Until_Next_Visit;
        /// <summary>
        /// Compared in total seconds with the scaled Timer_RecreationTimer while in the Recreation
        /// state.
        /// </summary>
        public int Duration_Recreation;
        public System.TimeSpan Timer_RecreationTimer;
        /// <summary>
        /// Game minutes a Work_Working job lasts before completion; Update subtracts 5 per upgrade
        /// value.
        /// </summary>
        public int Duration_Work_Working_Minutes;
        public System.DateTime Timer_Work_Worktimer;
        /// <summary>
        /// Start of the current Work_Working job; moving it back in time ends a manager's or
        /// coach's job on the next check.
        /// </summary>
        public System.DateTime Timer_Work_LastWork_TimeStamp;
        /// <summary>
        /// Game time at which the role's next work tick fires; each tick sets the following one
        /// from Calls_Minutes_Apart, upgrade and drag.
        /// </summary>
        public System.DateTime Time_NextWorkItem;
        /// <summary>
        /// Scaled time spent standing at the cart stop; each time it passes 12 plus the upgrade
        /// value in seconds it costs mood and restarts.
        /// </summary>
        public System.TimeSpan Timer_Elevator_Waiting;
        /// <summary>
        /// Sprite frame index; its range depends on state and role, see the animation section of
        /// Update.
        /// </summary>
        public int AnimationFrame;
        /// <summary>
        /// 0 while X increased this frame, 1 while it decreased; unchanged when standing still.
        /// </summary>
        public int Animation_Walking_Direction;
        public System.DateTime Animation_LastChange_Stamp;
        /// <summary>
        /// True when the worker has a route but did not move this frame (outside door steps); it
        /// freezes the walking frame at 0.
        /// </summary>
        public bool IsNotMoving;
        /// <summary>
        /// Horizontal offset of the elevator waiting spot, negative when the elevator lies to the
        /// right of where the worker comes from, positive otherwise.
        /// </summary>
        public int X_PlacementOffset;
        /// <summary>
        /// Camera-relative offsets normalised to -1..1, recomputed each Update to derive Sound_Pan
        /// and Sound_Volume.
        /// </summary>
        private float x_from_center;
        private float y_from_center;
        /// <summary>
        /// One cooldown shared by the manager, coach, sweeping, kick and hammering sounds; it grows
        /// by unscaled frame time and is zeroed whenever one plays.
        /// </summary>
        public System.TimeSpan LastPlayedSound_ManagerCoach = System.TimeSpan.Zero;
        /// <summary>
        /// Base game minutes between work ticks; Fix sets role values (8 call, 14 telemarketing, 10
        /// backoffice, 45 second line), other roles keep 10.
        /// </summary>
        public int Calls_Minutes_Apart=10;
        /// <summary>
        /// The value 1 means no home has been chosen yet; the first GoToDestination call picks a
        /// home X left or right of the nearest reception.
        /// </summary>
        public int PosX_Home = 1;
        public float Sound_Pan;
        public float Sound_Volume;
        /// <summary>
        /// Any value above zero keeps the worker away: Update sends a Working worker home and
        /// KeepTimes does not call them in.
        /// </summary>
        public int VacationDays;
        /// <summary>
        /// Raised each time a Work_Working animation cycle wraps back to frame 0.
        /// </summary>
        private bool ShouldSound;
        /// <summary>
        /// Only TimeOfDay is compared; the date part is the dummy day 1/1/0001, and Time_EndsWork
        /// may roll onto the next dummy day for night shifts.
        /// </summary>
        public System.DateTime Time_StartWork;
        public System.DateTime Time_EndsWork;
        public Generals.WorkerEmotions ShowEmotion;
        /// <summary>
        /// Restarted by SetMood; Update clears the emotion after 3 scaled seconds, or 8 for
        /// PissedOff.
        /// </summary>
        public System.TimeSpan Timer_Emotion;
        /// <summary>
        /// Route queue: GoToDestination appends waypoints, Update handles and removes them from
        /// index 0. Many arrival handlers read WalkingTargets[1], relying on the order in which
        /// GoToDestination added them.
        /// </summary>
        public List<WalkingTarget> WalkingTargets;
        /// <summary>
        /// Candidate workers for a manager or coach; refilled only when empty and drained by one
        /// random pick per GetManagerAndCoachWork call.
        /// </summary>
        public List<int> Worker_Target_List = new List<int>(50);
        /// <summary>
        /// Current job, (-1, -1) when none. Its meaning depends on role: (building, workstation)
        /// for janitor and IT, (building, random Y offset) for the handyman, (worker index, 0) for
        /// manager and coach.
        /// </summary>
        public Vector2 Work_WorkingTarget;
        /// <summary>
        /// Index of the lunch, recreation or sanitary building the worker entered, set on arrival
        /// there and reset to -1 when the ExitBlock step opens its door; break ends decrement that
        /// building's Custs through it.
        /// </summary>
        public int IsInBuildingIndex;
        /// <summary>
        /// False after the ExitBuilding step, true after EnterBuilding; GoToDestination uses it to
        /// decide whether reception and door waypoints are needed.
        /// </summary>
        public bool IsInBuilding;
        /// <summary>
        /// True between the EnterBlock and ExitBlock steps of a break building; GoToDestination
        /// then starts the route with an ExitBlock step.
        /// </summary>
        public bool IsInSpecialBlock;
        /// <summary>
        /// Set by the manager or coach that reaches this worker; cleared when their job ends, when
        /// they leave for lunch or the toilet, or when they quit. A flagged worker is skipped as a
        /// new target.
        /// </summary>
        public bool IsBeingManaged;
        public bool IsBeingCoached;
        /// <summary>
        /// Worker index this manager or coach visited last, excluded from the next candidate scan;
        /// -1 for none.
        /// </summary>
        public int LastBeingManagedOrCoached;
        /// <summary>
        /// Index of the visiting manager or coach; GetPaid multiplies pay by that worker's upgrade
        /// value plus 2 while IsBeingManaged is set.
        /// </summary>
        public int BeingManagedOrCoachedBy_Index;
        /// <summary>
        /// Limits lunch to once per shift; cleared when the shift ends and the worker is sent home.
        /// </summary>
        public bool HasTakenLunch;
        /// <summary>
        /// Update charges the salary on a Working frame while this is false and sets it true at the
        /// same time, so the charge happens once until something clears it.
        /// </summary>
        public bool HasBeenPaid;
        public int Stats_EarningsToday;
        public long Stats_EarningsLifetime;
        public int Stats_EmployedForDays;
        /// <summary>
        /// Sum of salaries, transport fares, stolen cash and telemarketing costs; GetRevenue
        /// subtracts it, truncated, from lifetime earnings.
        /// </summary>
        public float Stats_CostLifetime;
        public int Stats_WorkedOn_Today;
        public int Stats_WorkedOn_Lifetime;
        /// <summary>
        /// Newest-first list of thoughts; SetMood inserts at index 0 and trims it to 14 entries.
        /// </summary>
        public List<Thought> ThoughtList;

        /// <summary>
        /// Sets only the inside flag and a provisional recreation interval; Fix must run before
        /// Update because ThoughtList and WalkingTargets are first created there.
        /// </summary>
        public Worker()
        {
            IsInBuilding = true;
            Time_Recreation_Duration_Until_Next_Visit = new System.TimeSpan(Generals.rnd.Next(3, 8), Generals.rnd.Next(0, 24), Generals.rnd.Next(0, 59), 0);
        }

        /// <summary>
        /// Initialises a new worker. WorkerIndex is taken as MyWorkers.Count - 1, so the worker
        /// must already be appended to MyWorkers when this runs, and the current Game_Time and Day
        /// seed all the timers.
        /// </summary>
        public void Fix(Generals.WorkerType wt, Vector2 Pos, int BuildingIndx, int WorkstationIndx, int tmp_Hair)
        {
            // A roll of 16 or more gives a short tenure of 50 to 100 days from today, anything
            // lower a tenure of 60 to 600 days; Update checks Lifetime against the current day in
            // its leaving test.
            if (Generals.rnd.Next(0, 19) >= 16)
            {
                Lifetime = (Generals.rnd.Next(Game1.MyCallcenter.Day+50, Game1.MyCallcenter.Day + 100));
            }
            else
            {
                Lifetime = (Generals.rnd.Next(Game1.MyCallcenter.Day+60, Game1.MyCallcenter.Day + 600));
            }
            // Both dates are relative to today, so a new hire requests vacation no earlier than
            // Day+10 and can fall sick no earlier than Day+5.
            Day_RequestVacation = (Generals.rnd.Next(Game1.MyCallcenter.Day + 10, Game1.MyCallcenter.Day + 100));
            Day_Sick = (Generals.rnd.Next(Game1.MyCallcenter.Day+5, Game1.MyCallcenter.Day + 50));
            AnimationFrame = Generals.rnd.Next(0, 5);
            // The first work tick comes five game minutes after hiring.
            Time_NextWorkItem = Game1.MyCallcenter.Game_Time.AddMinutes(5);
            AnimationFrame = 0;
            ThoughtList = new List<Thought>(20);
            HairIndex = tmp_Hair;
            HairColor = Color.White;
            Time_Recreation_Duration_Until_Next_Visit = new System.TimeSpan(Generals.rnd.Next(3, 8), Generals.rnd.Next(0, 23), Generals.rnd.Next(0, 59), 0);
            Alpha = 1;
            // Names come from Assets.Names_Male by an index below 100, replaced by a Names_Female
            // pick below 49 for HR and coach roles; the arrays must hold at least that many
            // entries.
            Name = Assets.Names_Male[Generals.rnd.Next(0, 100)];
            if (wt == Generals.WorkerType.OfficeStaff_HumanResources || wt== Generals.WorkerType.OperationalStaff_Coach)
                Name = Assets.Names_Female[Generals.rnd.Next(0, 49)];
            
            Timer_Elevator_Waiting = System.TimeSpan.Zero;
            Timer_Emotion = System.TimeSpan.Zero;
            // Relies on this worker being the last entry of MyWorkers; every cross-reference to
            // this worker uses the index stored here.
            WorkerIndex = Game1.MyCallcenter.MyWorkers.Count - 1;
            ShowEmotion = Generals.WorkerEmotions.None;
            HasTakenLunch = false;
            Vadgorjag = "";
            LastBeingManagedOrCoached = -1;
            BuildingIndex = BuildingIndx;
            WorkstationIndex = WorkstationIndx;
            WorkerState = Generals.WorkerStates.Working;
            Position = Pos;
            WorkerType = wt;
            WorkerUpgrade = Generals.Upgrades.Level1;
            Fired = false;
            Quitted = false;
            CollRect = new Rectangle((int)Position.X, (int)Position.Y, 40, 70);
            // Speed is 1.85 plus a random hundredths burst; a roll of 25 gives 1.85 + 0.25 = 2.10
            // pixels per Update per Game_Speed unit.
            WalkingVelocity = (1.5f) + 0.35f;
            float tmp_Speed = Generals.rnd.Next(4, 61);
            tmp_Speed /= 100f; //Speed In Bursts
            WalkingVelocity += tmp_Speed;
            WalkingTargets = new List<WalkingTarget>(15);
            /* Set up worker start and end work times */
            int hours = Generals.rnd.Next(7, 9);
            int minutes = Generals.rnd.Next(0, 60);
            if (WorkerType == Generals.WorkerType.OperationalStaff_CallCenterAgent)
            {
                hours = Generals.rnd.Next(7, 12);
                minutes = Generals.rnd.Next(0, 60);
                if (hours == 7 && minutes < 30)
                    minutes = 30;
            }
            if (WorkerType == Generals.WorkerType.OperationalStaff_BackofficeAgent)
            {
                hours = Generals.rnd.Next(7, 13);
                minutes = Generals.rnd.Next(0, 60);
                if (hours == 7 && minutes < 30)
                    minutes = 30;
            }
            if (WorkerType == Generals.WorkerType.OperationalStaff_TelemarketingAgent)
            {
                hours = Generals.rnd.Next(10, 13);
                minutes = Generals.rnd.Next(0, 60);
                if (hours == 7 && minutes < 30)
                    minutes = 30;
            }
            if (WorkerType == Generals.WorkerType.OperationalStaff_Manager || WorkerType == Generals.WorkerType.OperationalStaff_Coach)
            {
                hours = Generals.rnd.Next(9, 12);
                minutes = Generals.rnd.Next(0, 60);
                if (hours == 7 && minutes < 30)
                    minutes = 30;
            }
            if (WorkerType == Generals.WorkerType.ServiceStaff_IT)
            {
                hours = Generals.rnd.Next(8, 12);
                minutes = Generals.rnd.Next(0, 60);
                if (hours == 7 && minutes < 30)
                    minutes = 30;
            }
            // Janitors start at 21 or 22 o'clock, so their nine-hour shift ends after midnight and
            // KeepTimes handles them with a wrap-around window.
            if (WorkerType == Generals.WorkerType.ServiceStaff_Janitor)
            {
                hours = Generals.rnd.Next(21, 23);
                minutes = Generals.rnd.Next(0, 60);
                if (hours == 7 && minutes < 30)
                    minutes = 30;
            }
            //Set start and end time
            Time_StartWork = new System.DateTime(1, 1, 1, hours, minutes, 0);
            // End is start plus 9 hours on the dummy date; only TimeOfDay is compared later, so a
            // janitor starting 21:40 ends at 06:40.
            Time_EndsWork = new System.DateTime(1, 1, 1, hours, minutes, 0).AddHours(9);
            //Set Lunch Time
            hours = Generals.rnd.Next(3, 6);
            minutes = Generals.rnd.Next(0, 60);
            
            Time_LunchTime = Time_StartWork.Add(new System.TimeSpan(hours, minutes, 0));
            Duration_Lunch = 30;
            
            
            //Bathroom Shit
            Duration_Toilet = Generals.rnd.Next(5, 11);
            Timer_Toilet_Timestamp = Game1.MyCallcenter.Game_Time;
            // The three-argument TimeSpan is hours, minutes, seconds, so the first toilet break
            // comes 5 or more hours after hiring.
            Time_Toilet_Duration_Until_Next_Visit = new System.TimeSpan(Generals.rnd.Next(5, 15), Generals.rnd.Next(0, 59), 0);
            
            //Recreation Shit
            Timer_Recreation_Timestamp=Game1.MyCallcenter.Game_Time;
            // The four-argument TimeSpan is days, hours, minutes, seconds, so the first recreation
            // break is several game days away; this overwrites the constructor's roll.
            Time_Recreation_Duration_Until_Next_Visit = new System.TimeSpan(Generals.rnd.Next(3, 6), Generals.rnd.Next(0, 24), Generals.rnd.Next(0, 59), 0);
            Duration_Recreation = 60;
            //Worktimer
            Work_WorkingTarget = new Vector2(-1, -1);
            // Job length per role in game minutes before the upgrade reduction: an IT job at
            // upgrade value 2 lasts 40 - 10 = 30 minutes.
            Duration_Work_Working_Minutes = 10;
            if (WorkerType == Generals.WorkerType.ServiceStaff_Janitor) Duration_Work_Working_Minutes = 35;
            if (WorkerType == Generals.WorkerType.ServiceStaff_IT) Duration_Work_Working_Minutes = 40;
            if (WorkerType == Generals.WorkerType.ServiceStaff_Handyman) Duration_Work_Working_Minutes = 120;
            if (WorkerType == Generals.WorkerType.OperationalStaff_Coach) Duration_Work_Working_Minutes = 30;
            if (WorkerType == Generals.WorkerType.OperationalStaff_Manager) Duration_Work_Working_Minutes = 30;
            // Tick spacing for agents and second line; other roles keep the default of 10.
            if (WorkerType == Generals.WorkerType.OperationalStaff_CallCenterAgent) Calls_Minutes_Apart = 8;
            if (WorkerType == Generals.WorkerType.OperationalStaff_TelemarketingAgent) Calls_Minutes_Apart = 14;
            if (WorkerType == Generals.WorkerType.OperationalStaff_BackofficeAgent) Calls_Minutes_Apart = 10;
            if (WorkerType == Generals.WorkerType.OperationalStaff_SecondLine) Calls_Minutes_Apart = 45;
        }

        /// <summary>
        /// Per-frame step in a fixed order: sound mixing, absence and leaving checks, animation,
        /// fading, KeepTimes, walking the route, role work, Work_Working jobs, break timers and the
        /// hit box. Walking runs before role work, so a worker who arrives at the desk this frame
        /// already performs a Working tick in the same call.
        /// </summary>
        public void Update(Microsoft.Xna.Framework.GameTime gameTime)
        {
            // Departed workers keep updating while they walk out and stop only once they are
            // asleep at home.
            if (Fired && WorkerState == Generals.WorkerStates.Sleeping) return;
            if (Quitted&& WorkerState == Generals.WorkerStates.Sleeping) return;
            // Grows by unscaled frame time, so the sound cooldowns below are real time regardless
            // of Game_Speed.
            LastPlayedSound_ManagerCoach += gameTime.ElapsedGameTime;

            // Offset from the camera centre is divided by half the view size and clamped to -1..1;
            // a worker 200 px right of centre in an 800 px wide view gets pan 200 / 400 = 0.5.
            Vector2 tmp_Center = Game1.camera.Position + new Vector2(Game1.camera.CurSize.X/2, Game1.camera.CurSize.Y/2);
            x_from_center = this.Position.X - tmp_Center.X;
            y_from_center = this.Position.Y - tmp_Center.Y;
            float len_Position = Position.Length();
            float len_center = tmp_Center.Length();
            x_from_center /= (Game1.camera.CurSize.X / 2);
            y_from_center /= (Game1.camera.CurSize.Y / 2);
                if (x_from_center < -1) x_from_center = -1;
                if (x_from_center > 1) x_from_center = 1;
                if (y_from_center < -1) y_from_center = -1;
                if (y_from_center > 1) y_from_center = 1;
            this.Sound_Pan = x_from_center;
            Vector2 tmp_SoundOffset = new Vector2(x_from_center, y_from_center);
            // Volume falls with distance from the centre: offset (0.5, 0) gives 0.5. Zoomed out
            // below 1 it is further scaled by Zoom - 0.3, so Zoom 0.3 or less mutes it, then by
            // the master volume, and the result is clamped to 0..1.
            this.Sound_Volume = 1 - tmp_SoundOffset.Length();
            if (Game1.camera.Zoom < 1) Sound_Volume*= Game1.camera.Zoom - 0.3f;
            Sound_Volume *= GameProperties.MasterVolume_Sound;
            
            if (this.Sound_Volume < 0) Sound_Volume = 0;
            if (this.Sound_Volume > 1) Sound_Volume = 1;
            //Take Vacation at this point
            if (VacationDays > 0 && WorkerState == Generals.WorkerStates.Working)
            {
                // Each absence counter sends a Working worker home; GoToDestination switches the
                // state to GoingSomewhere, so these checks fire once and not on every frame.
                GoToDestination(Generals.DestinationTypes.Home);
            }
            if (Day_Absence_Vacation_Duration > 0 && WorkerState == Generals.WorkerStates.Working)
            {
                GoToDestination(Generals.DestinationTypes.Home);
            }
            if (Day_Absence_Sick_Duration > 0 && WorkerState == Generals.WorkerStates.Working)
            {
                GoToDestination(Generals.DestinationTypes.Home);
            }
            // A worker outside the building with an empty route has reached the end of an outside
            // walk and is put to sleep, which lets KeepTimes call them in later.
            if (WorkerState == Generals.WorkerStates.GoingSomewhere && WalkingTargets.Count == 0 && !this.IsInBuilding)
            {
                WorkerState = Generals.WorkerStates.Sleeping;
            }
            //Get Fired at this point
            if (Fired && Position.X > 0 && WorkerState == Generals.WorkerStates.GoingSomewhere && WalkingTargets.Count == 0)
            {
                // A fired worker still inside with no route left gets a fresh route home.
                GoToDestination(Generals.DestinationTypes.Home);
            }
            
            //Vacation requests
            if (Day_RequestVacation <= Game1.MyCallcenter.Day && WorkerState == Generals.WorkerStates.Working)
            {
                // The next request day moves 20 to 60 days ahead before the request is queued,
                // then a request with a random reason index and a length roll is inserted at the
                // front of MyVacationRequests.
                Day_RequestVacation += Generals.rnd.Next(20, 60);
                Game1.MyCallcenter.MyVacationRequests.Insert(0, new VacationRequestItem { RequestDay = Game1.MyCallcenter.Day, RequestReason = Generals.rnd.Next(0, Generals.VacationReasons.Count()), WorkerID = this.WorkerIndex, Length = Generals.rnd.Next(2, 5) });
            }
            //Sick at this point
            if (Day_Sick <= Game1.MyCallcenter.Day && WorkerState == Generals.WorkerStates.Working && Mood < 0.75f)
            {
                // Sickness needs the day reached, the Working state and Mood under 0.75; while
                // mood stays higher, Day_Sick remains in the past and the check repeats each frame
                // until mood drops.
                Game1.MyCallcenter.MyAbsences.Insert(0, new AbcenceItem { AbsenceReason = Generals.AbsenceStates.Sick, WorkerID = this.WorkerIndex, Day = Game1.MyCallcenter.Day });
                QuitReason = Generals.rnd.Next(0, Generals.SickReasons.Count());
                Day_Absence_Sick_Duration = Generals.rnd.Next(1, 4);
                Day_Sick = Generals.rnd.Next(Game1.MyCallcenter.Day + 10, Game1.MyCallcenter.Day + 100);
                // A mood change of 0 only records the thought and emotion; SetMood skips the mood
                // update for zero.
                SetMood(0, "Not feeling so good!", Generals.WorkerEmotions.Sad);
                // The counter AntalNotifyers rises for every HR event; the popup message is only
                // posted while it is below 3.
                Game1.MyCallcenter.AntalNotifyers++;
                GameProperties.BlinkHRButton = true;
                if (Game1.MyCallcenter.AntalNotifyers < 3)
                {
                    Messages.AddMessage("HR Message", "One of your workers is sick, and has gone home.", 2, true, true, "Absence", Generals.WorkerType.OfficeStaff_HumanResources);
                }
                GoToDestination(Generals.DestinationTypes.Home);
            }



            /* Check leaving */
            if (Mood < 0 || (Lifetime <= Game1.MyCallcenter.Day && Mood < 0.5f))
            {
                // Leaving: Mood below 0, or reaching Lifetime with Mood under 0.5, makes a Working
                // worker resign. Both branches drop Mood by about 10, and QuitPermanent leaves the
                // worker GoingSomewhere, so later frames no longer pass the Working test.
                if (this.WorkerState == Generals.WorkerStates.Working)
                {
                    // On the exact Lifetime day the exit is framed as a new job; on any other
                    // qualifying day it is an angry resignation.
                    if (Lifetime != Game1.MyCallcenter.Day)
                    {
                        SetMood(-10, "Screw this... i quit!", Generals.WorkerEmotions.PissedOff);
                    }
                    else
                    {
                        SetMood(0.01f, "I got another job!", Generals.WorkerEmotions.Happy);
                        SetMood(-10, "Seeee yaaaaa!!", Generals.WorkerEmotions.None);
                    }
                    QuitPermanent(false);
                    if (Game1.MyCallcenter.AntalNotifyers < 3)
                    {
                        // Agents and second line name their building's client in the note through
                        // ClientID(); other roles get the shorter note.
                        if (this.WorkerType == Generals.WorkerType.OperationalStaff_BackofficeAgent || this.WorkerType == Generals.WorkerType.OperationalStaff_CallCenterAgent || this.WorkerType == Generals.WorkerType.OperationalStaff_TelemarketingAgent || this.WorkerType == Generals.WorkerType.OperationalStaff_SecondLine)
                        Messages.AddMessage("Resignation!", Name + ", " + Generals.WorkerTypeString[(int)this.WorkerType] + " with client " + Game1.MyCallcenter.MyClients[this.ClientID()].ClientName + " has resigned!\n\nResignation note:\n" + Generals.QuittingReasons[QuitReason] + "\nI'm moving to greener pastures!", 2, true, true, "Resignation", Generals.WorkerType.OfficeStaff_HumanResources);
                        else Messages.AddMessage("Resignation!", Name + ", " + Generals.WorkerTypeString[(int)this.WorkerType] + ", has resigned!\n\nResignation note:\n" + Generals.QuittingReasons[QuitReason] + "\nI'm moving to greener pastures!", 2, true, true, "Resignation", Generals.WorkerType.OfficeStaff_HumanResources);
                    }
                }
            }

            //Set Animation States
            if (this.WorkerState == Generals.WorkerStates.GoingSomewhere)
            {
                // Walking frames step once per 15 game seconds and cycle 0..7; a stalled walker
                // shows frame 0.
                if (Game1.MyCallcenter.Game_Time > (Animation_LastChange_Stamp.AddSeconds(15)))
                {
                    AnimationFrame++;
                    Animation_LastChange_Stamp = Game1.MyCallcenter.Game_Time;
                    if (AnimationFrame > 7) AnimationFrame = 0;

                }
                if (IsNotMoving) AnimationFrame = 0;
            }
            if (WorkerState == Generals.WorkerStates.Working)
            {
                // Seated frames step once per 15 game seconds; an agent whose client has nothing
                // offered on their channel is held on frame 5 at each step.
                if (Game1.MyCallcenter.Game_Time > (Animation_LastChange_Stamp.AddSeconds(15)))
                {
                    AnimationFrame++;
                    Animation_LastChange_Stamp = Game1.MyCallcenter.Game_Time;


                    if (WorkerType == Generals.WorkerType.OperationalStaff_CallCenterAgent)
                        if (Game1.MyCallcenter.MyClients[ClientID()].Stats[0].Offered_Inbound == 0) AnimationFrame = 5;

                    if (WorkerType == Generals.WorkerType.OperationalStaff_BackofficeAgent)
                        if (Game1.MyCallcenter.MyClients[ClientID()].Stats[0].Offered_Backoffice == 0) AnimationFrame = 5;

                    if (WorkerType == Generals.WorkerType.OperationalStaff_TelemarketingAgent)
                        if (Game1.MyCallcenter.MyClients[ClientID()].Stats[0].Offered_Outbound == 0) AnimationFrame = 5;

                    // A second-line worker busy with an L2 job loops frames 0..2 here and below;
                    // everyone else wraps at 8.
                    if ((this.WorkerType == Generals.WorkerType.OperationalStaff_SecondLine) && (L2_Working) && (AnimationFrame >= 3)) AnimationFrame = 0;
                }
                // A broken workstation (Health at or below 0) forces frame 6 every frame,
                // overriding the step above.
                if (Game1.MyCallcenter.MyBuildings[BuildingIndex].Workstations[WorkstationIndex].Health <= 0)
                {
                    AnimationFrame = 6;
                }
                if ((WorkerType == Generals.WorkerType.OperationalStaff_SecondLine) && (L2_Working))
                {
                    if (AnimationFrame == 3) AnimationFrame = 0;
                }
                else
                {
                    if (AnimationFrame >= 8) AnimationFrame = 0;//Animation Frame
                }
            } 
            // Job animation: managers, janitors and handymen loop 4 frames, others 8; managers
            // step every 25 game seconds instead of 8. ShouldSound is raised whenever the cycle
            // wraps.
            if (this.WorkerState == Generals.WorkerStates.Work_Working)
            {
                int maxAnimation = 8;

                int maxTimer = 8;
                if (WorkerType == Generals.WorkerType.OperationalStaff_Manager || WorkerType == Generals.WorkerType.ServiceStaff_Janitor) maxAnimation = 4;
                if (WorkerType == Generals.WorkerType.ServiceStaff_Handyman) maxAnimation = 4;
                if (WorkerType == Generals.WorkerType.OperationalStaff_Manager) maxTimer = 25;


                if (Game1.MyCallcenter.Game_Time > (Animation_LastChange_Stamp.AddSeconds(maxTimer)))
                {
                    AnimationFrame++;
                    Animation_LastChange_Stamp = Game1.MyCallcenter.Game_Time;
                    if (AnimationFrame >= maxAnimation)
                    {
                        this.ShouldSound = true;
                        AnimationFrame = 0;
                    }
                } 
            }

            //Set Alpha from Enter/Exit
            if (this.WorkerState == Generals.WorkerStates.Lunching || this.WorkerState == Generals.WorkerStates.Recreation || this.WorkerState == Generals.WorkerStates.Sanitary)
            {
                // Fades out by 0.016 per Game_Speed unit per frame inside a break block and fades
                // back in by 0.036 per unit once the worker is back in the building.
                if (Alpha > 0) Alpha -= 0.016f * GameProperties.Game_Speed;
            }
            else if (this.IsInBuilding && Alpha < 1)
            {
                Alpha += 0.036f * GameProperties.Game_Speed;
            }

            
            // Game_Speed is applied by adding the frame time once per speed unit; at speed 0 the
            // timer does not advance, so emotions stay visible while paused. The other scaled
            // timers use the same loop.
            for (int ii = 0; ii < GameProperties.Game_Speed; ii++)
            {
                Timer_Emotion += gameTime.ElapsedGameTime; //Keep Emotions
            }
            // Emotions expire after 3 scaled seconds, or after 8 for PissedOff.
            if ((Timer_Emotion.TotalSeconds > 3 && ShowEmotion != Generals.WorkerEmotions.PissedOff) || (Timer_Emotion.TotalSeconds > 8 && ShowEmotion == Generals.WorkerEmotions.PissedOff))
            {
                ShowEmotion = Generals.WorkerEmotions.None; //Reset emotions
            }

            // KeepTimes may start a new route and change WorkerState, so the walking step below
            // already moves along a route begun this frame.
            KeepTimes();
            
            
            
            
            /* WALK */ //Walk to destination
            if (WalkingTargets.Count > 0)
            {
                // X before moving, used at the end of the walking block to derive the direction
                // and whether the worker stalled.
                float tmp_PosX_Back = Position.X;
                // Having a route forces GoingSomewhere on every frame, overriding any state set
                // earlier in this Update.
                WorkerState = Generals.WorkerStates.GoingSomewhere;
                // Movement phase: how the worker moves depends on the type of the head waypoint.
                // Arrival effects are handled in a second phase further down, once X is within 8
                // px of the waypoint.
                if (this.WalkingTargets[0].TargetObject == Generals.TargetObjectType.ElevatorCart)
                {
                    for (int ii = 0; ii < GameProperties.Game_Speed; ii++)
                    {
                        Timer_Elevator_Waiting += gameTime.ElapsedGameTime;
                    }

                    // More than 12 plus the upgrade value in seconds at the cart stop costs 0.05
                    // mood and restarts the wait; at upgrade value 2 the limit is 14 seconds.
                    if (Timer_Elevator_Waiting.TotalSeconds > 12 + (int)WorkerUpgrade)
                    {
                        this.SetMood(-0.05f, "Damn slow elevator!!", Generals.WorkerEmotions.Angry);
                        Timer_Elevator_Waiting = System.TimeSpan.Zero;
                    }

                    // Boarding needs the ordered cart to be on this worker's floor and in Waiting
                    // state, plus room in its PassengerList or this worker owning the cart's first
                    // transport order.
                    if (Game1.MyCallcenter.MyElevators[WalkingTargets[0].ElevatorOrder.ElevatorIndex].CartList[WalkingTargets[0].ElevatorOrder.ElevatorCartIndex].Floor == this.Floor() && Game1.MyCallcenter.MyElevators[WalkingTargets[0].ElevatorOrder.ElevatorIndex].CartList[WalkingTargets[0].ElevatorOrder.ElevatorCartIndex].ElevatorState == Generals.ElevatorStates.Waiting)
                    {
                        if (IsInElevator == false)
                        {
                            //Check Hvis dette er vores tur OG at der er plads i ElevatorCart
                            if (Game1.MyCallcenter.MyElevators[WalkingTargets[0].ElevatorOrder.ElevatorIndex].CartList[WalkingTargets[0].ElevatorOrder.ElevatorCartIndex].PassengerList.Count < Game1.MyCallcenter.MyElevators[WalkingTargets[0].ElevatorOrder.ElevatorIndex].CartList[WalkingTargets[0].ElevatorOrder.ElevatorCartIndex].MaxPassengers
                                || Game1.MyCallcenter.MyElevators[WalkingTargets[0].ElevatorOrder.ElevatorIndex].CartList[WalkingTargets[0].ElevatorOrder.ElevatorCartIndex].TransportOrders[0].WorkerIndex == this.WorkerIndex)
                            {
                                //Er det VORES RETNING
                                Generals.ElevatorOrder tmp_CurrentOrder = Game1.MyCallcenter.MyElevators[WalkingTargets[0].ElevatorOrder.ElevatorIndex].CartList[WalkingTargets[0].ElevatorOrder.ElevatorCartIndex].TransportOrders[0];
                                // The cart's direction is read from its first order's EndFloor
                                // relative to this floor, and the worker boards only if their own
                                // EndFloor lies the same way. On floor 3 with the first order to
                                // floor 5, an order to floor 4 boards, one to floor 1 keeps
                                // waiting.
                                bool tmp_SameDirection = false;
                                if (tmp_CurrentOrder.EndFloor > this.Floor())
                                {
                                    //Vi vil OP -> Er den op
                                    if (WalkingTargets[0].ElevatorOrder.EndFloor > this.Floor())
                                    {
                                        tmp_SameDirection = true;
                                    }
                                }
                                else
                                {
                                    //Vi VIl NED -> Er den NED
                                    if (WalkingTargets[0].ElevatorOrder.EndFloor < this.Floor())
                                    {
                                        tmp_SameDirection = true;
                                    }
                                }
                                if (tmp_SameDirection == true)
                                {
                                    Game1.MyCallcenter.MyElevators[WalkingTargets[0].ElevatorOrder.ElevatorIndex].CartList[WalkingTargets[0].ElevatorOrder.ElevatorCartIndex].StopTimer = System.TimeSpan.Zero;
                                    if (IsInElevator == false)
                                    {
                                        Timer_Elevator_Waiting = System.TimeSpan.Zero;
                                        // The outer IsInElevator test makes this add the worker
                                        // index to the cart's PassengerList and the elevator's
                                        // TotalPassengers once per ride.
                                        Game1.MyCallcenter.MyElevators[WalkingTargets[0].ElevatorOrder.ElevatorIndex].CartList[WalkingTargets[0].ElevatorOrder.ElevatorCartIndex].PassengerList.Add(WorkerIndex);
                                        Game1.MyCallcenter.MyElevators[WalkingTargets[0].ElevatorOrder.ElevatorIndex].TotalPassengers++;

                                    }
                                    IsInElevator = true;
                                }
                            }
                        }
                        // Only a boarded worker walks toward the random spot inside the cart; the
                        // ElevatorCart waypoint is removed in the arrival phase when within 8 px.
                        if (IsInElevator == true)
                        {
                            if (this.Position.X > WalkingTargets[0].Position.X)
                            {
                                Position.X -= WalkingVelocity * GameProperties.Game_Speed;
                            }
                            else
                            {
                                Position.X += WalkingVelocity *GameProperties.Game_Speed;
                            }
                        }
                    }

                }
                else if (this.WalkingTargets[0].TargetObject == Generals.TargetObjectType.FlowTube)
                {
                    // Walks toward the tube entrance; the fare and queueing happen in the arrival
                    // phase.
                    if (this.Position.X > WalkingTargets[0].Position.X)
                    {
                        Position.X -= WalkingVelocity * GameProperties.Game_Speed;
                    }
                    else
                    {
                        Position.X += WalkingVelocity * GameProperties.Game_Speed;
                    }
                }
                else if (this.WalkingTargets[0].TargetObject == Generals.TargetObjectType.Elevator)
                {
                    // Steps toward the waiting spot and snaps onto it when within one step, so the
                    // 8 px arrival test below is met once the spot is reached.
                    if (this.Position.X > WalkingTargets[0].Position.X)
                    {
                        Position.X -= WalkingVelocity * GameProperties.Game_Speed;
                    }
                    else if (Position.X < WalkingTargets[0].Position.X)
                    {
                        Position.X += WalkingVelocity * GameProperties.Game_Speed;
                    }
                    if (Position.X <= WalkingTargets[0].Position.X + WalkingVelocity*GameProperties.Game_Speed && Position.X >= WalkingTargets[0].Position.X - WalkingVelocity * GameProperties.Game_Speed)
                    {
                        Position.X = WalkingTargets[0].Position.X;
                    }

                }
                else if (this.WalkingTargets[0].TargetObject == Generals.TargetObjectType.Floor)
                {
                    //Ligegyldigt om man er i den eller ikke
                    if (WalkingTargets[0].ElevatorOrder.EndFloor > 0 || WalkingTargets[0].ElevatorOrder.EndFloor == -1)
                    {
                        if (this.Floor() == WalkingTargets[0].ElevatorOrder.EndFloor && Game1.MyCallcenter.MyElevators[WalkingTargets[0].ElevatorOrder.ElevatorIndex].CartList[WalkingTargets[0].ElevatorOrder.ElevatorCartIndex].ElevatorState == Generals.ElevatorStates.Waiting)
                        {
                            
                        }
                    }
                    //FlowTube
                    else if (WalkingTargets[0].IsFlowTube)
                    {
                        //Going Up
                        if (WalkingTargets[0].GoingUp)
                        {
                            // Position.Y is not moved here; this only detects the end of a tube
                            // ride. Going up, the ride ends once Y is at or above the target floor
                            // line + 30 (the Floor waypoint's Position.Y holds the floor number,
                            // not pixels); the worker is snapped there and leaves the tube's list.
                            if (Position.Y <= Generals.GetFloorYPosition((int)WalkingTargets[0].Position.Y) + 30)
                            {
                                Position.Y = Generals.GetFloorYPosition((int)WalkingTargets[0].Position.Y) + 30;
                                Game1.MyCallcenter.MyFlowTubes[this.WalkingTargets[0].AdditionalID].RemoveFromList(this.WorkerIndex);
                                WalkingTargets.RemoveAt(0);

                            }
                        }
                        //Going Down
                        else
                        {
                            // Going down, the ride ends once Y is at or below the target floor
                            // line + 30, with the same snap and removal.
                            if (Position.Y >= Generals.GetFloorYPosition((int)WalkingTargets[0].Position.Y) + 30)
                            {
                                Position.Y = Generals.GetFloorYPosition((int)WalkingTargets[0].Position.Y) + 30;
                                Game1.MyCallcenter.MyFlowTubes[this.WalkingTargets[0].AdditionalID].RemoveFromList(this.WorkerIndex);
                                WalkingTargets.RemoveAt(0);

                            }
                        }

                    }
                    //Teleport
                    else if (WalkingTargets[0].IsTeleport)
                    {
                        // Teleport arrival is an exact equality on Y, so it completes only when Y
                        // is set precisely to the floor line + 30.
                        if (this.Position.Y == Generals.GetFloorYPosition((int)WalkingTargets[0].Position.Y) + 30)
                        {
                            this.WalkingTargets.RemoveAt(0);
                        }
                    }
                    
                }
                else if (this.WalkingTargets[0].TargetObject == Generals.TargetObjectType.EnterBlock)
                {
                    // Walks up into a break block at half speed; IsInBuildingIndex was set when
                    // the lunch, recreation or sanitary waypoint before this one was reached, and
                    // the state changes in the arrival phase.
                    Game1.MyCallcenter.MyBuildings[IsInBuildingIndex].Door_Open = true;
                    if (Position.Y > WalkingTargets[0].Position.Y)
                    {
                        Position.Y -= (this.WalkingVelocity * 0.5f) * GameProperties.Game_Speed;
                    }

                }
                else if (this.WalkingTargets[0].TargetObject == Generals.TargetObjectType.ExitBlock)
                {
                    // Opens the door of the break building once and resets IsInBuildingIndex to
                    // -1, then walks down at half speed.
                    if (IsInBuildingIndex > -1)
                    {
                        Game1.MyCallcenter.MyBuildings[IsInBuildingIndex].Door_Open = true;
                        IsInBuildingIndex = -1;
                    }
                    if (Position.Y < WalkingTargets[0].Position.Y)
                    {
                        Position.Y += (this.WalkingVelocity * 0.5f) * GameProperties.Game_Speed;
                    }

                }
                else if (this.WalkingTargets[0].TargetObject == Generals.TargetObjectType.ExitBuilding)
                {
                    // Leaving the building: moves down and sideways in the same frame; the arrival
                    // handler then pins X to the door until Y is reached.
                    if (Position.Y < WalkingTargets[0].Position.Y) //Move down first
                    {
                        Position.Y += WalkingVelocity * GameProperties.Game_Speed;
                    }
                    if (Position.X > WalkingTargets[0].Position.X)
                    {
                        Position.X -= WalkingVelocity * GameProperties.Game_Speed;
                    }
                    else
                    {
                        Position.X += WalkingVelocity * GameProperties.Game_Speed;
                    }

                }
                else if (this.WalkingTargets[0].TargetObject == Generals.TargetObjectType.EnterBuilding)
                {
                    // Entering the building: moves up and sideways in the same frame, mirroring
                    // the exit.
                    if (Position.Y > WalkingTargets[0].Position.Y) //Move up first
                    {
                        Position.Y -= WalkingVelocity * GameProperties.Game_Speed;
                    }
                    if (Position.X > WalkingTargets[0].Position.X)
                    {
                        Position.X -= WalkingVelocity * GameProperties.Game_Speed;
                    }
                    else
                    {
                        Position.X += WalkingVelocity * GameProperties.Game_Speed;
                    }

                }
                else
                {
                    // Every other waypoint type is a plain horizontal walk.
                    if (this.Position.X > WalkingTargets[0].Position.X)
                    {
                        Position.X -= WalkingVelocity * GameProperties.Game_Speed;
                    }
                    else
                    {
                        Position.X += WalkingVelocity * GameProperties.Game_Speed;
                    }
                }
                // Outside, Alpha follows the distance from home: 40 px from PosX_Home gives 0.4,
                // fading the walker into their home; beyond 100 px it recovers by 0.03 per frame.
                if (!this.IsInBuilding)
                {
                    float tmp_DistanceFromHome = Math.Abs(this.PosX_Home - this.Position.X);
                    if (tmp_DistanceFromHome < 100f)
                    {
                        this.Alpha = tmp_DistanceFromHome / 100f;
                    }
                    else
                    {
                        if (this.Alpha < 1.0f)
                        {
                            Alpha += 0.03f;
                        }
                    }
                }
                // Arrival phase: the head waypoint counts as reached within 8 px horizontally.
                // Several types also demand a Y condition before they are removed, and some read
                // WalkingTargets[1], relying on the order GoToDestination built.
                if (Position.X < WalkingTargets[0].Position.X + 8 && Position.X > WalkingTargets[0].Position.X - 8)
                {
                    // A handyman reaches the worn building and starts the repair job; the job
                    // timer starts now.
                    if (WalkingTargets[0].TargetObject == Generals.TargetObjectType.Building)
                    {
                        Timer_Work_LastWork_TimeStamp = Game1.MyCallcenter.Game_Time;
                        AnimationFrame = 0;
                        WorkerState = Generals.WorkerStates.Work_Working; //para 3
                        WalkingTargets.RemoveAt(0);
                    }
                    else if (WalkingTargets[0].TargetObject == Generals.TargetObjectType.Workplace) //end walking (kommet til destination
                    {
                        AnimationFrame = 0;
                        WorkerState = Generals.WorkerStates.Working;
                        // Snaps exactly onto the desk X so the desk checks in the role helpers
                        // (Position.X compared with the workstation X) see the worker as seated.
                        Position.X = Game1.MyCallcenter.MyBuildings[BuildingIndex].Workstations[WorkstationIndex].Position.X;
                        WalkingTargets.RemoveAt(0);
                        if (FirstToWork)
                        {
                            FirstToWork = false;

                            // Runs once per trip from home. Wear above 0.2, above 0.4 and at least
                            // 0.7 each cost 0.05, so a building at 0.75 costs 0.15; trash above 3
                            // costs 0.05, under 1 gives +0.025.
                            if (Game1.MyCallcenter.MyBuildings[this.BuildingIndex].Deteriorate > 0.2f)
                            {
                                SetMood(-0.05f, "I'm seeing cracks...", Generals.WorkerEmotions.Sad);
                            }
                            if (Game1.MyCallcenter.MyBuildings[this.BuildingIndex].Deteriorate > 0.4f)
                            {
                                SetMood(-0.05f, "Where's the handyman?", Generals.WorkerEmotions.Sad);
                            }

                            if (Game1.MyCallcenter.MyBuildings[this.BuildingIndex].Workstations[this.WorkstationIndex].TrashAmount > 3)
                            {
                                SetMood(-0.05f, "Sure is dirty here...", Generals.WorkerEmotions.Sad);
                            }
                            else if (Game1.MyCallcenter.MyBuildings[this.BuildingIndex].Workstations[this.WorkstationIndex].TrashAmount < 1)
                            {
                                SetMood(0.025f, "Wow, sure is clean!", Generals.WorkerEmotions.Happy);
                            }
                            if (Game1.MyCallcenter.MyBuildings[this.BuildingIndex].Deteriorate >= 0.7f)
                            {
                                SetMood(-0.05f, "This building breaks soon!", Generals.WorkerEmotions.Sad);
                            }
                            // Sitting in the wrong building type costs 0.2: operational roles
                            // belong in call centres, office roles in offices, all other roles in
                            // service buildings.
                            if (WorkerType == Generals.WorkerType.OperationalStaff_BackofficeAgent || WorkerType == Generals.WorkerType.OperationalStaff_CallCenterAgent || WorkerType == Generals.WorkerType.OperationalStaff_Coach || WorkerType == Generals.WorkerType.OperationalStaff_Manager || WorkerType == Generals.WorkerType.OperationalStaff_TelemarketingAgent || WorkerType == Generals.WorkerType.OperationalStaff_SecondLine)
                            {
                                if (Game1.MyCallcenter.MyBuildings[this.BuildingIndex].BuildingType != Generals.BuildingTypes.Callcenter)
                                {
                                    SetMood(-0.2f, "I don't belong here...", Generals.WorkerEmotions.Sad);
                                }
                            }
                            else if (WorkerType == Generals.WorkerType.OfficeStaff_AccountManager || WorkerType == Generals.WorkerType.OfficeStaff_HumanResources || WorkerType == Generals.WorkerType.OfficeStaff_ProjectManager)
                            {
                                if (Game1.MyCallcenter.MyBuildings[this.BuildingIndex].BuildingType != Generals.BuildingTypes.Office)
                                {
                                    SetMood(-0.2f, "I don't belong here...", Generals.WorkerEmotions.Sad);
                                }
                            }
                            else
                            {
                                if (Game1.MyCallcenter.MyBuildings[this.BuildingIndex].BuildingType != Generals.BuildingTypes.Service)
                                {
                                    SetMood(-0.2f, "I don't belong here...", Generals.WorkerEmotions.Sad);
                                }
                            }
                        }

                    }
                    else if (WalkingTargets[0].TargetObject == Generals.TargetObjectType.Elevator)
                    {
                        // Reaching the waiting spot places the order and stores the returned cart
                        // index, then hands the order to the ElevatorCart waypoint that
                        // GoToDestination always adds right after the Elevator one.
                        WalkingTargets[0].ElevatorOrder.ElevatorCartIndex = Game1.MyCallcenter.MyElevators[WalkingTargets[0].ElevatorOrder.ElevatorIndex].OrderElevatorAndReturnCartID(WalkingTargets[0].ElevatorOrder);

                        Position.X = WalkingTargets[0].Position.X;
                        WalkingTargets[1].ElevatorOrder = WalkingTargets[0].ElevatorOrder;
                        WalkingTargets[1].IsElevator = true;

                        WalkingTargets.RemoveAt(0);
                    }
                    else if (WalkingTargets[0].TargetObject == Generals.TargetObjectType.ElevatorCart) //end up in an elevator cart
                    {
                        // Each ride charges 0.035 to the elevator's Cost and the worker's lifetime
                        // cost, then passes the order to the Floor waypoint and marks it as an
                        // elevator leg for the riding check further down.
                        Game1.MyCallcenter.MyElevators[WalkingTargets[0].ElevatorOrder.ElevatorIndex].Cost -= 0.035f;
                        this.Stats_CostLifetime += 0.035f;

                        WalkingTargets[1].ElevatorOrder = WalkingTargets[0].ElevatorOrder;
                        WalkingTargets[1].IsElevator = true;
                        WalkingTargets.RemoveAt(0);
                    }
                    else if (WalkingTargets[0].TargetObject == Generals.TargetObjectType.FlowTube)
                    {
                        // Flow-tube fare is 0.075. The worker is queued as a down passenger when
                        // the current floor is above the target floor held in the next waypoint's
                        // Position.Y, otherwise as up.
                        Game1.MyCallcenter.MyFlowTubes[WalkingTargets[0].AdditionalID].Cost -= 0.075f;
                        this.Stats_CostLifetime += 0.075f;
                        if (this.Floor() > (int)WalkingTargets[1].Position.Y)
                        {
                            Game1.MyCallcenter.MyFlowTubes[WalkingTargets[1].AdditionalID].PassengerDown.Add(new FlowTubePassenger() { Velocity = 0, WorkerIndex = this.WorkerIndex });
                        }
                        else
                        {
                            Game1.MyCallcenter.MyFlowTubes[WalkingTargets[1].AdditionalID].PassengerUp.Add(new FlowTubePassenger() { Velocity = 0, WorkerIndex = this.WorkerIndex });
                        }
                        Game1.MyCallcenter.MyFlowTubes[WalkingTargets[1].AdditionalID].TotalPassengers++;
                        WalkingTargets.RemoveAt(0);
                    }
                    else if (WalkingTargets[0].TargetObject == Generals.TargetObjectType.Teleport)
                    {
                        // Teleport fare is 0.2. The six passenger lists are appended together,
                        // keeping them index-aligned, and only when the worker is not already
                        // listed.
                        Game1.MyCallcenter.MyTeleports[WalkingTargets[0].AdditionalID].Cost -= 0.2f;
                        this.Stats_CostLifetime += 0.2f;
                        int MyIndex = this.WorkerIndex;

                        Transport_Teleport MyTeleport = Game1.MyCallcenter.MyTeleports[WalkingTargets[0].AdditionalID];
                        bool isAlreadyInList = false;
                        for (int x = 0; x < MyTeleport.PassengerIndexList.Count; x++)
                        {
                            if (MyTeleport.PassengerIndexList[x] == MyIndex)
                            {
                                isAlreadyInList = true;
                            }
                        }
                        if (!isAlreadyInList)
                        {
                            Game1.MyCallcenter.MyTeleports[WalkingTargets[0].AdditionalID].PassengerIndexList.Add(this.WorkerIndex);
                            Game1.MyCallcenter.MyTeleports[WalkingTargets[0].AdditionalID].PassengerFXAlphaList.Add(0);
                            Game1.MyCallcenter.MyTeleports[WalkingTargets[0].AdditionalID].PassengerTargetList.Add((int)WalkingTargets[0].Position.Y);
                            Game1.MyCallcenter.MyTeleports[WalkingTargets[0].AdditionalID].PassengerTimerList.Add(System.TimeSpan.Zero);
                            Game1.MyCallcenter.MyTeleports[WalkingTargets[0].AdditionalID].PassengerSound.Add(false);
                            Game1.MyCallcenter.MyTeleports[WalkingTargets[0].AdditionalID].TotalPassengers++;
                        }
                        WalkingTargets.RemoveAt(0);
                    }
                    else if (WalkingTargets[0].TargetObject == Generals.TargetObjectType.Home)
                    {
                            // Reaching home ends the trip: Sleeping lets KeepTimes call the worker
                            // in at the next shift, and FirstToWork arms the arrival checks.
                            this.WalkingTargets.RemoveAt(0);
                            this.WorkerState = Generals.WorkerStates.Sleeping;
                            FirstToWork = true;
                            // A handyman releases any building reserved under their index by
                            // resetting HandyMan_AssignedID to 0, which
                            // GetWork_DeterioratedBuilding treats as free (it accepts 0 or less).
                            if (this.WorkerType == Generals.WorkerType.ServiceStaff_Handyman)
                            {
                                for (int i = 0; i < Game1.MyCallcenter.MyBuildings.Count; i++)
                                {
                                    if (Game1.MyCallcenter.MyBuildings[i].HandyMan_AssignedID == this.WorkerIndex)
                                    {
                                        Game1.MyCallcenter.MyBuildings[i].HandyMan_AssignedID = 0;
                                    }
                                }
                            }
                    }
                    else if (WalkingTargets[0].TargetObject == Generals.TargetObjectType.Lunchplace)
                    {
                        // An indoor cafe with room counts the worker as a customer and wears by
                        // 0.00025. Each of three accessory slots holding a value of 0 or more adds
                        // (0.1 + value) / 50 mood, so value 4 gives 4.1 / 50 = 0.082.
                        if (WalkingTargets[0].BuildingID > -1)
                        {
                            if (Game1.MyCallcenter.MyBuildings[WalkingTargets[0].BuildingID].HasRoom())
                            {

                                Game1.MyCallcenter.MyBuildings[WalkingTargets[0].BuildingID].Door_Open = true;
                                Game1.MyCallcenter.MyBuildings[WalkingTargets[0].BuildingID].Custs += 1;
                                Game1.MyCallcenter.MyBuildings[WalkingTargets[0].BuildingID].TotalCusts += 1;
                                IsInBuildingIndex = WalkingTargets[0].BuildingID;
                                Game1.MyCallcenter.MyBuildings[WalkingTargets[0].BuildingID].Deteriorate+=0.00025f;

                                for (int ii = 0; ii < 3; ii++)
                                {
                                    if (Game1.MyCallcenter.MyBuildings[WalkingTargets[0].BuildingID].Acc[ii] >= 0)
                                    {
                                        float tmp_AccessoryMood = 0.1f + Game1.MyCallcenter.MyBuildings[WalkingTargets[0].BuildingID].Acc[ii];
                                        tmp_AccessoryMood /= 50;
                                        SetMood(tmp_AccessoryMood, ShopMenu.ShopName_Items[5][Game1.MyCallcenter.MyBuildings[WalkingTargets[0].BuildingID].Acc[ii]] + "s are nice!", Generals.WorkerEmotions.None);

                                    }
                                }

                                SetMood(0.05f, "This was good food!", Generals.WorkerEmotions.Happy);
                                // Wear above 0.2 costs Deteriorate / 10 mood: at 0.5 that is 0.05,
                                // offsetting the food bonus. The EnterBlock waypoint left behind
                                // then switches the state to Lunching.
                                float Deteriorate_Mood = Game1.MyCallcenter.MyBuildings[WalkingTargets[0].BuildingID].Deteriorate / 10;
                                if (Deteriorate_Mood > 0.02f)
                                {
                                    SetMood(-Deteriorate_Mood, "Crappy building though!", Generals.WorkerEmotions.None);
                                }
                                WalkingTargets.RemoveAt(0);
                            }
                            else
                            {
                                // A full cafe drops this waypoint and the EnterBlock after it,
                                // then heads back to the desk; GoToDestination only adds waypoints
                                // when the route is empty.
                                WalkingTargets.RemoveAt(0);
                                WalkingTargets.RemoveAt(0);
                                GoToDestination(Generals.DestinationTypes.Workplace);
                                SetMood(-0.05f, "We need more food facilities!", Generals.WorkerEmotions.Angry);
                            }
                        }
                        else
                        {
                            // No cafe was chosen (BuildingID -1), so the worker has walked toward
                            // home and simply lunches where they stand.
                            this.WalkingTargets.RemoveAt(0);
                            this.WorkerState = Generals.WorkerStates.Lunching;
                        }

                    }
                    else if (WalkingTargets[0].TargetObject == Generals.TargetObjectType.RecreationPlace)
                    {
                        // Recreation has no capacity check; indoors it applies the same customer
                        // count, wear, accessory and wear-mood effects as lunch. Outdoors only the
                        // waypoint is removed.
                        if (WalkingTargets[0].BuildingID > -1) //INDENDØRS
                        {
                            Game1.MyCallcenter.MyBuildings[WalkingTargets[0].BuildingID].Door_Open = true;
                            Game1.MyCallcenter.MyBuildings[WalkingTargets[0].BuildingID].Custs += 1;
                            Game1.MyCallcenter.MyBuildings[WalkingTargets[0].BuildingID].TotalCusts += 1;
                            IsInBuildingIndex = WalkingTargets[0].BuildingID;
                            Game1.MyCallcenter.MyBuildings[WalkingTargets[0].BuildingID].Deteriorate += 0.00025f;

                            for (int ii = 0; ii < 3; ii++)
                            {
                                if (Game1.MyCallcenter.MyBuildings[WalkingTargets[0].BuildingID].Acc[ii] >= 0)
                                {
                                    float tmp_AccessoryMood = 0.1f + Game1.MyCallcenter.MyBuildings[WalkingTargets[0].BuildingID].Acc[ii];
                                    tmp_AccessoryMood /= 50;
                                    this.SetMood(tmp_AccessoryMood, "This " + ShopMenu.ShopName_Items[5][Game1.MyCallcenter.MyBuildings[WalkingTargets[0].BuildingID].Acc[ii]] + " was nice!", Generals.WorkerEmotions.Happy);

                                }
                            }
                            float Deteriorate_Mood = Game1.MyCallcenter.MyBuildings[WalkingTargets[0].BuildingID].Deteriorate / 10;
                            if (Deteriorate_Mood > 0.02f)
                            {
                                SetMood(-Deteriorate_Mood, "Crappy building though!", Generals.WorkerEmotions.None);
                            }
                        }
                        this.WalkingTargets.RemoveAt(0);
                    }
                    else if (WalkingTargets[0].TargetObject == Generals.TargetObjectType.SanitaryPlace)
                    {
                        // Sanitary mirrors lunch: with room the worker is counted and rated,
                        // without room they return to the desk angry, and outdoors they switch to
                        // Sanitary on the spot.
                        if (WalkingTargets[0].BuildingID > -1)
                        {
                            if (Game1.MyCallcenter.MyBuildings[WalkingTargets[0].BuildingID].HasRoom())
                            {
                                Game1.MyCallcenter.MyBuildings[WalkingTargets[0].BuildingID].Door_Open = true;
                                Game1.MyCallcenter.MyBuildings[WalkingTargets[0].BuildingID].Custs += 1;
                                Game1.MyCallcenter.MyBuildings[WalkingTargets[0].BuildingID].TotalCusts += 1;
                                IsInBuildingIndex = WalkingTargets[0].BuildingID;
                                Game1.MyCallcenter.MyBuildings[WalkingTargets[0].BuildingID].Deteriorate += 0.00025f;
                                for (int ii = 0; ii < 3; ii++)
                                {
                                    if (Game1.MyCallcenter.MyBuildings[WalkingTargets[0].BuildingID].Acc[ii] >= 0)
                                    {
                                        float tmp_AccessoryMood = 0.1f + Game1.MyCallcenter.MyBuildings[WalkingTargets[0].BuildingID].Acc[ii];
                                        tmp_AccessoryMood /= 50;
                                        this.SetMood(tmp_AccessoryMood, "This " + ShopMenu.ShopName_Items[5][Game1.MyCallcenter.MyBuildings[WalkingTargets[0].BuildingID].Acc[ii]] + " was nice!", Generals.WorkerEmotions.None);
                                    }
                                }
                                float Deteriorate_Mood = Game1.MyCallcenter.MyBuildings[WalkingTargets[0].BuildingID].Deteriorate / 10;
                                if (Deteriorate_Mood > 0.02f)
                                {
                                    SetMood(-Deteriorate_Mood, "Crappy building though!", Generals.WorkerEmotions.None);
                                }
                                WalkingTargets.RemoveAt(0);
                            }
                            else
                            {
                                WalkingTargets.RemoveAt(0);
                                WalkingTargets.RemoveAt(0);
                                GoToDestination(Generals.DestinationTypes.Workplace);
                                SetMood(-0.05f, "We need more santitary facilities!", Generals.WorkerEmotions.Angry);
                            }
                        }
                        else
                        {
                            this.WalkingTargets.RemoveAt(0);
                            this.WorkerState = Generals.WorkerStates.Sanitary;
                        }

                    }
                    else if (WalkingTargets[0].TargetObject == Generals.TargetObjectType.EnterBlock)
                    {
                        // Entry completes once Y is at or above the waypoint; the state is chosen
                        // from the block's building type, and IsInSpecialBlock makes the next
                        // route start with an ExitBlock step.
                        if (Position.Y <= WalkingTargets[0].Position.Y)
                        {
                            if (Game1.MyCallcenter.MyBuildings[WalkingTargets[0].BuildingID].BuildingType == Generals.BuildingTypes.Cafe)
                            {
                                WorkerState = Generals.WorkerStates.Lunching;
                            }
                            if (Game1.MyCallcenter.MyBuildings[WalkingTargets[0].BuildingID].BuildingType == Generals.BuildingTypes.Recreation)
                            {
                                WorkerState = Generals.WorkerStates.Recreation;
                            }
                            if (Game1.MyCallcenter.MyBuildings[WalkingTargets[0].BuildingID].BuildingType == Generals.BuildingTypes.Sanitary)
                            {
                                WorkerState = Generals.WorkerStates.Sanitary;
                            }
                            IsInSpecialBlock = true;
                            WalkingTargets.RemoveAt(0);
                        }
                    }
                    else if (WalkingTargets[0].TargetObject == Generals.TargetObjectType.ExitBlock)
                    {
                        // Exit completes once Y is at or below the waypoint, ending the
                        // special-block stay.
                        if (Position.Y >= WalkingTargets[0].Position.Y)
                        {
                            IsInSpecialBlock = false;
                            WalkingTargets.RemoveAt(0);
                        }
                    }
                    else if (WalkingTargets[0].TargetObject == Generals.TargetObjectType.Work_Workplace) //End walking and started working
                    {
                        // Janitor or IT has reached the workstation; the job timer starts now and
                        // completion is checked in the Work_Working block.
                        WalkingTargets.RemoveAt(0);
                        WorkerState = Generals.WorkerStates.Work_Working;
                        Timer_Work_LastWork_TimeStamp = Game1.MyCallcenter.Game_Time;
                        AnimationFrame = 0;
                    }
                    else if (WalkingTargets[0].TargetObject == Generals.TargetObjectType.Work_Worker) // We reached the Target
                    {
                        // A manager or coach reaching the target: the visit starts only if the
                        // target is still Working and not already managed or coached; otherwise
                        // this worker returns to Working with no target.
                        if (Game1.MyCallcenter.MyWorkers[(int)Work_WorkingTarget.X].WorkerState == Generals.WorkerStates.Working)
                        {
                            if (!Game1.MyCallcenter.MyWorkers[(int)Work_WorkingTarget.X].IsBeingManaged && !Game1.MyCallcenter.MyWorkers[(int)Work_WorkingTarget.X].IsBeingCoached)
                            {
                                if (WorkerType == Generals.WorkerType.OperationalStaff_Coach)
                                {
                                    Game1.MyCallcenter.MyWorkers[(int)Work_WorkingTarget.X].IsBeingCoached = true;
                                    Game1.MyCallcenter.MyWorkers[(int)Work_WorkingTarget.X].BeingManagedOrCoachedBy_Index = WorkerIndex;
                                    float tmp_BeingCoachedMood = Game1.MyCallcenter.MyWorkers[(int)Work_WorkingTarget.X].Mood;
                                    // Coaching multiplies the target's mood by 1.1 plus 0.025 per
                                    // upgrade step and adds the difference: mood 0.6 at upgrade
                                    // value 2 gives 0.6 × 1.15 - 0.6 = +0.09 before SetMood's
                                    // salary scaling.
                                    float tmp_NewMood = 1.1f;
                                    for (int i = 0; i < (int)this.WorkerUpgrade; i++)
                                    {
                                        tmp_NewMood += 0.025f;
                                    }
                                    tmp_NewMood = tmp_BeingCoachedMood * tmp_NewMood;
                                    tmp_NewMood -= tmp_BeingCoachedMood;

                                    Game1.MyCallcenter.MyWorkers[(int)Work_WorkingTarget.X].SetMood(tmp_NewMood, "Ohh, pompoms!", Generals.WorkerEmotions.Happy);
                                }
                                if (WorkerType == Generals.WorkerType.OperationalStaff_Manager)
                                {
                                    Game1.MyCallcenter.MyWorkers[(int)Work_WorkingTarget.X].IsBeingManaged = true;
                                    Game1.MyCallcenter.MyWorkers[(int)Work_WorkingTarget.X].BeingManagedOrCoachedBy_Index = WorkerIndex;
                                    float tmp_BeingManagedMood = Game1.MyCallcenter.MyWorkers[(int)Work_WorkingTarget.X].Mood;
                                    // Management is never a gain: the factor is 0.925 plus 0.025
                                    // per upgrade step and the difference is made negative. Mood
                                    // 0.8 at upgrade value 1 gives 0.8 × 0.95 - 0.8 = -0.04; at
                                    // value 3 the factor is 1.0 and the change is 0.
                                    float tmp_NewMood = 0.925f;
                                    for (int i = 0; i < (int)this.WorkerUpgrade; i++)
                                    {
                                        tmp_NewMood += 0.025f;
                                    }
                                    tmp_NewMood = tmp_BeingManagedMood * tmp_NewMood;
                                    tmp_NewMood -= tmp_BeingManagedMood;
                                    tmp_NewMood = -Math.Abs(tmp_NewMood);
                                    Game1.MyCallcenter.MyWorkers[(int)Work_WorkingTarget.X].SetMood(tmp_NewMood, "Great.. a manager...", Generals.WorkerEmotions.None);
                                }
                                this.WorkerState = Generals.WorkerStates.Work_Working;
                                AnimationFrame = 0;
                                // Stands 30 px left of the waypoint, which GoToDestination placed
                                // 50 px left of the target's desk.
                                this.Position.X = WalkingTargets[0].Position.X - 30;
                                Timer_Work_LastWork_TimeStamp = Game1.MyCallcenter.Game_Time;
                            }
                            else
                            {
                                this.WorkerState = Generals.WorkerStates.Working;
                                Work_WorkingTarget = new Vector2(-1, -1);
                            }
                        }
                        else
                        {
                            this.WorkerState = Generals.WorkerStates.Working;
                            Work_WorkingTarget = new Vector2(-1, -1);
                        }
                        WalkingTargets.RemoveAt(0);
                    }
                    else if (WalkingTargets[0].TargetObject == Generals.TargetObjectType.Reception) //Open Door
                    {
                        // Passing reception only opens its door.
                        Game1.MyCallcenter.MyBuildings[WalkingTargets[0].BuildingID].Door_Open = true;
                        WalkingTargets.RemoveAt(0);
                    }
                    else if (WalkingTargets[0].TargetObject == Generals.TargetObjectType.ExitBuilding) // come out of building
                    {
                        // X is pinned to the door while Y keeps moving down; IsInBuilding turns
                        // false once Y reaches the waypoint.
                        Position.X = WalkingTargets[0].Position.X;
                        if (Position.Y >= WalkingTargets[0].Position.Y)
                        {
                            IsInBuilding = false;
                            WalkingTargets.RemoveAt(0);
                        }

                    }
                    else if (WalkingTargets[0].TargetObject == Generals.TargetObjectType.EnterBuilding) // come inside the building
                    {
                        // X is pinned to the door while Y keeps moving up; IsInBuilding turns true
                        // once Y reaches the waypoint.
                        Position.X = WalkingTargets[0].Position.X;
                        if (Position.Y <= WalkingTargets[0].Position.Y)
                        {
                            IsInBuilding = true;
                            WalkingTargets.RemoveAt(0);
                        }
                    }
                    else if (WalkingTargets[0].TargetObject == Generals.TargetObjectType.Building)
                    {
                        WorkerState = Generals.WorkerStates.Work_Working;
                        WalkingTargets.RemoveAt(0);
                    }
                }
                if (WalkingTargets.Count > 0)
                {
                    // Riding phase for a Floor waypoint at the head. An elevator leg ends when the
                    // ordered cart stands Waiting at EndFloor: the worker leaves the passenger
                    // list and drops every order carrying their index before the waypoint is
                    // removed.
                    if (this.WalkingTargets[0].TargetObject == Generals.TargetObjectType.Floor)
                    {
                        if (WalkingTargets[0].IsElevator)
                        {
                            int tmp_ElevatorIndex = WalkingTargets[0].ElevatorOrder.ElevatorIndex;
                            int tmp_CartIndex = WalkingTargets[0].ElevatorOrder.ElevatorCartIndex;
                            if (Game1.MyCallcenter.MyElevators[tmp_ElevatorIndex].CartList[tmp_CartIndex].Floor == this.WalkingTargets[0].ElevatorOrder.EndFloor && Game1.MyCallcenter.MyElevators[tmp_ElevatorIndex].CartList[tmp_CartIndex].ElevatorState == Generals.ElevatorStates.Waiting)
                            {
                                this.IsInElevator = false;
                                this.RemoveFromPassengerList();
                                this.RemoveFromElevatorOrder();
                                this.WalkingTargets.RemoveAt(0);
                                Game1.MyCallcenter.MyElevators[tmp_ElevatorIndex].CartList[tmp_CartIndex].StopTimer = System.TimeSpan.Zero;
                            }
                        }
                        //TELEPORT WALK
                        else if (WalkingTargets[0].IsTeleport)
                        {
                            // A teleport leg registers the worker with the teleport each frame
                            // until listed, using the same index-aligned appends as the Teleport
                            // arrival.
                            int MyIndex = this.WorkerIndex;
                            Transport_Teleport MyTeleport = Game1.MyCallcenter.MyTeleports[WalkingTargets[0].AdditionalID];
                            bool isAlreadyInList = false;
                            for (int x = 0; x < MyTeleport.PassengerIndexList.Count; x++)
                            {
                                if (MyTeleport.PassengerIndexList[x] == MyIndex)
                                {
                                    isAlreadyInList = true;
                                }
                            }
                            if (!isAlreadyInList)
                            {
                                Game1.MyCallcenter.MyTeleports[WalkingTargets[0].AdditionalID].PassengerIndexList.Add(this.WorkerIndex);
                                Game1.MyCallcenter.MyTeleports[WalkingTargets[0].AdditionalID].PassengerFXAlphaList.Add(0);
                                Game1.MyCallcenter.MyTeleports[WalkingTargets[0].AdditionalID].PassengerTargetList.Add((int)WalkingTargets[0].Position.Y);
                                Game1.MyCallcenter.MyTeleports[WalkingTargets[0].AdditionalID].PassengerTimerList.Add(System.TimeSpan.Zero);
                                Game1.MyCallcenter.MyTeleports[WalkingTargets[0].AdditionalID].PassengerSound.Add(false);
                                Game1.MyCallcenter.MyTeleports[WalkingTargets[0].AdditionalID].TotalPassengers++;
                            }
                        }
                        else if (WalkingTargets[0].IsFlowTube)
                        {
                            // A flow-tube leg registers once in either direction list; a Y greater
                            // than the target floor line + 30 queues the worker as going up,
                            // otherwise down.
                            bool isAlreadyInList = false;
                            int MyIndex = this.WorkerIndex;
                            Transport_FlowTube MyFlowTube = Game1.MyCallcenter.MyFlowTubes[WalkingTargets[0].AdditionalID];
                            for (int x = 0; x < MyFlowTube.PassengerUp.Count(); x++)
                            {
                                if (MyFlowTube.PassengerUp[x].WorkerIndex == MyIndex)
                                {
                                    isAlreadyInList = true;
                                }
                            }
                            for (int x = 0; x < MyFlowTube.PassengerDown.Count; x++)
                            {
                                if (MyFlowTube.PassengerDown[x].WorkerIndex == MyIndex)
                                {
                                    isAlreadyInList = true;
                                }
                            }
                            if (!isAlreadyInList)
                            {
                                if (Position.Y > (Generals.GetFloorYPosition((int)WalkingTargets[0].Position.Y) + 30))
                                {
                                    Game1.MyCallcenter.MyFlowTubes[WalkingTargets[0].AdditionalID].PassengerUp.Add(new FlowTubePassenger() { Velocity = 0, WorkerIndex = WorkerIndex });
                                }
                                else
                                {
                                    Game1.MyCallcenter.MyFlowTubes[WalkingTargets[0].AdditionalID].PassengerDown.Add(new FlowTubePassenger() { Velocity = 0, WorkerIndex = WorkerIndex });
                                }
                                Game1.MyCallcenter.MyFlowTubes[WalkingTargets[0].AdditionalID].TotalPassengers++;
                            }
                        }
                    }
                    // Unless the next step is a door, block or Floor waypoint, a worker inside the
                    // building and not in an elevator is snapped to their current floor line + 23,
                    // keeping walkers level.
                    if (WalkingTargets.Count > 0 && WalkingTargets[0].TargetObject != Generals.TargetObjectType.EnterBuilding && WalkingTargets[0].TargetObject != Generals.TargetObjectType.ExitBuilding && WalkingTargets[0].TargetObject != Generals.TargetObjectType.EnterBlock && WalkingTargets[0].TargetObject != Generals.TargetObjectType.ExitBlock && WalkingTargets[0].TargetObject != Generals.TargetObjectType.Floor )
                    {
                        if (!IsInElevator && IsInBuilding)
                        {
                            Position.Y = Generals.GetFloorYPosition(this.Floor())+23;
                        }
                    }
                }

                // Direction comes from the X change this frame; no change while a non-door
                // waypoint remains marks the worker as stalled, which holds the walking frame at
                // 0.
                IsNotMoving = false;
                    if (Position.X > tmp_PosX_Back) //Walking Right
                        {
                            Animation_Walking_Direction = 0;
                        }
                        else if (Position.X < tmp_PosX_Back) //Walking left
                        {
                            Animation_Walking_Direction = 1;
                        }
                        else if (WalkingTargets.Count > 0 &&
                            WalkingTargets[0].TargetObject != Generals.TargetObjectType.EnterBuilding &&
                            WalkingTargets[0].TargetObject !=
                            Generals.TargetObjectType.ExitBuilding) //Not Moving but also not at destination
                        {
                            IsNotMoving = true;
                        }
            }

            /* WalkingTargets are now handled */




            /* NOW THE WORK AND SHIT IS HANDLED */
            /* NOW doing employee stuff */
            if (this.WorkerState == Generals.WorkerStates.Working) //Working
            {
                // Salary is charged on a Working frame while HasBeenPaid is false. With too little
                // cash the worker loses a quarter of their mood and no money is taken, yet the
                // expense statistics and money effect below are still recorded.
                if (!this.HasBeenPaid)
                {
                    this.HasBeenPaid = true;
                    if (Game1.MyCallcenter.Game_Cash < Salary_Total())
                    {
                        SetMood(-(Mood * 0.25f), "No pay today, this sucks!", Generals.WorkerEmotions.Sad);
                    }
                    else
                    {
                        if (this.Thief)
                        {
                            // A thief takes |cash| / 20 first; with 5,000 in cash that is 250, and
                            // the full salary is then deducted from what is left.
                            long tmp_Stolen = (Math.Abs(Game1.MyCallcenter.Game_Cash) / 20);
                            Stats_CostLifetime += tmp_Stolen;
                            Game1.MyCallcenter.Game_Cash -= tmp_Stolen;
                            SetMood(1.0f, "They wont notice it missing!", Generals.WorkerEmotions.Happy);
                            Messages.AddMessage("Message from Human Resources", "The accountants are saying there is $" + tmp_Stolen + " missing.\nYou have a thief amongst your employees.\n\nYou have to find him/her.", 2, false, true, "Thief", Generals.WorkerType.OfficeStaff_HumanResources);
                        }
                        
                        Game1.MyCallcenter.Game_Cash -= Salary_Total();
                        Stats_CostLifetime += Salary_Total();
                    }
                    // GetCategoryAndItem().X is the shop category: 2 books the salary to the
                    // client's operational expenses, 3 to the company's office salaries and 4 to
                    // service salaries.
                    if (GetCategoryAndItem().X == 2)
                    {
                        Game1.MyCallcenter.MyClients[this.ClientID()].Stats[0].Expenses_Salary_Operational -= Salary_Total();
                    }
                    if (GetCategoryAndItem().X == 3)
                    {
                        Game1.MyCallcenter.CompanyStats[0].Expenses_Salary_Office -= Salary_Total();
                    }
                    if (GetCategoryAndItem().X == 4)
                    {
                        Game1.MyCallcenter.CompanyStats[0].Expenses_Salary_Service -= Salary_Total();
                    }
                    MoneyEffect.MoneyItemList.Add(new MoneyItem(-Salary_Total(), this.Position));
                    // The first work tick after payment comes 4 game minutes later.
                    this.Time_NextWorkItem = Game1.MyCallcenter.Game_Time.AddMinutes(4); //Add Time
                }

                if (WorkerType == Generals.WorkerType.OperationalStaff_BackofficeAgent || WorkerType == Generals.WorkerType.OperationalStaff_CallCenterAgent || WorkerType == Generals.WorkerType.OperationalStaff_TelemarketingAgent)
                {
                    // One tick per Time_NextWorkItem. tmp_MoodStep is (4 - 0.75 × upgrade value) /
                    // 120: value 2 gives 2.5 / 120 ≈ 0.021. Rolls of 17 or more give a good
                    // thought, rolls under 3 (5 or under for backoffice) a bad one.
                    if (Game1.MyCallcenter.Game_Time > this.Time_NextWorkItem)
                    {
                        float tmp_MoodStep = 4 - (int)WorkerUpgrade*0.75f;
                        tmp_MoodStep /= 120;

                        int tmp_RndMood = Generals.rnd.Next(0, 21);
                        int tmp_ThoughtIndex = Generals.rnd.Next(0, 5);
                        Game1.MyCallcenter.MyBuildings[BuildingIndex].Deteriorate+=0.00025f;
                        if (Game1.MyCallcenter.MyBuildings[BuildingIndex].Workstations[WorkstationIndex].Health > 0)
                        {
                            if (WorkerType == Generals.WorkerType.OperationalStaff_CallCenterAgent)
                            {
                                if (Game1.MyCallcenter.MyClients[ClientID()].Stats[0].Offered_Inbound > 0)
                                {
                                    if (tmp_RndMood >= 17)
                                        SetMood(tmp_MoodStep, Generals.Thoughts_Inbound_Good[tmp_ThoughtIndex], Generals.WorkerEmotions.Happy);
                                    else if (tmp_RndMood < 3) SetMood(-tmp_MoodStep, Generals.Thoughts_Inbound_Bad[tmp_ThoughtIndex], Generals.WorkerEmotions.Sad);
                                    // Payment and the offered/done counters are handled by
                                    // GetPaid; it runs only while the client has work offered on
                                    // this channel.
                                    GetPaid();   
                                }
                                else
                                {
                                    // With nothing offered, a roll above 5 costs 2% of the current
                                    // mood.
                                    if (Generals.rnd.Next(0, 10) > 5)
                                        SetMood(-(Mood * 0.02f), "The phone aint ringing?", Generals.WorkerEmotions.Sad);
                                }

                            }
                            if (WorkerType == Generals.WorkerType.OperationalStaff_TelemarketingAgent)
                            {
                                if (Game1.MyCallcenter.MyClients[ClientID()].Stats[0].Offered_Outbound > 0)
                                {
                                    if (tmp_RndMood >= 17)
                                        SetMood(tmp_MoodStep, Generals.Thoughts_Outbound_Good[tmp_ThoughtIndex], Generals.WorkerEmotions.Happy);
                                    else if (tmp_RndMood < 3)
                                        SetMood(-tmp_MoodStep, Generals.Thoughts_Outbound_Bad[tmp_ThoughtIndex], Generals.WorkerEmotions.Sad);
                                    GetPaid();   
                                }
                                else
                                {
                                    if (Generals.rnd.Next(0, 10) > 5)
                                        SetMood(-(Mood * 0.02f), "There's nobody to call!", Generals.WorkerEmotions.Sad);
                                }
                            }
                            if (WorkerType == Generals.WorkerType.OperationalStaff_BackofficeAgent)
                            {

                                if (Game1.MyCallcenter.MyClients[ClientID()].Stats[0].Offered_Backoffice > 0)
                                {
                                    if (tmp_RndMood >= 17)
                                        SetMood(tmp_MoodStep, Generals.Thoughts_Backoffice_Good[tmp_ThoughtIndex], Generals.WorkerEmotions.Happy);
                                    else if (tmp_RndMood <= 4)
                                        SetMood(-tmp_MoodStep, Generals.Thoughts_Backoffice_Bad[tmp_ThoughtIndex], Generals.WorkerEmotions.Sad);
                                    GetPaid();
                                }
                                else
                                {
                                    if (Generals.rnd.Next(0, 10) > 5)
                                        SetMood(-(Mood * 0.02f), "There's no more e-mails!", Generals.WorkerEmotions.Sad);
                                }

                            }
                            // Each wear threshold passed (0.2, 0.4, 0.6, 0.8) adds 45 s and drains
                            // drag / 10000 mood directly, bypassing SetMood; mood under 0.8 and
                            // under 0.5 each add 45 s more. Wear 0.5 with mood 0.7 gives 90 s
                            // (-0.009 mood) plus 45 s = 135 s.
                            Efficiency_Drag_Seconds = 0;
                            if (Game1.MyCallcenter.MyBuildings[BuildingIndex].Deteriorate > 0.2) Efficiency_Drag_Seconds += 45;
                            if (Game1.MyCallcenter.MyBuildings[BuildingIndex].Deteriorate > 0.4) Efficiency_Drag_Seconds += 45;
                            if (Game1.MyCallcenter.MyBuildings[BuildingIndex].Deteriorate > 0.6) Efficiency_Drag_Seconds += 45;
                            if (Game1.MyCallcenter.MyBuildings[BuildingIndex].Deteriorate > 0.8) Efficiency_Drag_Seconds += 45;
                            Mood -= (Efficiency_Drag_Seconds / 10000f);
                            if (this.Mood < 0.8f) Efficiency_Drag_Seconds += 45;
                            if (this.Mood < 0.5) Efficiency_Drag_Seconds += 45;

                            //Vi skal hente den næste person...
                            if (WorkerType == Generals.WorkerType.OperationalStaff_CallCenterAgent || WorkerType == Generals.WorkerType.OperationalStaff_BackofficeAgent)
                            {
                                // From day 16 on, a call or backoffice agent needs second line
                                // when Next(0, 10 + 2 × upgrade value) returns 0, so higher
                                // upgrades escalate less often.
                                if (Game1.MyCallcenter.Day > 15) // Now we need a 2.ord
                                {
                                    if (Generals.rnd.Next(0, 10 + ((int)WorkerUpgrade * 2)) == 0)
                                    {
                                        // Eligible second-line workers serve the same client, sit
                                        // at a working computer, are Working and not already busy
                                        // with L2.
                                        List<int> L2List = new List<int>();
                                        for (int i = 0; i < Game1.MyCallcenter.MyWorkers.Count; i++)
                                        {
                                            if (Game1.MyCallcenter.MyWorkers[i].WorkerType ==
                                                Generals.WorkerType.OperationalStaff_SecondLine &&
                                                Game1.MyCallcenter.MyWorkers[i].ClientID() == ClientID() &&
                                                Game1.MyCallcenter.MyBuildings[Game1.MyCallcenter.MyWorkers[i].BuildingIndex]
                                                    .Workstations[Game1.MyCallcenter.MyWorkers[i].WorkstationIndex]
                                                    .Health > 0 &&
                                                Game1.MyCallcenter.MyWorkers[i].WorkerState ==
                                                Generals.WorkerStates.Working && !Game1.MyCallcenter.MyWorkers[i].L2_Working)
                                            {
                                                L2List.Add(i);

                                            }
                                        }

                                        if (L2List.Count > 0)
                                        {
                                            // One is picked at random and marked busy; its next
                                            // tick, which ends the L2 job, comes
                                            // Calls_Minutes_Apart - 7 × upgrade value minutes
                                            // later: 45 - 7 = 38 minutes at value 1.
                                            int TargetWorker = L2List[Generals.rnd.Next(0, L2List.Count)];
                                            Game1.MyCallcenter.MyWorkers[TargetWorker].L2_Working = true;
                                            Game1.MyCallcenter.MyWorkers[TargetWorker].Time_NextWorkItem =
                                                Game1.MyCallcenter.Game_Time.AddMinutes(
                                                    Game1.MyCallcenter.MyWorkers[TargetWorker].Calls_Minutes_Apart -
                                                    ((int)
                                                        Game1.MyCallcenter.MyWorkers[TargetWorker]
                                                            .WorkerUpgrade
                                                        * 7));

                                            this.SetMood(0, "Transfer to L2!",
                                                Generals.WorkerEmotions.L2_Neutral);
                                            Game1.MyCallcenter.MyWorkers[TargetWorker].Stats_WorkedOn_Lifetime += 1;
                                            Game1.MyCallcenter.MyWorkers[TargetWorker].Stats_WorkedOn_Today += 1;
                                        }
                                        else
                                        {
                                            SetMood(-0.01f, "I need a Second Line!",
                                                Generals.WorkerEmotions.L2_Angry);
                                            // No free second line adds (45 - Calls_Minutes_Apart)
                                            // minutes as seconds: a call agent at 8 gets 2700 -
                                            // 480 = 2220 s of extra delay.
                                            Efficiency_Drag_Seconds += (45 * 60) - (this.Calls_Minutes_Apart * 60);
                                        }

                                        L2List.Clear();
                                    }

                                }

                            }

                            // Upgrade values above 0 shorten the gap by 2 minutes;
                            // Calls_Minutes_Apart 8 with 135 s of drag schedules the next tick 6
                            // minutes 135 seconds ahead.
                            if (WorkerUpgrade > 0)
                            {
                                Time_NextWorkItem = Game1.MyCallcenter.Game_Time.AddMinutes(Calls_Minutes_Apart - 2).AddSeconds(Efficiency_Drag_Seconds);
                            }
                            else
                            {
                                Time_NextWorkItem = Game1.MyCallcenter.Game_Time.AddMinutes(Calls_Minutes_Apart).AddSeconds(Efficiency_Drag_Seconds); //Add Time
                            }

                            // Each completed tick adds 0.25 trash and, after day 2, takes 0.10
                            // health off the workstation; once health is at or below 0 the
                            // broken-computer branch runs instead.
                            Game1.MyCallcenter.MyBuildings[BuildingIndex].Workstations[WorkstationIndex].TrashAmount +=
                                0.25f;
                            if (Game1.MyCallcenter.Day > 2) Game1.MyCallcenter.MyBuildings[BuildingIndex]
                                    .Workstations[WorkstationIndex].Health -= (0.10f);
                        }
                        else
                        {
                            // A broken computer costs 1% of mood per tick and retries after
                            // Calls_Minutes_Apart - 2 × upgrade value minutes.
                            SetMood(-(Mood * 0.01f), "My computer is broke!", Generals.WorkerEmotions.Sad);
                            Time_NextWorkItem = Game1.MyCallcenter.Game_Time.AddMinutes(Calls_Minutes_Apart - ((int)WorkerUpgrade * 2)); //Add Time
                        }

                    }
                }
                // Second line produces trash continuously at 0.001 per Game_Speed unit per frame
                // instead of per tick.
                if ((WorkerType == Generals.WorkerType.OperationalStaff_SecondLine))
                {
                    //Deteriorate Computer
                    Game1.MyCallcenter.MyBuildings[BuildingIndex].Workstations[WorkstationIndex].TrashAmount += 0.001f * GameProperties.Game_Speed;
                    // When the L2 job's time passes, the finished job wears the building and takes
                    // 0.075 off the workstation's health, and the worker becomes free.
                    if (Game1.MyCallcenter.Game_Time > this.Time_NextWorkItem)
                    {
                        //SERVICE L2 LIGE HER:
                        //Nu hvor hans arbejde (som L2'ern i den anden afdeling) er UDFØRT
                        if (L2_Working)
                        {
                            Game1.MyCallcenter.MyBuildings[BuildingIndex].Deteriorate +=0.00025f;
                            Game1.MyCallcenter.MyBuildings[BuildingIndex].Workstations[WorkstationIndex].Health -= 0.075f;
                        }
                        L2_Working = false;
                    }
                    // Busy or broken, the worker drifts down by 1e-7 per Game_Speed unit per frame
                    // (twice when broken); idle they drift up by the same step and play an idle
                    // sound once per tick.
                    if (L2_Working || Game1.MyCallcenter.MyBuildings[BuildingIndex].Workstations[WorkstationIndex].Health <= 0)
                    {
                        SetMood(-0.0000001f * GameProperties.Game_Speed, "I just wanna play!", Generals.WorkerEmotions.None);
                        if (Game1.MyCallcenter.MyBuildings[BuildingIndex].Workstations[WorkstationIndex].Health <= 0)
                        {
                            SetMood(-0.0000001f * GameProperties.Game_Speed, "I just wanna play!", Generals.WorkerEmotions.None);
                        }
                    }
                    else
                    {
                        SetMood(+0.0000001f * GameProperties.Game_Speed, "I never wanna work!", Generals.WorkerEmotions.None);
                        if (Game1.MyCallcenter.Game_Time > this.Time_NextWorkItem)
                        {
                            Game1.MyCallcenter.MyBuildings[BuildingIndex].Deteriorate += 0.00025f;
                            //Play Screensaver Sound
                            PlaySound(); //Safe Keyboard Sounds

                            Time_NextWorkItem = Game1.MyCallcenter.Game_Time.AddMinutes(Calls_Minutes_Apart - ((int)WorkerUpgrade * 2)); //Add Time
                        }
                    }
                }
                // The handyman searches only while idle; GetHandymanWork may start a walk, so the
                // idle tick below first rechecks the Working state.
                if (WorkerType == Generals.WorkerType.ServiceStaff_Handyman)
                {
                    if (Work_WorkingTarget.X == -1)
                    {
                        Game1.MyCallcenter.MyBuildings[BuildingIndex].Workstations[WorkstationIndex].TrashAmount += 0.002f * GameProperties.Game_Speed;
                        GetHandymanWork();
                        if (WorkerState == Generals.WorkerStates.Working && Game1.MyCallcenter.Game_Time > this.Time_NextWorkItem)
                        {
                            Game1.MyCallcenter.MyBuildings[BuildingIndex].Deteriorate+=0.00025f;
                            //Play Screensaver Sound
                            PlaySound(); //Safe Keyboard Sounds

                            Time_NextWorkItem = Game1.MyCallcenter.Game_Time.AddMinutes(Calls_Minutes_Apart - ((int)WorkerUpgrade * 2)); //Add Time
                        }
                    }
                }
                // GetITTechWork tests for an existing job itself, so it is called on every Working
                // frame.
                if (WorkerType == Generals.WorkerType.ServiceStaff_IT)
                {
                    Game1.MyCallcenter.MyBuildings[BuildingIndex].Workstations[WorkstationIndex].TrashAmount += 0.002f * GameProperties.Game_Speed;
                    GetITTechWork();
                    if (WorkerState == Generals.WorkerStates.Working && Game1.MyCallcenter.Game_Time > this.Time_NextWorkItem)
                    {
                        Game1.MyCallcenter.MyBuildings[BuildingIndex].Deteriorate += 0.00025f;
                        //Play Screensaver Sound
                        PlaySound(); //Safe Keyboard Sounds
                        Time_NextWorkItem = Game1.MyCallcenter.Game_Time.AddMinutes(Calls_Minutes_Apart - ((int)WorkerUpgrade * 2)); //Add Time
                    }
                }
                if (WorkerType == Generals.WorkerType.ServiceStaff_Janitor)
                {
                    Game1.MyCallcenter.MyBuildings[BuildingIndex].Workstations[WorkstationIndex].TrashAmount += 0.002f * GameProperties.Game_Speed;
                    // A janitor still holding a target while Working has it cleared instead of
                    // resumed, so the next frame searches afresh.
                    if (Work_WorkingTarget.X == -1)
                    {
                        GetJanitorWork();
                    }
                    else
                    {
                        Work_WorkingTarget.X = -1;
                    }
                    if (WorkerState == Generals.WorkerStates.Working && Game1.MyCallcenter.Game_Time > this.Time_NextWorkItem)
                    {
                        Game1.MyCallcenter.MyBuildings[BuildingIndex].Deteriorate += 0.00025f;
                        //Play Screensaver Sound
                        PlaySound();
                        Time_NextWorkItem = Game1.MyCallcenter.Game_Time.AddMinutes(Calls_Minutes_Apart - ((int)WorkerUpgrade * 2)); //Add Time
                    }
                }
                // Office staff tick like agents but without pay: wear, a sound, the next tick time
                // and, after day 2, 0.075 health loss.
                if (WorkerType == Generals.WorkerType.OfficeStaff_AccountManager || WorkerType == Generals.WorkerType.OfficeStaff_HumanResources || WorkerType == Generals.WorkerType.OfficeStaff_ProjectManager)
                {
                    Game1.MyCallcenter.MyBuildings[BuildingIndex].Workstations[WorkstationIndex].TrashAmount += 0.002f * GameProperties.Game_Speed;
                    if (Game1.MyCallcenter.Game_Time > this.Time_NextWorkItem)
                    {
                        if (Game1.MyCallcenter.MyBuildings[BuildingIndex].Workstations[WorkstationIndex].Health > 0)
                        {
                            Game1.MyCallcenter.MyBuildings[BuildingIndex].Deteriorate+=0.00025f;
                            //Play Screensaver Sound
                            PlaySound(); //Safe Keyboard Sounds

                            Time_NextWorkItem = Game1.MyCallcenter.Game_Time.AddMinutes(Calls_Minutes_Apart - ((int)WorkerUpgrade * 2)); //Add Time
                            if (Game1.MyCallcenter.Day > 2) Game1.MyCallcenter.MyBuildings[BuildingIndex].Workstations[WorkstationIndex].Health -= (0.075f);
                        }
                        else
                        {
                            SetMood(-(Mood * 0.01f), "My computer is broke!", Generals.WorkerEmotions.Sad);
                            Time_NextWorkItem = Game1.MyCallcenter.Game_Time.AddMinutes(Calls_Minutes_Apart - ((int)WorkerUpgrade * 2)); //Add Time
                        }

                    }
                }
                // Manager and coach look for a worker to visit on each Working frame and only tick
                // while still Working afterwards.
                if (WorkerType == Generals.WorkerType.OperationalStaff_Manager || WorkerType == Generals.WorkerType.OperationalStaff_Coach)
                {
                    Game1.MyCallcenter.MyBuildings[BuildingIndex].Workstations[WorkstationIndex].TrashAmount += 0.002f * GameProperties.Game_Speed;
                    GetManagerAndCoachWork();
                    if (WorkerState == Generals.WorkerStates.Working && Game1.MyCallcenter.Game_Time > this.Time_NextWorkItem)
                    {
                        Game1.MyCallcenter.MyBuildings[BuildingIndex].Deteriorate+=0.00025f;
                        //Play Screensaver Sound
                        PlaySound(); //Safe Keyboard Sounds

                        Time_NextWorkItem = Game1.MyCallcenter.Game_Time.AddMinutes(Calls_Minutes_Apart - ((int)WorkerUpgrade * 2)); //Add Time
                        if (Game1.MyCallcenter.Day > 2) Game1.MyCallcenter.MyBuildings[BuildingIndex].Workstations[WorkstationIndex].Health -= (0.10f);
                    }

                }
            }

            // Active job state for janitor, IT, handyman, manager and coach; the job lasts until
            // the completion test below.
            if (this.WorkerState == Generals.WorkerStates.Work_Working)
            {
                bool ItsManagerAndCoach=false;
                bool ItsTheJanitor=false;
                if (WorkerType == Generals.WorkerType.OperationalStaff_Manager || WorkerType == Generals.WorkerType.OperationalStaff_Coach) ItsManagerAndCoach=true;
                if (WorkerType == Generals.WorkerType.ServiceStaff_Janitor) ItsTheJanitor=true;


                //HVIS MANAGERENS TARGET IKKER ARBEJDER/FORLADER BYGNINGEN
                if (WorkerType == Generals.WorkerType.OperationalStaff_Manager || WorkerType == Generals.WorkerType.OperationalStaff_Coach)
                {
                    // If the visited worker stopped Working, the job start is moved back by the
                    // job length + 10 minutes, so the completion test below passes in this same
                    // frame.
                    if (Game1.MyCallcenter.MyWorkers[(int)Work_WorkingTarget.X].WorkerState != Generals.WorkerStates.Working)
                    {
                        this.Timer_Work_LastWork_TimeStamp = this.Timer_Work_LastWork_TimeStamp.AddMinutes(-(this.Duration_Work_Working_Minutes + 10));
                    }
                    // Manager and coach sounds repeat at most every 2 real seconds through the
                    // shared cooldown.
                    if ((ItsManagerAndCoach) && GameProperties.Game_Speed > 0 && this.Sound_Volume > 0 && LastPlayedSound_ManagerCoach.TotalSeconds > 2)
                    {
                        if (WorkerType == Generals.WorkerType.OperationalStaff_Coach)
                        {
                            Generals.Play_Coach(this.Sound_Volume, this.Sound_Pan);
                        }
                        if (WorkerType == Generals.WorkerType.OperationalStaff_Manager)
                        {
                            //Play Manager Swoosh Swoosh
                            Generals.Play_Manager(this.Sound_Volume, this.Sound_Pan);
                        }
                        LastPlayedSound_ManagerCoach = System.TimeSpan.Zero;
                    }
                }
                if (ItsTheJanitor)
                {
                    // The janitor caps the workstation's trash at 11, then removes 0.006 per
                    // Game_Speed unit per frame (two 0.003 steps); completion sets it to 0 anyway.
                    if (Game1.MyCallcenter.MyBuildings[(int)Work_WorkingTarget.X].Workstations[(int)Work_WorkingTarget.Y].TrashAmount > 11) Game1.MyCallcenter.MyBuildings[(int)Work_WorkingTarget.X].Workstations[(int)Work_WorkingTarget.Y].TrashAmount = 11;
                    Game1.MyCallcenter.MyBuildings[(int) Work_WorkingTarget.X].Workstations[(int) Work_WorkingTarget.Y].
                        TrashAmount -= 0.003f*GameProperties.Game_Speed;
                    Game1.MyCallcenter.MyBuildings[(int) Work_WorkingTarget.X].Workstations[(int) Work_WorkingTarget.Y].
                        TrashAmount -= 0.003f * GameProperties.Game_Speed;
                    // Sweeping, kick and hammering sounds fire on a specific frame and at most
                    // every 100 ms of real time.
                    if (GameProperties.Game_Speed > 0 && this.AnimationFrame == 0 && this.Sound_Volume > 0 && LastPlayedSound_ManagerCoach.TotalMilliseconds > 100)
                    {
                        //Play Swishy swishy
                        Generals.Play_Sweeping(this.Sound_Volume, this.Sound_Pan);
                        LastPlayedSound_ManagerCoach = System.TimeSpan.Zero;
                    }
                }
                if (WorkerType == Generals.WorkerType.ServiceStaff_IT)
                {
                    if (GameProperties.Game_Speed > 0 && this.AnimationFrame == 3 && this.Sound_Volume > 0 && LastPlayedSound_ManagerCoach.TotalMilliseconds > 100)
                    {
                        Generals.Play_Kick(this.Sound_Volume, this.Sound_Pan);
                        LastPlayedSound_ManagerCoach = System.TimeSpan.Zero;
                    }
                }
                if (WorkerType == Generals.WorkerType.ServiceStaff_Handyman)
                {
                    if (GameProperties.Game_Speed > 0 && this.Sound_Volume > 0 && LastPlayedSound_ManagerCoach.TotalMilliseconds > 100 && AnimationFrame==3)
                    {
                        Generals.Play_Hammering(this.Sound_Volume, this.Sound_Pan);
                        LastPlayedSound_ManagerCoach = System.TimeSpan.Zero;
                    }
                }

                for (int ii = 0; ii < GameProperties.Game_Speed; ii++)
                {
                    Timer_Work_Worktimer += gameTime.ElapsedGameTime;
                }

                // A job ends after Duration_Work_Working_Minutes - 5 × upgrade value game minutes:
                // a handyman at value 1 works 120 - 5 = 115 minutes.
                if (Game1.MyCallcenter.Game_Time > this.Timer_Work_LastWork_TimeStamp.AddMinutes(this.Duration_Work_Working_Minutes-(int)WorkerUpgrade*5))
                {
                    this.Timer_Work_LastWork_TimeStamp = Game1.MyCallcenter.Game_Time;
                    //SET THE WORKING VALUES
                    if (ItsTheJanitor)
                    {
                        Game1.MyCallcenter.MyBuildings[(int)Work_WorkingTarget.X].Workstations[(int)Work_WorkingTarget.Y].TrashAmount = 0;
                        Game1.MyCallcenter.MyBuildings[(int)Work_WorkingTarget.X].Workstations[(int)Work_WorkingTarget.Y].JanitorAssigned = false;
                    }
                    if (WorkerType == Generals.WorkerType.OperationalStaff_Manager)
                    {
                        Game1.MyCallcenter.MyWorkers[(int)Work_WorkingTarget.X].IsBeingManaged = false;
                    }
                    if (WorkerType == Generals.WorkerType.OperationalStaff_Coach)
                    {
                        Game1.MyCallcenter.MyWorkers[(int)Work_WorkingTarget.X].IsBeingCoached = false;
                    }
                    if (WorkerType == Generals.WorkerType.ServiceStaff_IT)
                    {
                        // IT restores Health to 7 + 3 × upgrade value (13 at value 2), clears the
                        // explosion and smoke indices and removes the matching entry from
                        // MyBrokenWorkstations; ITAssigned is cleared when that entry is found.
                        Game1.MyCallcenter.MyBuildings[(int)Work_WorkingTarget.X].Workstations[(int)Work_WorkingTarget.Y].Health = 7 + (3 * (int)WorkerUpgrade);
                        Game1.MyCallcenter.MyBuildings[(int)Work_WorkingTarget.X].Workstations[(int)Work_WorkingTarget.Y].Explosion_Index = 0;
                        Game1.MyCallcenter.MyBuildings[(int)Work_WorkingTarget.X].Workstations[(int)Work_WorkingTarget.Y].Smoke_Index = 0;
                        for (int i = 0; i < Game1.MyCallcenter.MyBrokenWorkstations.Count; i++)
                        {
                            if (Game1.MyCallcenter.MyBrokenWorkstations[i] == Work_WorkingTarget)
                            {
                                Game1.MyCallcenter.MyBrokenWorkstations.RemoveAt(i);
                                Game1.MyCallcenter.MyBuildings[(int)Work_WorkingTarget.X].Workstations[(int)Work_WorkingTarget.Y].ITAssigned = false;
                                break;
                            }
                        }
                    }
                    if (WorkerType == Generals.WorkerType.ServiceStaff_Handyman)
                    {
                        // The handyman releases every building reserved under this index (-1) and
                        // repairs it fully to Deteriorate 0.
                        for (int i = 0; i < Game1.MyCallcenter.MyBuildings.Count; i++)
                        {
                            if (Game1.MyCallcenter.MyBuildings[i].HandyMan_AssignedID == WorkerIndex)
                            {
                                Game1.MyCallcenter.MyBuildings[i].HandyMan_AssignedID = -1;
                                Game1.MyCallcenter.MyBuildings[i].Deteriorate = 0;
                            }
                        }
                        Work_WorkingTarget = new Vector2(-1, -1);
                    }
                    this.Stats_WorkedOn_Lifetime += 1;
                    this.Stats_WorkedOn_Today += 1;

                    // The job is cleared and the worker is back at Working before KeepTimes runs.
                    Work_WorkingTarget.X = -1;
                    Work_WorkingTarget.Y = -1;
                    WorkerState = Generals.WorkerStates.Working;
                    // KeepTimes runs now so that a job finishing after shift end, at lunch time or
                    // at a due toilet break sends the worker away straight from the job.
                    KeepTimes();
                    //Now we're about to move to a new X and Y
                    if (WorkerState == Generals.WorkerStates.Work_Working)
                    {
                        if (WorkerType == Generals.WorkerType.ServiceStaff_Janitor)
                        {
                            GetJanitorWork();
                        }
                        if (WorkerType == Generals.WorkerType.ServiceStaff_IT)
                        {
                            GetITTechWork();
                        }
                        if (WorkerType == Generals.WorkerType.OperationalStaff_Manager)
                        {
                            GetManagerAndCoachWork();
                        }
                        if (WorkerType == Generals.WorkerType.OperationalStaff_Coach)
                        {
                            GetManagerAndCoachWork();
                        }
                    }
                }
            }
            // Lunch lasts 30 scaled seconds: at Game_Speed 2 that is 15 seconds of frame time.
            // Leaving decrements the cafe's Custs, never below 0, and walks back to the desk.
            if (WorkerState == Generals.WorkerStates.Lunching)
            {
                for (int ii = 0; ii < GameProperties.Game_Speed; ii++)
                {
                    Timer_LunchTimer += gameTime.ElapsedGameTime;
                }
                if (Timer_LunchTimer.TotalSeconds > Duration_Lunch)
                {
                    Timer_LunchTimer = System.TimeSpan.Zero;
                    if (IsInBuildingIndex > -1)
                    {
                        if (Game1.MyCallcenter.MyBuildings[IsInBuildingIndex].Custs > 0)
                        {
                            Game1.MyCallcenter.MyBuildings[IsInBuildingIndex].Custs -= 1;
                        }
                    }
                    GoToDestination(Generals.DestinationTypes.Workplace);
                }
            }
            if (WorkerState == Generals.WorkerStates.Sanitary)
            {
                for (int ii = 0; ii < GameProperties.Game_Speed; ii++)
                {
                    Timer_ToiletTimer += gameTime.ElapsedGameTime;
                }
                // Uses the Seconds component of the scaled timer, which is zeroed when the break
                // ends so each visit counts from 0.
                if (Timer_ToiletTimer.Seconds > Duration_Toilet)
                {
                    Timer_ToiletTimer = System.TimeSpan.Zero;
                    if (IsInBuildingIndex > -1)
                    {
                        if (Game1.MyCallcenter.MyBuildings[IsInBuildingIndex].Custs > 0)
                        {
                            Game1.MyCallcenter.MyBuildings[IsInBuildingIndex].Custs -= 1;
                        }
                    }
                    GoToDestination(Generals.DestinationTypes.Workplace);
                }
            }
            if (WorkerState == Generals.WorkerStates.Recreation)
            {
                for (int ii = 0; ii < GameProperties.Game_Speed; ii++)
                {
                    Timer_RecreationTimer += gameTime.ElapsedGameTime;
                }
                // Recreation lasts Duration_Recreation scaled seconds, then the customer count is
                // released and the worker returns to the desk.
                if (Timer_RecreationTimer.TotalSeconds > Duration_Recreation)
                {
                    if (IsInBuildingIndex > -1)
                    {
                        if (Game1.MyCallcenter.MyBuildings[IsInBuildingIndex].Custs > 0)
                        {
                            Game1.MyCallcenter.MyBuildings[IsInBuildingIndex].Custs -= 1;
                        }
                    }
                    Timer_RecreationTimer = System.TimeSpan.Zero;
                    GoToDestination(Generals.DestinationTypes.Workplace);
                }
            }


            // The hit box follows Position, 30 px lower; at the desk it shifts 35 px left and 10
            // px up.
            CollRect.X = (int) Position.X;
            CollRect.Y = (int) Position.Y + 30;
            if (WorkerState == Generals.WorkerStates.Working)
            {
                CollRect.X -= 35;
                CollRect.Y -= 10;
            }
        }

        /// <summary>
        /// Returns the index of the most worn living building with Deteriorate of at least 0.2 and
        /// no handyman (HandyMan_AssignedID of 0 or less), or -1. The strict comparison keeps the
        /// lower index on ties: wear 0.1, 0.35, 0.5 (reserved), 0.3 returns index 1.
        /// </summary>
        public int GetWork_DeterioratedBuilding()
        {
            int tmp_Return = -1;
            float tmp_OldValue = 0;
            for (int i = 0; i < Game1.MyCallcenter.MyBuildings.Count; i++)
            {
                if (Game1.MyCallcenter.MyBuildings[i].Alive && Game1.MyCallcenter.MyBuildings[i].Deteriorate > tmp_OldValue &&
                    Game1.MyCallcenter.MyBuildings[i].HandyMan_AssignedID <= 0 && Game1.MyCallcenter.MyBuildings[i].Deteriorate >= 0.2f)
                {
                    tmp_OldValue = Game1.MyCallcenter.MyBuildings[i].Deteriorate;
                    tmp_Return = i;
                }

            }
            return tmp_Return;
        }


        
        /// <summary>
        /// Schedules shift start and end, lunch, toilet and recreation by comparing Game_Time's
        /// TimeOfDay with the worker's times; called every Update and after each finished job. Most
        /// checks test WorkerState, so a worker who is walking is left alone by them.
        /// </summary>
        public void KeepTimes()
        {
            int RandomInt;
            if (WorkerType == Generals.WorkerType.ServiceStaff_Janitor)
            {
                // The janitor shift wraps midnight: on duty after start until 23:59:59, or after
                // 00:00 until end. With start 21:40 and end 06:40, 02:00 matches the second half.
                if ((Game1.MyCallcenter.Game_Time.TimeOfDay > Time_StartWork.TimeOfDay && Game1.MyCallcenter.Game_Time.TimeOfDay < new System.DateTime(1, 1, 1, 23, 59, 59).TimeOfDay) ||
                    (Game1.MyCallcenter.Game_Time.TimeOfDay > new System.DateTime(1, 1, 1, 0, 0, 0).TimeOfDay && Game1.MyCallcenter.Game_Time.TimeOfDay < Time_EndsWork.TimeOfDay))
                {
                    // Only a sleeping worker with no vacation or absence counters running is
                    // called in; a roll above 7 also costs mood directly, bypassing SetMood's
                    // salary scaling.
                    if (WorkerState == Generals.WorkerStates.Sleeping && VacationDays == 0 && Day_Absence_Vacation_Duration==0 && Day_Absence_Sick_Duration==0)
                    {
                        GoToDestination(Generals.DestinationTypes.Workplace);
                        if (Generals.rnd.Next(0, 10) > 7)
                        {
                            Mood -= 0.05f;
                            this.ThoughtList.Insert(0, new Thought { ThoughtText = "I hate working nights...", Mood = -0.05f });
                        }
                    }
                }
            }
            else
            {
                // Day staff are called in strictly between start and end; a roll above 7 costs 0.1
                // mood, one below 3 adds 0.1.
                if (Game1.MyCallcenter.Game_Time.TimeOfDay > Time_StartWork.TimeOfDay && Game1.MyCallcenter.Game_Time.TimeOfDay < Time_EndsWork.TimeOfDay &&
                    WorkerState == Generals.WorkerStates.Sleeping && VacationDays == 0 && Day_Absence_Vacation_Duration == 0 && Day_Absence_Sick_Duration == 0)
                {
                    GoToDestination(Generals.DestinationTypes.Workplace);
                    RandomInt = Generals.rnd.Next(0, 10);
                    if (RandomInt > 7)
                    {
                        SetMood(-0.1f, "I'm too tired to work!", Generals.WorkerEmotions.None);
                    }
                    if (RandomInt < 3)
                    {
                        SetMood(0.1f, "Wihooo, work!", Generals.WorkerEmotions.None);
                    }
                }
            }
            

            //Janitor is the only one working on the night shift

            if (WorkerType == Generals.WorkerType.ServiceStaff_Janitor)
            {
                // The janitor goes home between end and start (06:40 to 21:40 in the example
                // above), releasing a reserved workstation first.
                if (Game1.MyCallcenter.Game_Time.TimeOfDay > Time_EndsWork.TimeOfDay && Game1.MyCallcenter.Game_Time.TimeOfDay < Time_StartWork.TimeOfDay &&
                    (WorkerState == Generals.WorkerStates.Working || WorkerState == Generals.WorkerStates.Work_Working))
                {
                    if (WorkerState == Generals.WorkerStates.Work_Working)
                    {
                        Game1.MyCallcenter.MyBuildings[(int)Work_WorkingTarget.X].Workstations[(int)Work_WorkingTarget.Y].JanitorAssigned = false;
                    }
                    GoToDestination(Generals.DestinationTypes.Home);
                    SetMood(0.05f, "Finally.. sleep!", Generals.WorkerEmotions.None);
                    HasTakenLunch = false;
                }
            }
            else
            {
                // Day staff go home outside their window only from Working; a worker mid-job is
                // sent home after the job ends and KeepTimes runs again.
                if (Game1.MyCallcenter.Game_Time.TimeOfDay < Time_StartWork.TimeOfDay || Game1.MyCallcenter.Game_Time.TimeOfDay > Time_EndsWork.TimeOfDay)
                {
                    if (WorkerState == Generals.WorkerStates.Working)
                    {
                        GoToDestination(Generals.DestinationTypes.Home);
                        SetMood(0.05f, "After work!", Generals.WorkerEmotions.Happy);
                        HasTakenLunch = false;
                    }
                }
            }



            //Lunch
            if (Game1.MyCallcenter.Game_Time.TimeOfDay > Time_LunchTime.TimeOfDay && Game1.MyCallcenter.Game_Time.TimeOfDay < Time_EndsWork.TimeOfDay && !HasTakenLunch)
            {
                    // HasTakenLunch is set before any state test, so a worker who is walking at
                    // lunch time does not go to lunch during that shift.
                    HasTakenLunch = true;
                    if (WorkerState != Generals.WorkerStates.Working && WorkerState != Generals.WorkerStates.GoingSomewhere)
                    {
                        // Releases IT and manager/coach jobs; managers and coaches are also set
                        // back to Working, so the block below clears the remaining roles' jobs.
                        this.FreeOverheadStaffWork();
                    }
                    // Any worker still mid-job releases their reservation on the target, drops it
                    // and becomes Working so the lunch route below can start.
                    if (WorkerState == Generals.WorkerStates.Work_Working) //Hvis den der taget frokost mens han arbejdede var manager/coach så skal den circutit table for worker reopenes
                    {
                        if (WorkerType == Generals.WorkerType.OperationalStaff_Manager)
                        {
                            Game1.MyCallcenter.MyWorkers[(int)Work_WorkingTarget.X].IsBeingManaged = false;
                        }
                        else if (WorkerType == Generals.WorkerType.ServiceStaff_Janitor)
                        {
                            Game1.MyCallcenter.MyBuildings[(int)Work_WorkingTarget.X].Workstations[(int)Work_WorkingTarget.Y].JanitorAssigned = false;
                        }
                        else if (WorkerType == Generals.WorkerType.OperationalStaff_Coach)
                        {
                            Game1.MyCallcenter.MyWorkers[(int)Work_WorkingTarget.X].IsBeingCoached = false;
                        }
                        Work_WorkingTarget = new Vector2(-1, -1);
                        WorkerState = Generals.WorkerStates.Working;
                    }
                    if (WorkerState == Generals.WorkerStates.Working)
                    {
                        GoToDestination(Generals.DestinationTypes.Cafe);
                        // The mood reaction depends on whether any Cafe building exists, alive or
                        // not, independent of the route GoToDestination chose.
                        bool tmp_HasCafe = false;
                        for (int i = 0; i < Game1.MyCallcenter.MyBuildings.Count; i++)
                        {
                            if (Game1.MyCallcenter.MyBuildings[i].BuildingType == Generals.BuildingTypes.Cafe)
                            {
                                tmp_HasCafe = true;
                            }
                        }
                        if (tmp_HasCafe)
                        {
                            SetMood(0.05f, "Lunch time!", Generals.WorkerEmotions.Lunch);
                        }
                        else
                        {
                            SetMood(-0.07f, "We need a restaurant!", Generals.WorkerEmotions.Lunch_Angry);
                        }
                    }
                
            }
            //Toilet Break
            if (Game1.MyCallcenter.Game_Time > Timer_Toilet_Timestamp.Add(Time_Toilet_Duration_Until_Next_Visit))
            {
                // Only Working or Work_Working workers take a due toilet break, after releasing
                // the reservation their current job holds.
                if (WorkerState == Generals.WorkerStates.Working || WorkerState == Generals.WorkerStates.Work_Working)
                {
                    if (WorkerState == Generals.WorkerStates.Work_Working)
                    {
                        if (WorkerType == Generals.WorkerType.OperationalStaff_Manager)
                        {
                            Game1.MyCallcenter.MyWorkers[(int)Work_WorkingTarget.X].IsBeingManaged = false;
                        }
                        else if (WorkerType == Generals.WorkerType.ServiceStaff_Janitor)
                        {
                            Game1.MyCallcenter.MyBuildings[(int)Work_WorkingTarget.X].Workstations[(int)Work_WorkingTarget.Y].JanitorAssigned = false;
                        }
                        else if (WorkerType == Generals.WorkerType.OperationalStaff_Coach)
                        {
                            Game1.MyCallcenter.MyWorkers[(int)Work_WorkingTarget.X].IsBeingCoached = false;
                        }
                        else if (WorkerType == Generals.WorkerType.ServiceStaff_IT)
                        {
                            Game1.MyCallcenter.MyBuildings[(int)Work_WorkingTarget.X].Workstations[(int)Work_WorkingTarget.Y].ITAssigned = false;
                        }
                    }
                    Work_WorkingTarget = new Vector2(-1, -1);
                    GoToDestination(Generals.DestinationTypes.Sanitary);
                    bool tmp_HasSanitary = false;
                    for (int i = 0; i < Game1.MyCallcenter.MyBuildings.Count; i++)
                    {
                        if (Game1.MyCallcenter.MyBuildings[i].BuildingType == Generals.BuildingTypes.Sanitary)
                        {
                            tmp_HasSanitary = true;
                        }
                    }
                    if (tmp_HasSanitary)
                    {
                        SetMood(0.03f, "Oops, i need to go!", Generals.WorkerEmotions.Sanitary);
                    }
                    else
                    {
                        SetMood(-0.075f, "We need toilets!!!!", Generals.WorkerEmotions.Sanitary_Angry);
                    }
                }
                // The timer restarts whether or not the break was taken, so a break due while
                // walking or asleep waits a full new interval (0 days plus rolled hours and
                // minutes).
                Timer_Toilet_Timestamp = (Game1.MyCallcenter.Game_Time);
                Time_Toilet_Duration_Until_Next_Visit = new System.TimeSpan(0, Generals.rnd.Next(5, 10),
                                                                         Generals.rnd.Next(0, 59), 0);
            }
            // Only a Working worker goes; the interval is a four-argument TimeSpan, days first, so
            // recreation comes every few game days.
            if (Game1.MyCallcenter.Game_Time > this.Timer_Recreation_Timestamp.Add(this.Time_Recreation_Duration_Until_Next_Visit))
            {
                if (WorkerState == Generals.WorkerStates.Working)
                {
                    GoToDestination(Generals.DestinationTypes.Recreation);
                }
                Timer_Recreation_Timestamp = Game1.MyCallcenter.Game_Time;
                Time_Recreation_Duration_Until_Next_Visit = new System.TimeSpan(Generals.rnd.Next(3, 8), Generals.rnd.Next(0, 24), Generals.rnd.Next(0, 59), 0);
                System.DateTime tmp_NextRecreation = Timer_Recreation_Timestamp.Add(Time_Recreation_Duration_Until_Next_Visit);
                // If the next visit would fall outside the shift's time of day, the interval is
                // rerolled once with 5 or more days.
                if (tmp_NextRecreation.TimeOfDay < Time_StartWork.TimeOfDay || tmp_NextRecreation.TimeOfDay > Time_EndsWork.TimeOfDay)
                {
                    Time_Recreation_Duration_Until_Next_Visit = new System.TimeSpan(Generals.rnd.Next(5, 10), Generals.rnd.Next(0, 24), Generals.rnd.Next(0, 59), 0);
                    tmp_NextRecreation = Timer_Recreation_Timestamp.Add(Time_Recreation_Duration_Until_Next_Visit);
                }
            }


            
        }

        /// <summary>
        /// Builds a full route into WalkingTargets: leave a break block, enter through the nearest
        /// reception when outside and the target is inside, cross floors with the transport nearest
        /// the target X, leave through reception when inside and the target is outside, then the
        /// destination and, for break buildings, an EnterBlock step. It sets GoingSomewhere even
        /// when it returns early because a route is already queued.
        /// </summary>
        public void GoToDestination(Generals.DestinationTypes DestinationType)
        {
            bool isInside = false;
            int Reception_BuildingID = 0;
            Vector2 tmp_ReceptionVec = new Vector2();



            //Get Closest Reception
            Vector2 ReceptionVec = Position - Game1.MyCallcenter.MyBuildings[0].Position;
            // Nearest reception by straight-line distance; building 0 is the starting reference,
            // so index 0 is used when no reception is closer.
            for (int i = 0; i < Game1.MyCallcenter.MyBuildings.Count; i++)
            {
                if (Game1.MyCallcenter.MyBuildings[i].BuildingType == Generals.BuildingTypes.Reception)
                {
                    tmp_ReceptionVec = Position - Game1.MyCallcenter.MyBuildings[i].Position;
                    if (Math.Abs(tmp_ReceptionVec.Length()) < Math.Abs(ReceptionVec.Length()))
                    {
                        ReceptionVec = tmp_ReceptionVec;
                        Reception_BuildingID = i;
                    }
                }
            }

            // The home X is chosen once: with reception at X 2000 and a roll of 500, the right
            // side gives 2000 + 100 + 500 = 2600; the left side uses -100 plus a negative roll.
            if (this.PosX_Home == 1) //No home
            {
                if (Generals.rnd.Next(0, 11) >= 5)
                {
                    PosX_Home = (int)Game1.MyCallcenter.MyBuildings[Reception_BuildingID].Position.X + 100 + Generals.rnd.Next(300, 1000);
                }
                else
                {
                    PosX_Home = (int)Game1.MyCallcenter.MyBuildings[Reception_BuildingID].Position.X - 100 + Generals.rnd.Next(-1000, -300);
                }
            }
            
            Timer_Elevator_Waiting = System.TimeSpan.Zero;
            this.WorkerState = Generals.WorkerStates.GoingSomewhere;
            // The comparison target starts at home, so a break building is chosen only when it is
            // closer than home.
            Vector2 tmp_TargetV = Position - new Vector2(PosX_Home, 500);
            // An existing route is kept as it is; callers that need a new route clear
            // WalkingTargets first, as QuitPermanent and FreeOverheadStaffWork do.
            if (WalkingTargets.Count > 0) //Incase we want to go somewhere where we probly need to cross/end up at floors
            {
                return;
            }
            int tmp_TargetFloor = -1;
            int tmp_TargetX = -1;
            int tmp_TargetBuildingIndex = -1;

            /* Work At Building */
            //There Is Already A target
            if (DestinationType == Generals.DestinationTypes.Building)
            {
                // Handyman target: the building's floor, X 110 px into the building and the random
                // Y from Work_WorkingTarget as the waypoint's Y.
                tmp_TargetFloor = Game1.MyCallcenter.MyBuildings[(int)Work_WorkingTarget.X].Floor;
                tmp_TargetX = (int)Game1.MyCallcenter.MyBuildings[(int)Work_WorkingTarget.X].PositionGrid.X + 110;
                tmp_TargetBuildingIndex = (int)Work_WorkingTarget.X;
                tmp_TargetV = new Vector2(tmp_TargetX, Work_WorkingTarget.Y);
                isInside = true;
            }

            /* Lunching/Go To Toilet/Recreation */
            if (DestinationType == Generals.DestinationTypes.Cafe || DestinationType == Generals.DestinationTypes.Recreation || DestinationType == Generals.DestinationTypes.Sanitary)
            {
                // Finds the nearest living building of the matching type, measured to its grid
                // position + 45 px; the walk target X is grid + 47.
                Generals.BuildingTypes TypeOfBuilding = Generals.BuildingTypes.Cafe;
                if (DestinationType == Generals.DestinationTypes.Cafe)
                {
                    TypeOfBuilding = Generals.BuildingTypes.Cafe;
                }
                if (DestinationType == Generals.DestinationTypes.Recreation)
                {
                    TypeOfBuilding = Generals.BuildingTypes.Recreation;
                }
                if (DestinationType == Generals.DestinationTypes.Sanitary)
                {
                    TypeOfBuilding = Generals.BuildingTypes.Sanitary;
                }
                for (int i = 0; i < Game1.MyCallcenter.MyBuildings.Count; i++)
                {
                    if (Game1.MyCallcenter.MyBuildings[i].BuildingType == TypeOfBuilding)
                    {
                        if (Game1.MyCallcenter.MyBuildings[i].Alive)
                        {
                            float tmp_FacilityDistance;
                            float tmp_TargetDistance;
                            Vector2 tmp_FacilityVec = Position - (Game1.MyCallcenter.MyBuildings[i].PositionGrid + new Vector2(45, 0));

                            tmp_FacilityDistance = Math.Abs(tmp_FacilityVec.Length());
                            tmp_TargetDistance = Math.Abs((Position - tmp_TargetV).Length());
                            if (tmp_FacilityDistance < tmp_TargetDistance)
                            {
                                //If Closer Than Existing
                                tmp_TargetV = Game1.MyCallcenter.MyBuildings[i].PositionGrid + new Vector2(45, 0);
                                tmp_TargetFloor = Game1.MyCallcenter.MyBuildings[i].Floor;
                                tmp_TargetX = (int)Game1.MyCallcenter.MyBuildings[i].PositionGrid.X + 47;
                                tmp_TargetBuildingIndex = i;
                                isInside = true;
                            }
                        }
                    }
                }
                

                //Hvis der ikke er nogle elevatorer, flowtubes eller teleporter så går man ikke "over" til den nye boing
                if (Game1.MyCallcenter.MyElevators.Count == 0 && Game1.MyCallcenter.MyFlowTubes.Count == 0 && Game1.MyCallcenter.MyTeleports.Count == 0 && tmp_TargetFloor > 1)
                {
                    // Without any elevator, flow tube or teleport, a facility above floor 1 is
                    // dropped; a floor of -1 then falls back to walking toward home on floor 1,
                    // outside.
                    tmp_TargetFloor = -1;
                }
                //Hvis det ingen frokost/sanitary/recreational buildings er!
                if (tmp_TargetFloor == -1)
                {
                    tmp_TargetFloor = 1;
                    tmp_TargetX = PosX_Home;
                    tmp_TargetV = new Vector2(tmp_TargetX, Position.Y);
                    isInside = false;
                    tmp_TargetBuildingIndex = -1;
                }
            }
            /* Home */
            if (DestinationType == Generals.DestinationTypes.Home)
            {
                // Home is always on floor 1 at PosX_Home and outside the building.
                tmp_TargetFloor = 1;
                tmp_TargetX = PosX_Home;
                isInside = false;
            }
            /* Workplace */
            if (DestinationType == Generals.DestinationTypes.Workplace)
            {
                // The own desk: its building's floor and the workstation X.
                tmp_TargetFloor = Game1.MyCallcenter.MyBuildings[BuildingIndex].Floor;
                tmp_TargetX = (int)Game1.MyCallcenter.MyBuildings[BuildingIndex].Workstations[WorkstationIndex].Position.X;
                isInside = true;
            }
         
            /* Go TO work something */
            if (DestinationType == Generals.DestinationTypes.Work_Workstation)
            {
                tmp_TargetFloor = Game1.MyCallcenter.MyBuildings[(int) Work_WorkingTarget.X].Floor;
                // IT stands 70 px right of the broken desk, janitors at its X; the waypoint Y
                // comes from Generals.GetPositionFromFloor.
                if (WorkerType == Generals.WorkerType.ServiceStaff_IT)
                {
                    tmp_TargetX =(int) Game1.MyCallcenter.MyBuildings[(int)Work_WorkingTarget.X].Workstations[(int)Work_WorkingTarget.Y].Position.X + 70;
                }
                else
                {
                    tmp_TargetX = (int)Game1.MyCallcenter.MyBuildings[(int)Work_WorkingTarget.X].Workstations[(int)Work_WorkingTarget.Y].Position.X;
                }
                
                tmp_TargetV.X = tmp_TargetX;
                tmp_TargetV.Y = Generals.GetPositionFromFloor(tmp_TargetFloor);
                isInside = true;
            }
            /* GO TO work someONE */
            if (DestinationType == Generals.DestinationTypes.Work_Worker)
            {
                // The target worker's current floor, 50 px left of their desk.
                tmp_TargetFloor = Game1.MyCallcenter.MyWorkers[(int)Work_WorkingTarget.X].Floor();

                tmp_TargetX = (int)Game1.MyCallcenter.MyBuildings[Game1.MyCallcenter.MyWorkers[(int)Work_WorkingTarget.X].BuildingIndex].Workstations[Game1.MyCallcenter.MyWorkers[(int)Work_WorkingTarget.X].WorkstationIndex].Position.X - 50;


                tmp_TargetV.X = tmp_TargetX;
                tmp_TargetV.Y = Generals.GetPositionFromFloor(tmp_TargetFloor);
                isInside = true;
            }
            // Leaving a break block comes first, at the current X on the current floor line + 23.
            if (IsInSpecialBlock)
            {
                WalkingTargets.Add(new WalkingTarget { Position = new Vector2(Position.X, Generals.GetFloorYPosition(this.Floor()) + 23), TargetObject = Generals.TargetObjectType.ExitBlock });
            }
            if (!IsInBuilding)
            {
                if (isInside)
                {
                    // From outside, an inside destination starts with reception and then entering
                    // on floor 1's line + 23, 50 px right of the reception.
                    WalkingTargets.Add(new WalkingTarget
                    {
                        TargetObject = Generals.TargetObjectType.Reception,
                        Position = Game1.MyCallcenter.MyBuildings[Reception_BuildingID].Position + new Vector2(50, 0)
                    });
                    WalkingTargets.Add(new WalkingTarget
                    {
                        TargetObject = Generals.TargetObjectType.EnterBuilding,
                        Position = new Vector2(Game1.MyCallcenter.MyBuildings[Reception_BuildingID].Position.X + 50, Generals.GetFloorYPosition(1) + 23)
                    });
                }
            }
            //Move to targetfloor
            if (Floor() != tmp_TargetFloor)
            {
                // "Cant" stays when nothing qualifies, and no floor-change steps are added.
                string tmp_Transporttype = "Cant";
                int tmp_TransportDistance = 1000000;
                int tmp_Transport_ID = -1;
                // Elevators, then flow tubes, then teleports are scanned; the first one found not
                // marked WillDeconstruct is taken whatever its distance, after that only a
                // strictly nearer X to the target replaces it, across all three kinds.
                for (int i = 0; i < Game1.MyCallcenter.MyElevators.Count; i++)
                {
                    if (Math.Abs(Game1.MyCallcenter.MyElevators[i].PositionBottom.X - tmp_TargetX) < tmp_TransportDistance ||
                        tmp_Transport_ID == -1)
                    {
                        if (!Game1.MyCallcenter.MyElevators[i].WillDeconstruct)
                        {
                            tmp_Transport_ID = i;
                            tmp_TransportDistance =
                                Math.Abs((int) Game1.MyCallcenter.MyElevators[i].PositionBottom.X - tmp_TargetX);
                            tmp_Transporttype = "Elevator";
                        }
                    }
                }
                for (int i = 0; i < Game1.MyCallcenter.MyFlowTubes.Count; i++)
                {
                    if (Math.Abs(Game1.MyCallcenter.MyFlowTubes[i].Position.X - tmp_TargetX) < tmp_TransportDistance ||
                        tmp_Transport_ID == -1)
                    {
                        if (!Game1.MyCallcenter.MyFlowTubes[i].WillDeconstruct)
                        {
                            tmp_Transport_ID = i;
                            tmp_TransportDistance = Math.Abs((int) Game1.MyCallcenter.MyFlowTubes[i].Position.X - tmp_TargetX);
                            tmp_Transporttype = "FlowTube";
                        }
                    }
                }
                for (int i = 0; i < Game1.MyCallcenter.MyTeleports.Count; i++)
                {
                    if (Math.Abs(Game1.MyCallcenter.MyTeleports[i].Position.X - tmp_TargetX) < tmp_TransportDistance ||
                        tmp_Transport_ID == -1)
                    {
                        if (!Game1.MyCallcenter.MyTeleports[i].WillDeconstruct)
                        {
                            tmp_Transport_ID = i;
                            tmp_TransportDistance = Math.Abs((int) Game1.MyCallcenter.MyTeleports[i].Position.X - tmp_TargetX);
                            tmp_Transporttype = "Teleport";
                        }
                    }
                }
               
                if (tmp_Transporttype == "Elevator")
                {
                    // The side is judged from where the worker will be: the door X when the route
                    // so far ends with EnterBuilding, otherwise the current X.
                    int tmp_Elevator_Pos = (int) Position.X;
                    if (this.WalkingTargets.Count > 0)
                    {
                        if (this.WalkingTargets[this.WalkingTargets.Count - 1].TargetObject == Generals.TargetObjectType.EnterBuilding)
                        {
                            //Come inside the building
                            tmp_Elevator_Pos = (int) this.WalkingTargets[this.WalkingTargets.Count - 1].Position.X;
                        }
                    }
                    //Make it look nice about the entrance
                    if ((int) Game1.MyCallcenter.MyElevators[tmp_Transport_ID].PositionBottom.X > tmp_Elevator_Pos)
                    {
                        // An elevator to the right puts the waiting spot 40 to about 140 px left
                        // of it; otherwise it is a quarter block width plus up to about 100 px to
                        // the right.
                        X_PlacementOffset = -40 - (Generals.rnd.Next(0, 100));

                    }
                    else
                    {
                        X_PlacementOffset = Generals.block_Width/4 + (Generals.rnd.Next(0, 100));
                    }

                    // The same order goes to the Elevator and ElevatorCart waypoints, and the
                    // Floor waypoint receives it on arrival; StartFloor is the current floor even
                    // when the worker first enters from outside.
                    Generals.ElevatorOrder tmp_NewOrder = new Generals.ElevatorOrder
                    {
                        StartFloor = this.Floor(),
                        EndFloor = tmp_TargetFloor,
                        WorkerIndex = this.WorkerIndex,
                        ElevatorIndex = tmp_Transport_ID,
                        OrderTime = Game1.MyCallcenter.Game_Time
                    };
                    WalkingTargets.Add(new WalkingTarget
                    {
                        TargetObject = Generals.TargetObjectType.Elevator,
                        Position = Game1.MyCallcenter.MyElevators[tmp_Transport_ID].PositionBottom + new Vector2(X_PlacementOffset, 0),
                        ElevatorOrder = tmp_NewOrder
                    });
                    // The spot inside the cart is a random X between 10 and a quarter block width
                    // minus 50.
                    WalkingTargets.Add(new WalkingTarget
                    {
                        TargetObject = Generals.TargetObjectType.ElevatorCart,
                        Position = Game1.MyCallcenter.MyElevators[tmp_Transport_ID].PositionBottom + new Vector2(Generals.rnd.Next(10, Generals.block_Width/4-50), 0),
                        ElevatorOrder = tmp_NewOrder
                    });

                    // The Floor waypoint has no position; it is completed by the riding check in
                    // Update once the ordered cart waits at EndFloor.
                    WalkingTargets.Add(new WalkingTarget { TargetObject = Generals.TargetObjectType.Floor });

                    

                }
                if (tmp_Transporttype == "FlowTube")
                {
                    // The tube entrance is 60 px right of the tube; the Floor waypoint keeps the
                    // target floor number in Position.Y and the tube index in AdditionalID.
                    WalkingTargets.Add(new WalkingTarget
                    {
                        TargetObject = Generals.TargetObjectType.FlowTube,
                        Position = Game1.MyCallcenter.MyFlowTubes[tmp_Transport_ID].Position + new Vector2(60, 0),
                        IsFlowTube = true
                    });
                    if (tmp_TargetFloor > this.Floor())
                    {
                        WalkingTargets.Add(new WalkingTarget
                        {
                            TargetObject = Generals.TargetObjectType.Floor,
                            Position = new Vector2(0, tmp_TargetFloor),
                            AdditionalID = tmp_Transport_ID,
                            GoingUp = true,
                            IsFlowTube = true
                        });
                    }
                    else
                    {
                        WalkingTargets.Add(new WalkingTarget
                        {
                            TargetObject = Generals.TargetObjectType.Floor,
                            Position = new Vector2(0, tmp_TargetFloor),
                            AdditionalID = tmp_Transport_ID,
                            GoingUp = false,
                            IsFlowTube = true
                        });
                    }
                }
                if (tmp_Transporttype == "Teleport")
                {
                    // The teleport waypoint stores the target floor number as its Y, which the
                    // Teleport arrival adds to the passenger target list.
                    WalkingTargets.Add(new WalkingTarget
                    {
                        TargetObject = Generals.TargetObjectType.Teleport,
                        Position = new Vector2(Game1.MyCallcenter.MyTeleports[tmp_Transport_ID].Position.X + 60, tmp_TargetFloor),
                        AdditionalID = tmp_Transport_ID,
                        IsTeleport = true
                    });
                    WalkingTargets.Add(new WalkingTarget
                    {
                        TargetObject = Generals.TargetObjectType.Floor,
                        Position = new Vector2(0, tmp_TargetFloor),
                        IsTeleport = true,
                        AdditionalID = tmp_Transport_ID
                    });
                }
            }
            // From inside to an outside destination, the route passes reception and exits 50 ± 10
            // px right of it, 50 px down.
            if (IsInBuilding && !isInside)
            {
                WalkingTargets.Add(new WalkingTarget
                {
                    BuildingID = Reception_BuildingID,
                    TargetObject = Generals.TargetObjectType.Reception,
                    Position = Game1.MyCallcenter.MyBuildings[Reception_BuildingID].Position + new Vector2(50, 0)
                });
                WalkingTargets.Add(new WalkingTarget
                {
                    TargetObject = Generals.TargetObjectType.ExitBuilding,
                    Position = Game1.MyCallcenter.MyBuildings[Reception_BuildingID].Position + new Vector2(50 + (Generals.rnd.Next(-10, 11)), 50)
                });
            }
            //Go To BuildingType or Home    
            if (DestinationType == Generals.DestinationTypes.Home)
            {
                WalkingTargets.Add(new WalkingTarget
                {
                    Position = new Vector2(PosX_Home, 1),
                    TargetObject = Generals.TargetObjectType.Home
                });
            }
            if (DestinationType == Generals.DestinationTypes.Workplace)
            {
                WalkingTargets.Add(new WalkingTarget
                {
                    Position = Game1.MyCallcenter.MyBuildings[this.BuildingIndex].Workstations[this.WorkstationIndex].Position,
                    TargetObject = Generals.TargetObjectType.Workplace
                });
            }
            if (DestinationType == Generals.DestinationTypes.Work_Workstation)
            {
                WalkingTargets.Add(new WalkingTarget
                {
                    Position = tmp_TargetV,
                    TargetObject = Generals.TargetObjectType.Work_Workplace
                });
            }
            if (DestinationType == Generals.DestinationTypes.Work_Worker)
            {
                WalkingTargets.Add(new WalkingTarget
                {
                    Position = tmp_TargetV,
                    TargetObject = Generals.TargetObjectType.Work_Worker
                });
            }
            if (DestinationType == Generals.DestinationTypes.Cafe)
            {
                WalkingTargets.Add(new WalkingTarget
                {
                    Position = tmp_TargetV,
                    TargetObject = Generals.TargetObjectType.Lunchplace,
                    BuildingID = tmp_TargetBuildingIndex
                });
            }
            if (DestinationType == Generals.DestinationTypes.Recreation)
            {
                WalkingTargets.Add(new WalkingTarget
                {
                    Position = tmp_TargetV,
                    TargetObject = Generals.TargetObjectType.RecreationPlace,
                    BuildingID = tmp_TargetBuildingIndex
                });
            }
            if (DestinationType == Generals.DestinationTypes.Sanitary)
            {
                WalkingTargets.Add(new WalkingTarget
                {
                    Position = tmp_TargetV,
                    TargetObject = Generals.TargetObjectType.SanitaryPlace,
                    BuildingID = tmp_TargetBuildingIndex
                });
            }
            if (DestinationType == Generals.DestinationTypes.Building)
            {
                WalkingTargets.Add(new WalkingTarget
                {
                    Position = tmp_TargetV,
                    TargetObject = Generals.TargetObjectType.Building,
                    BuildingID = tmp_TargetBuildingIndex
                });
            }
            // Break buildings get a final EnterBlock step 10 px below the facility point; it is
            // what switches the state to Lunching, Recreation or Sanitary.
            if (DestinationType == Generals.DestinationTypes.Cafe || DestinationType == Generals.DestinationTypes.Recreation || DestinationType == Generals.DestinationTypes.Sanitary)
            {
                if (tmp_TargetBuildingIndex > -1)
                {
                    WalkingTargets.Add(new WalkingTarget
                        {
                            Position = tmp_TargetV + new Vector2(0, 10),
                            TargetObject = Generals.TargetObjectType.EnterBlock,
                            BuildingID = tmp_TargetBuildingIndex
                        });
                }
            }
        }

        /// <summary>
        /// Two-phase search. With an empty candidate list, it collects agents at occupied desks
        /// within one floor and six 150 px columns of the own building who are Working, not managed
        /// or coached, and not the last one visited. With candidates present, one random pick per
        /// call is rechecked and either targeted or discarded. An empty scan sends the worker back
        /// to the desk.
        /// </summary>
        public void GetManagerAndCoachWork()
        {
            if (Worker_Target_List.Count == 0)
            {
                for (int i = 0; i < Game1.MyCallcenter.MyBuildings.Count; i++)
                {
                    if (Game1.MyCallcenter.MyBuildings[i].Floor >= (Floor() - 1) &&
                        Game1.MyCallcenter.MyBuildings[i].Floor <= (Floor() + 1))
                    {
                        // A building at grid X 900 is column 6, so columns 0 through 12 qualify.
                        int tmp_OwnColumn = (int) Game1.MyCallcenter.MyBuildings[BuildingIndex].PositionGrid.X/150;
                        int tmp_BuildingColumn = (int) Game1.MyCallcenter.MyBuildings[i].PositionGrid.X/150;
                        if (tmp_BuildingColumn <= tmp_OwnColumn + 6 && tmp_BuildingColumn >= tmp_OwnColumn - 6)
                        {
                            if ((int) Game1.MyCallcenter.MyBuildings[i].BuildingType < 3)
                            {
                                for (int ii = 0; ii < Game1.MyCallcenter.MyBuildings[i].Workstations.Length; ii++)
                                {
                                    if (Game1.MyCallcenter.MyBuildings[i].Workstations[ii].Occupied)
                                    {
                                            if (Game1.MyCallcenter.MyWorkers[
                                                Game1.MyCallcenter.MyBuildings[i].Workstations[ii].WorkerListIndex]
                                                .WorkerState == Generals.WorkerStates.Working)
                                            {
                                                if (Game1.MyCallcenter.MyWorkers[
                                                        Game1.MyCallcenter.MyBuildings[i].Workstations[ii]
                                                            .WorkerListIndex].WorkerType ==
                                                    Generals.WorkerType.OperationalStaff_BackofficeAgent ||
                                                    Game1.MyCallcenter.MyWorkers[
                                                        Game1.MyCallcenter.MyBuildings[i].Workstations[ii]
                                                            .WorkerListIndex].WorkerType ==
                                                    Generals.WorkerType.OperationalStaff_CallCenterAgent ||
                                                    Game1.MyCallcenter.MyWorkers[
                                                        Game1.MyCallcenter.MyBuildings[i].Workstations[ii]
                                                            .WorkerListIndex].WorkerType ==
                                                    Generals.WorkerType.OperationalStaff_TelemarketingAgent)
                                                {
                                                    if (!Game1.MyCallcenter.MyWorkers[
                                                        Game1.MyCallcenter.MyBuildings[i].Workstations[ii]
                                                            .WorkerListIndex].IsBeingManaged
                                                        && !Game1.MyCallcenter.MyWorkers[
                                                        Game1.MyCallcenter.MyBuildings[i].Workstations[ii]
                                                            .WorkerListIndex].IsBeingManaged
                                                        && !Game1.MyCallcenter.MyWorkers[
                                                        Game1.MyCallcenter.MyBuildings[i].Workstations[ii]
                                                            .WorkerListIndex].IsBeingManaged &&
                                                        !Game1.MyCallcenter.MyWorkers[
                                                        Game1.MyCallcenter.MyBuildings[i].Workstations[ii]
                                                            .WorkerListIndex].IsBeingCoached &&
                                                        this.LastBeingManagedOrCoached !=
                                                        Game1.MyCallcenter.MyBuildings[i].Workstations[ii]
                                                            .WorkerListIndex)
                                                    {
                                                        Worker_Target_List.Add(
                                                            Game1.MyCallcenter.MyBuildings[i].Workstations[ii]
                                                                .WorkerListIndex);
                                                    }
                                                }
                                            }
                                    }
                                }
                            }
                        }
                    }
                }
                // No candidates: return to the desk unless already at its X and on its floor.
                if (Worker_Target_List.Count == 0)
                {
                    if (Position.X != Game1.MyCallcenter.MyBuildings[BuildingIndex].Workstations[WorkstationIndex].Position.X || Floor() != Game1.MyCallcenter.MyBuildings[BuildingIndex].Floor)
                    {
                        GoToDestination(Generals.DestinationTypes.Workplace);
                    }
                }
            }
            else
            {
                int RndTarget = Generals.rnd.Next(0, Worker_Target_List.Count);
                if (Game1.MyCallcenter.MyWorkers[Worker_Target_List[RndTarget]].WorkerState ==
                    Generals.WorkerStates.Working && !Game1.MyCallcenter.MyWorkers[Worker_Target_List[RndTarget]].IsBeingManaged
                    && !Game1.MyCallcenter.MyWorkers[Worker_Target_List[RndTarget]].IsBeingCoached)
                {
                    // The target is stored as (worker index, 0) and remembered so it is skipped on
                    // the next scan.
                    Work_WorkingTarget = new Vector2(Worker_Target_List[RndTarget], 0);
                    this.LastBeingManagedOrCoached = Worker_Target_List[RndTarget];
                    Worker_Target_List.RemoveAt(RndTarget);
                    GoToDestination(Generals.DestinationTypes.Work_Worker);
                }
                else
                {
                    Worker_Target_List.RemoveAt(RndTarget);
                }
            }
        }

        /// <summary>
        /// Runs only while idle. The first pass takes the first unassigned broken workstation in a
        /// living building whose occupant is Working, so staffed desks go first; the second pass
        /// accepts any unassigned broken one. ITAssigned is set at once so other IT workers skip
        /// it.
        /// </summary>
        public void GetITTechWork()
        {
            if (Work_WorkingTarget.X == -1)
            {
                bool AssignedTarget = false;

                for (int i = 0; i < Game1.MyCallcenter.MyBrokenWorkstations.Count; i++)
                {
                    if (!Game1.MyCallcenter.MyBuildings[(int) Game1.MyCallcenter.MyBrokenWorkstations[i].X].Workstations[
                        (int) Game1.MyCallcenter.MyBrokenWorkstations[i].Y].ITAssigned)
                    {
                        if (Game1.MyCallcenter.MyBuildings[(int) Game1.MyCallcenter.MyBrokenWorkstations[i].X].Alive)
                        {
                            if (
                                Game1.MyCallcenter.MyBuildings[(int) Game1.MyCallcenter.MyBrokenWorkstations[i].X]
                                    .Workstations[(int) Game1.MyCallcenter.MyBrokenWorkstations[i].Y].WorkerListIndex > -1)
                            {
                                if (
                                    Game1.MyCallcenter.MyWorkers[
                                        Game1.MyCallcenter.MyBuildings[(int) Game1.MyCallcenter.MyBrokenWorkstations[i].X]
                                            .Workstations[(int) Game1.MyCallcenter.MyBrokenWorkstations[i].Y]
                                            .WorkerListIndex].WorkerState == Generals.WorkerStates.Working)
                                {
                                    Work_WorkingTarget = Game1.MyCallcenter.MyBrokenWorkstations[i];
                                    Game1.MyCallcenter.MyBuildings[(int) Work_WorkingTarget.X].Workstations[
                                        (int) Work_WorkingTarget.Y].ITAssigned = true;
                                    GoToDestination(Generals.DestinationTypes.Work_Workstation);
                                    AssignedTarget = true;
                                    break;
                                }
                            }
                        }
                    }
                }

                if (!AssignedTarget)
                {
                    for (int i = 0; i < Game1.MyCallcenter.MyBrokenWorkstations.Count; i++)
                    {
                        if (!Game1.MyCallcenter.MyBuildings[(int) Game1.MyCallcenter.MyBrokenWorkstations[i].X].Workstations[
                            (int) Game1.MyCallcenter.MyBrokenWorkstations[i].Y].ITAssigned)
                        {
                            if (Game1.MyCallcenter.MyBuildings[(int) Game1.MyCallcenter.MyBrokenWorkstations[i].X].Alive)
                            {
                                Work_WorkingTarget = Game1.MyCallcenter.MyBrokenWorkstations[i];
                                Game1.MyCallcenter.MyBuildings[(int) Work_WorkingTarget.X].Workstations[
                                    (int) Work_WorkingTarget.Y].ITAssigned = true;
                                GoToDestination(Generals.DestinationTypes.Work_Workstation);
                                break;
                            }
                        }
                    }
                }

                // No job found: return to the desk unless already at its X and on its floor.
                if (Work_WorkingTarget == new Vector2(-1, -1))
                {
                    //Down at workplace
                    if (Position.X != Game1.MyCallcenter.MyBuildings[BuildingIndex].Workstations[WorkstationIndex].Position.X || Floor() != Game1.MyCallcenter.MyBuildings[BuildingIndex].Floor)
                    {
                        GoToDestination(Generals.DestinationTypes.Workplace);
                    }
                }
            }
        }

        /// <summary>
        /// Reserves the most worn building for this worker and walks there. The Y roll becomes the
        /// waypoint's Y and is wider for office, call-centre and service buildings (from 0 instead
        /// of 2); without a building the worker returns to the desk.
        /// </summary>
        public void GetHandymanWork()
        {
            int tmp_GetDeterioratedBuilding = GetWork_DeterioratedBuilding();
            if (tmp_GetDeterioratedBuilding > -1)
            {
                Game1.MyCallcenter.MyBuildings[tmp_GetDeterioratedBuilding].HandyMan_AssignedID = this.WorkerIndex;
                this.Work_WorkingTarget.X = tmp_GetDeterioratedBuilding;
                Work_WorkingTarget.Y = Generals.rnd.Next(2, 5);
                if (Game1.MyCallcenter.MyBuildings[tmp_GetDeterioratedBuilding].BuildingType == Generals.BuildingTypes.Office || Game1.MyCallcenter.MyBuildings[tmp_GetDeterioratedBuilding].BuildingType == Generals.BuildingTypes.Callcenter || Game1.MyCallcenter.MyBuildings[tmp_GetDeterioratedBuilding].BuildingType == Generals.BuildingTypes.Service)
                {
                    Work_WorkingTarget.Y = Generals.rnd.Next(0, 5);
                }
                GoToDestination(Generals.DestinationTypes.Building);
            }
            else
            {
                this.Work_WorkingTarget = new Vector2(-1, -1);
            }
            if (Work_WorkingTarget == new Vector2(-1, -1))
            {
                //Down at workplace
                if (Position.X != Game1.MyCallcenter.MyBuildings[BuildingIndex].Workstations[WorkstationIndex].Position.X || Floor() != Game1.MyCallcenter.MyBuildings[BuildingIndex].Floor)
                {
                    GoToDestination(Generals.DestinationTypes.Workplace);
                }
            }
        }
        /// <summary>
        /// Scans living buildings whose type value is below 3 and their first four workstations for
        /// trash above 3, unreserved and with no worker present, skipping the own desk. The first
        /// match is reserved and walked to: building 2, desk 1 with 4.5 trash becomes target (2,
        /// 1).
        /// </summary>
        public void GetJanitorWork()
        {
            for (int i = 0; i < Game1.MyCallcenter.MyBuildings.Count; i++)
            {
                if (Game1.MyCallcenter.MyBuildings[i].Alive)
                {
                     for (int ii = 0; ii < 4; ii++)
                        {
                            if ((int)Game1.MyCallcenter.MyBuildings[i].BuildingType < 3)
                            {
                                if (Game1.MyCallcenter.MyBuildings[i].Workstations[ii].TrashAmount > 3 && !Game1.MyCallcenter.MyBuildings[i].Workstations[ii].JanitorAssigned && !Game1.MyCallcenter.MyBuildings[i].Workstations[ii].isWorkerPresent)
                                {
                                    if (i != this.BuildingIndex || ii != this.WorkstationIndex)
                                    {
                                        Game1.MyCallcenter.MyBuildings[i].Workstations[ii].JanitorAssigned = true;
                                        Work_WorkingTarget = new Vector2(i, ii);
                                        GoToDestination(Generals.DestinationTypes.Work_Workstation);
                                        break;
                                    }
                                }
                            }
                        }
                        // The inner break only leaves the workstation loop; this stops the
                        // building loop once a target is set.
                        if (Work_WorkingTarget.X > -1) break;
                        
                }

            }
            if (Work_WorkingTarget.X == -1)
            {
                //Down at workplace
                if (Position.X != Game1.MyCallcenter.MyBuildings[BuildingIndex].Workstations[WorkstationIndex].Position.X || Floor() != Game1.MyCallcenter.MyBuildings[BuildingIndex].Floor)
                {
                    GoToDestination(Generals.DestinationTypes.Workplace);
                }
            }
        }

        /// <summary>
        /// Deletes every transport order carrying this worker's index from every cart of every
        /// elevator.
        /// </summary>
        public void RemoveFromElevatorOrder()
        {
            for (int i = 0; i < Game1.MyCallcenter.MyElevators.Count; i++)
            {
                for (int ii = 0; ii < Game1.MyCallcenter.MyElevators[i].CartList.Count; ii++)
                {
                    //Gå igennem carts order transports listen, (tjek om der er nogen med sit dovendyr index ID)
                    for (int iii = 0; iii < Game1.MyCallcenter.MyElevators[i].CartList[ii].TransportOrders.Count; iii++)
                    {
                        if (Game1.MyCallcenter.MyElevators[i].CartList[ii].TransportOrders[iii].WorkerIndex == this.WorkerIndex)
                        {
                            Game1.MyCallcenter.MyElevators[i].CartList[ii].TransportOrders.RemoveAt(iii);
                            // Stepping back after RemoveAt keeps the order that slid into the
                            // freed slot from being skipped.
                            iii--; //Pretty Awesome
                        }

                    }
                }
            }
        }
        /// <summary>
        /// Removes this worker's index from the passenger lists of every cart; after a match the
        /// scan starts over near the front of that list.
        /// </summary>
        public void RemoveFromPassengerList()
        {
            for (int i = 0; i < Game1.MyCallcenter.MyElevators.Count; i++)
            {
                for (int ii = 0; ii < Game1.MyCallcenter.MyElevators[i].CartList.Count; ii++)
                {
                    for (int iii = 0; iii < Game1.MyCallcenter.MyElevators[i].CartList[ii].PassengerList.Count; iii++)
                    {
                        if (Game1.MyCallcenter.MyElevators[i].CartList[ii].PassengerList[iii] == this.WorkerIndex)
                        {
                            Game1.MyCallcenter.MyElevators[i].CartList[ii].PassengerList.RemoveAt(iii);
                            iii = 0;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Income per work item: the client's price for the channel, +2 at Level3, plus the
        /// building's upgrade value, then multiplied by the manager's upgrade value + 2 while
        /// managed. Price 5, Level3 and building upgrade 1 give 8; a manager at value 1 makes it
        /// 24.
        /// </summary>
        public void GetPaid()
        {
            int tmp_Pay=0;
            if (this.WorkerType == Generals.WorkerType.OperationalStaff_CallCenterAgent) tmp_Pay += Game1.MyCallcenter.MyClients[ClientID()].Price_IB;
            if (WorkerType == Generals.WorkerType.OperationalStaff_BackofficeAgent) tmp_Pay += Game1.MyCallcenter.MyClients[ClientID()].Price_BO;
            if (WorkerType == Generals.WorkerType.OperationalStaff_TelemarketingAgent) tmp_Pay += Game1.MyCallcenter.MyClients[ClientID()].Price_OB;
            if (WorkerType == Generals.WorkerType.OperationalStaff_TelemarketingAgent)
            {
                // Telemarketing also costs the client 0.15 of operational expense per item.
                Game1.MyCallcenter.MyClients[this.ClientID()].Stats[0].Expenses_Operational -= 0.15f;
                this.Stats_CostLifetime += 0.15f;
            }
            if (WorkerUpgrade == Generals.Upgrades.Level3) tmp_Pay+=2;
            tmp_Pay += (int)Game1.MyCallcenter.MyBuildings[BuildingIndex].BuildingUpgrade;

            if (IsBeingManaged)
            {
                tmp_Pay *= (int) Game1.MyCallcenter.MyWorkers[this.BeingManagedOrCoachedBy_Index].WorkerUpgrade + 2;
            }

           
            MoneyEffect.MoneyItemList.Add(new MoneyItem(tmp_Pay, this.Position));

            // One offered item on the channel becomes done and the pay is booked as that channel's
            // income.
            if (this.WorkerType == Generals.WorkerType.OperationalStaff_CallCenterAgent)
            {
                Game1.MyCallcenter.MyClients[ClientID()].Stats[0].Offered_Inbound -= 1;
                Game1.MyCallcenter.MyClients[ClientID()].Stats[0].Done_Inbound += 1;
                Game1.MyCallcenter.MyClients[ClientID()].Stats[0].Income_Inbound += tmp_Pay;
            }
            if (WorkerType == Generals.WorkerType.OperationalStaff_TelemarketingAgent)
            {
                Game1.MyCallcenter.MyClients[ClientID()].Stats[0].Offered_Outbound -= 1;
                Game1.MyCallcenter.MyClients[ClientID()].Stats[0].Done_Outbound += 1;
                Game1.MyCallcenter.MyClients[ClientID()].Stats[0].Income_Outbound += tmp_Pay;
            }
            if (WorkerType == Generals.WorkerType.OperationalStaff_BackofficeAgent)
            {
                Game1.MyCallcenter.MyClients[ClientID()].Stats[0].Offered_Backoffice -= 1;
                Game1.MyCallcenter.MyClients[ClientID()].Stats[0].Done_Backoffice += 1;
                Game1.MyCallcenter.MyClients[ClientID()].Stats[0].Income_Backoffice += tmp_Pay;
            }
            Game1.MyCallcenter.Game_Cash += tmp_Pay;
            Stats_EarningsToday += tmp_Pay;
            Stats_EarningsLifetime += tmp_Pay;
            this.PlaySound();
        }

        /// <summary>
        /// Silent at zero volume or when not Working; call agents play the inbound sound,
        /// telemarketers the outbound sound, and everyone else the keyboard sound.
        /// </summary>
        public void PlaySound()
        {
            if (Sound_Volume == 0) return;
            if (this.WorkerState == Generals.WorkerStates.Working)
            {
                if (this.WorkerType == Generals.WorkerType.OperationalStaff_CallCenterAgent)
                {
                    Generals.Play_Inbound(this.Sound_Volume, this.Sound_Pan);
                    return;
                }
                if (this.WorkerType == Generals.WorkerType.OperationalStaff_TelemarketingAgent)
                {
                    Generals.Play_Outbound(this.Sound_Volume, this.Sound_Pan);
                    return;
                }
                Generals.Play_Keyboard(this.Sound_Volume, this.Sound_Pan);
            }
        }

        /// <summary>
        /// Frees the workstation, replaces the route with one home, sets Fired or Quitted, logs the
        /// absence, deletes the worker's first vacation request and clears handyman reservations
        /// and management links pointing at this worker index.
        /// </summary>
        public void QuitPermanent(bool isFired)
        {
            Game1.MyCallcenter.AntalNotifyers++;
            GameProperties.BlinkHRButton = true;

            QuitReason = Generals.rnd.Next(0, Generals.QuittingReasons.Count());

            Game1.MyCallcenter.MyBuildings[BuildingIndex].Workstations[WorkstationIndex].WorkerListIndex = -1;
            Game1.MyCallcenter.MyBuildings[BuildingIndex].Workstations[WorkstationIndex].Occupied = false;
            this.WalkingTargets.Clear();
            // The route was cleared just above and the state set to Working, so GoToDestination
            // builds a fresh route home instead of returning early.
            this.WorkerState = Generals.WorkerStates.Working;
            this.GoToDestination(Generals.DestinationTypes.Home);

            // Except on the Lifetime day, mood drops a further 10; the null thought makes SetMood
            // skip the thought list.
            if (Lifetime != Game1.MyCallcenter.Day)
            {
                this.SetMood(-10.0f, null, Generals.WorkerEmotions.PissedOff);
            }
            if (isFired)
            {
                Fired = true;
            }
            else
            {
                Quitted = true;
            }
            Generals.AbsenceStates tmp_Reason = Generals.AbsenceStates.Quit;
            if (Fired) tmp_Reason = Generals.AbsenceStates.Fired;
            //Slet deres vacation request;
            int i;
            // Only the first matching vacation request is removed.
            for (i = 0; i < Game1.MyCallcenter.MyVacationRequests.Count; i++)
            {
                if (Game1.MyCallcenter.MyVacationRequests[i].WorkerID == this.WorkerIndex)
                {
                    Game1.MyCallcenter.MyVacationRequests.RemoveAt(i);
                    break;
                }
            }
            Game1.MyCallcenter.MyAbsences.Insert(0, new AbcenceItem { WorkerID = this.WorkerIndex, AbsenceReason = tmp_Reason, Day = Game1.MyCallcenter.Day });


            for (i = 0; i < Game1.MyCallcenter.MyBuildings.Count; i++)
            {
                if (Game1.MyCallcenter.MyBuildings[i].HandyMan_AssignedID == this.WorkerIndex)
                {
                    Game1.MyCallcenter.MyBuildings[i].HandyMan_AssignedID = -1;
                }
            }
            // Workers this one was managing or coaching get both flags cleared and their link set
            // to -1, so they can be visited again.
            for (i = 0; i < Game1.MyCallcenter.MyWorkers.Count; i++)
            {
                if (Game1.MyCallcenter.MyWorkers[i].BeingManagedOrCoachedBy_Index == this.WorkerIndex)
                {
                    Game1.MyCallcenter.MyWorkers[i].IsBeingCoached = false;
                    Game1.MyCallcenter.MyWorkers[i].IsBeingManaged = false;
                    Game1.MyCallcenter.MyWorkers[i].BeingManagedOrCoachedBy_Index = -1;
                }
            }
        }

        /// <summary>
        /// Floor number derived from Position.Y, used for routing, transport boarding and the
        /// manager search window.
        /// </summary>
        public int Floor()
        {
            return (Generals.GetFloorFromPosition(Position.Y));
        }
        /// <summary>
        /// Base pay plus Salary_Additional; this is what Update deducts when paying.
        /// </summary>
        public int Salary_Total()
        {

            int tmp_Salary = Salary_Base();
            tmp_Salary += Salary_Additional;
            return tmp_Salary;
        }

        /// <summary>
        /// Shop-table salary for the worker's category and item, +10 per upgrade value, +1 per 10
        /// days employed: a table value of 50 at upgrade value 2 after 35 days gives 50 + 20 + 3 =
        /// 73.
        /// </summary>
        public int Salary_Base()
        {
            int tmp_Salary = ShopMenu.ShopName_Salary[(int)GetCategoryAndItem().X][(int)GetCategoryAndItem().Y];
            tmp_Salary += 10 * (int)WorkerUpgrade;
            int tmp_SeniorityPay = (Stats_EmployedForDays / 10);
            return tmp_Salary + tmp_SeniorityPay;
        }
        /// <summary>
        /// Salary_Total plus the pending Salary_Change; nothing is applied here.
        /// </summary>
        public int Salary_GetChange()
        {
            return Salary_Total() + Salary_Change;
        }

        /// <summary>
        /// Returns the desk X with the building's floor number as Y, not a pixel Y.
        /// </summary>
        public Vector2 WorkstationPosition()
        {
            return (new Vector2(Game1.MyCallcenter.MyBuildings[BuildingIndex].Workstations[WorkstationIndex].Position.X, Game1.MyCallcenter.MyBuildings[BuildingIndex].Floor));
        }

        /// <summary>
        /// Outside the shift window it returns false and changes nothing. Inside it, IT drops its
        /// ITAssigned reservation without changing state; a manager or coach clears both flags on a
        /// target mid-job, cancels any route not yet in an elevator and returns to Working with no
        /// target. A manager or coach riding an elevator also gets false.
        /// </summary>
        public bool FreeOverheadStaffWork()
        {
            if (Game1.MyCallcenter.Game_Time.TimeOfDay >= Time_StartWork.TimeOfDay &&
                Game1.MyCallcenter.Game_Time.TimeOfDay <= Time_EndsWork.TimeOfDay)
            {
            }
            else
            {
                return false;
            }
            if (WorkerType == Generals.WorkerType.ServiceStaff_IT)
            {
                // Only the reservation is released; the IT worker's target and state are left for
                // the caller to reset.
                if (Work_WorkingTarget != new Vector2(-1, -1))
                {
                    Game1.MyCallcenter.MyBuildings[(int) Work_WorkingTarget.X].Workstations[(int) Work_WorkingTarget.Y].ITAssigned
                        = false;
                }
            }
            if (WorkerType == Generals.WorkerType.OperationalStaff_Manager ||
                WorkerType == Generals.WorkerType.OperationalStaff_Coach)
            {
                if (WorkerState == Generals.WorkerStates.Work_Working)
                {
                    Game1.MyCallcenter.MyWorkers[(int) Work_WorkingTarget.X].IsBeingManaged = false;
                    Game1.MyCallcenter.MyWorkers[(int)Work_WorkingTarget.X].IsBeingCoached = false;
                }
                // A walking manager or coach loses the route, orders and passenger entries, unless
                // already in an elevator, where pulling out is refused.
                if (this.WorkerState == Generals.WorkerStates.GoingSomewhere)
                {
                    if (!this.IsInElevator)
                    {
                        this.RemoveFromElevatorOrder();
                        this.RemoveFromPassengerList();
                        this.WalkingTargets.Clear();
                    }
                    else
                    {
                        return false;
                    }
                }
                Work_WorkingTarget.X = -1;
                Work_WorkingTarget.Y = -1;
                WorkerState = Generals.WorkerStates.Working;
            }
            return true;
        }

        /// <summary>
        /// Client index of the building the worker sits in; agent pay, stats and second-line
        /// matching all go through it.
        /// </summary>
        public int ClientID()
        {
            return Game1.MyCallcenter.MyBuildings[BuildingIndex].ClientListID;
        }

        /// <summary>
        /// Parses Generals.StringNumbers for the worker type: the first character is the shop
        /// category (X) and the rest the item (Y), so an entry "23" gives (2, 3).
        /// </summary>
        public Microsoft.Xna.Framework.Vector2 GetCategoryAndItem()
        {
            Microsoft.Xna.Framework.Vector2 tmp_CategoryAndItem = Microsoft.Xna.Framework.Vector2.Zero;
            tmp_CategoryAndItem.X = System.Convert.ToInt16(Generals.StringNumbers[(int)this.WorkerType].Substring(0, 1));
            tmp_CategoryAndItem.Y = System.Convert.ToInt16(Generals.StringNumbers[(int)this.WorkerType].Substring(1));
            return tmp_CategoryAndItem;
        }

        /// <summary>
        /// Lifetime earnings minus lifetime cost truncated to an integer: 1,200 earned against
        /// 350.7 cost gives 850.
        /// </summary>
        public long GetRevenue()
        {
            return (this.Stats_EarningsLifetime - ((int)this.Stats_CostLifetime));
        }

        /// <summary>
        /// Central mood change. A non-zero Salary_Additional adds mood × |Salary_Additional| /
        /// Salary_Base with the bonus's sign: base 100 and bonus +20 turn +0.05 into +0.06 and
        /// -0.05 into -0.04; a cut of 20 does the reverse. Salary_Base must be non-zero when a
        /// bonus is set.
        /// </summary>
        public void SetMood(float mood, string thought, Generals.WorkerEmotions emotion)
        {
            float tmp_MoodToAdd = 0;
            if (Salary_Additional != 0)
            {
                float tmp_MoodPerSalary = mood / Salary_Base();
                tmp_MoodToAdd = tmp_MoodPerSalary*Salary_Additional;
                tmp_MoodToAdd = Math.Abs(tmp_MoodToAdd);
                if (Salary_Additional < 0) tmp_MoodToAdd = -tmp_MoodToAdd;
            }
            
            // A change of exactly 0 leaves Mood untouched, which lets callers post a thought and
            // emotion alone.
            if (mood != 0)
            {
                Mood += mood + tmp_MoodToAdd;
                
            }
            // A thought is stored unless it equals the newest one; an empty list gets it once,
            // because the second test then sees the same text.
            if (thought != null)
            {
                if (ThoughtList.Count == 0)
                {
                    ThoughtList.Insert(0, new Thought { ThoughtText = thought, Mood = mood });
                }
                if (ThoughtList[0].ThoughtText != thought)
                {
                    ThoughtList.Insert(0, new Thought { ThoughtText = thought, Mood = mood });
                }
            }
            ShowEmotion = emotion;
            Timer_Emotion = System.TimeSpan.Zero;
            // The emotion is replaced and its timer restarted on every call, then the list is
            // trimmed to the 14 newest thoughts.
            while (ThoughtList.Count > 14)
            {
                ThoughtList.RemoveAt(14);
            }
            // Mood is capped at 1 but not floored, so large losses such as -10 carry through to
            // the leaving check in Update.
            if (Mood > 1) Mood = 1;
        }

    }

    
}

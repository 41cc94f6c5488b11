using System;
using System.Collections.Generic;
using System.IO;
using System.Linq.Expressions;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;
using Smooth_Operators;

/// <summary>
/// The keys and the mouse of one frame, and the frame itself: Frame runs the game's own
/// Game1.Update, the game started once under Xvfb with its content loaded and the logo passed;
/// whether it is in play or in the front-end menu (GameProperties.GameState) is the test's to set.
/// The keys go where SDL's key events put them, so Keyboard.GetState() reads them; the mouse is
/// what SDL's global mouse state answers, so Mouse.GetState() reads it. Every key edge and click
/// plays the click, so it is made silent.
/// </summary>
static class Input
{
    public static readonly GameTime Tick = new GameTime(TimeSpan.Zero, TimeSpan.FromSeconds(1 / 60.0));

    static readonly MethodInfo SetKeys = typeof(Keyboard).GetMethod("SetKeys", BindingFlags.NonPublic | BindingFlags.Static);
    static readonly MethodInfo Update = typeof(Game1).GetMethod("Update", BindingFlags.NonPublic | BindingFlags.Instance);
    static Game1 game;

    // Read by the stand-in for SDL_GetGlobalMouseState.
    static int pointerX, pointerY, buttons;

    /// <summary>
    /// These keys newly down.
    /// </summary>
    public static void Press(params Keys[] keys)
    {
        Assets.SFX_Click = new SoundEffect(new byte[2], 44100, AudioChannels.Mono);
        SetKeys.Invoke(null, new object[] { new List<Keys>(keys) });
        GameProperties.prevKeyb = new KeyboardState();
    }

    /// <summary>
    /// No key and no button down, and the pointer off every button, after the frame.
    /// </summary>
    public static void Release()
    {
        SetKeys.Invoke(null, new object[] { new List<Keys>() });
        pointerX = pointerY = buttons = 0;
    }

    /// <summary>
    /// One frame of the game with these keys newly down.
    /// </summary>
    public static void Frame(params Keys[] keys)
    {
        Start();
        Press(keys);
        Run();
    }

    /// <summary>
    /// One frame of the game with the left button newly down at (x, y) on the screen.
    /// </summary>
    public static void Click(int x, int y)
    {
        Start();
        Press();
        pointerX = x;
        pointerY = y;
        buttons = 1; // SDL_BUTTON_LMASK
        GameProperties.prevMouse = new MouseState();
        Run();
    }

    static void Run()
    {
        Update.Invoke(game, new object[] { Tick });
        Release();
    }

    static void Start()
    {
        if (game != null)
        {
            return;
        }
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Path.GetTempPath(), "soccc-tests-" + Guid.NewGuid().ToString("N")));
        // The game starts as it does for a player: on the logo, before the content is loaded.
        Generals.GameStates state = GameProperties.GameState;
        GameProperties.GameState = Generals.GameStates.Menu;
        Objectives.ObjectiveList.Clear(); // Initialize adds them
        game = new Game1();
        game.RunOneFrame(); // the window, the graphics device, Initialize and LoadContent
        Assets.LoadAssets(game.Content);
        Menu.MenuState = Menu.MenuStates.MainMenu;
        GameProperties.GameState = state;

        // Mouse.GetState() asks SDL for the global mouse state of the game's window: here a
        // window at the screen's origin, and the question goes to a stand-in.
        typeof(Mouse).GetField("PrimaryWindow", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, new Window());
        FieldInfo getGlobalState = typeof(Mouse).Assembly.GetType("Sdl+Mouse").GetField("GetGlobalState");
        ParameterExpression x = Expression.Parameter(typeof(int).MakeByRefType());
        ParameterExpression y = Expression.Parameter(typeof(int).MakeByRefType());
        Expression body = Expression.Block(
            Expression.Assign(x, Expression.Field(null, typeof(Input).GetField(nameof(pointerX), BindingFlags.NonPublic | BindingFlags.Static))),
            Expression.Assign(y, Expression.Field(null, typeof(Input).GetField(nameof(pointerY), BindingFlags.NonPublic | BindingFlags.Static))),
            Expression.Convert(Expression.Field(null, typeof(Input).GetField(nameof(buttons), BindingFlags.NonPublic | BindingFlags.Static)), typeof(Mouse).Assembly.GetType("Sdl+Mouse+Button")));
        getGlobalState.SetValue(null, Expression.Lambda(getGlobalState.FieldType, body, x, y).Compile());
    }

    /// <summary>
    /// A window at the screen's origin, the size of the game's back buffer.
    /// </summary>
    sealed class Window : GameWindow
    {
        public override bool AllowUserResizing { get; set; }
        public override Rectangle ClientBounds => new Rectangle(0, 0, 1280, 720);
        public override Point Position { get; set; }
        public override DisplayOrientation CurrentOrientation => DisplayOrientation.Default;
        public override IntPtr Handle => IntPtr.Zero;
        public override string ScreenDeviceName => "";
        public override void BeginScreenDeviceChange(bool willBeFullScreen) { }
        public override void EndScreenDeviceChange(string screenDeviceName, int clientWidth, int clientHeight) { }
        protected override void SetSupportedOrientations(DisplayOrientation orientations) { }
        protected override void SetTitle(string title) { }
    }
}

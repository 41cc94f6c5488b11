using System.Collections.Generic;
using System.Reflection;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;
using Smooth_Operators;

/// <summary>
/// The keys of one frame for the game's own Update handlers. They go where SDL's key events put
/// them, so Keyboard.GetState() reads them. Every key edge plays the click, so it is made silent.
/// </summary>
static class Input
{
    static readonly MethodInfo SetKeys = typeof(Keyboard).GetMethod("SetKeys", BindingFlags.NonPublic | BindingFlags.Static);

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
    /// No key down, after the frame.
    /// </summary>
    public static void Release()
    {
        SetKeys.Invoke(null, new object[] { new List<Keys>() });
    }
}

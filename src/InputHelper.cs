namespace Smooth_Operators
{
    /// <summary>
    /// Handed to Camera2D.Update. The game reads Keyboard and Mouse itself, so nothing is read
    /// through it.
    /// </summary>
    public class InputHelper
    {
    }
}

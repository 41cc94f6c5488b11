using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;





namespace Smooth_Operators
{
    /// <summary>
    /// Plain data record for one clickable area; see PCButtons.
    /// </summary>
    public class ButtonObject
    {

        public int ID;
        public Rectangle Rect;
        public string Category;

    }
}

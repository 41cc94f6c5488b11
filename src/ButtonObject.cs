/*
 * Holds one clickable screen button: its ID, rectangle and category.
 */
using Microsoft.Xna.Framework;

namespace Smooth_Operators
{
    public class ButtonObject
    {

        public int ID;
        public Rectangle Rect;
        public string Category;

    }
}

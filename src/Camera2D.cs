using Microsoft.Xna.Framework;

namespace Smooth_Operators
{
    /// <summary>
    /// Position is the world point at the screen's top-left corner, and CurSize the world size
    /// the screen shows at the current Zoom. A non-zero TrackingPosition makes Update ease
    /// Position toward it; Vector2.Zero means no tracking.
    /// </summary>
    public class Camera2D
    {
        public Vector2 Position;
        public Vector2 TrackingPosition;
        public Vector2 CurSize;
        public Vector2 LastCurSize;

        private Vector2 screenSize;
        private float zoom = 1;

        public Camera2D(Vector2 screenSize)
        {
            this.screenSize = screenSize;
            CurSize = LastCurSize = screenSize;
        }

        /// <summary>
        /// Setting it keeps the size before the change in LastCurSize, so callers can zoom about
        /// the centre.
        /// </summary>
        public float Zoom
        {
            get { return zoom; }
            set
            {
                LastCurSize = CurSize;
                zoom = value;
                CurSize = screenSize / zoom;
            }
        }

        /// <summary>
        /// screen = (world - Position) * Zoom.
        /// </summary>
        public Matrix CameraMatrix
        {
            get { return Matrix.CreateTranslation(-Position.X, -Position.Y, 0) * Matrix.CreateScale(zoom, zoom, 1); }
        }

        public void Update(InputHelper input)
        {
            if (TrackingPosition != Vector2.Zero)
            {
                Position += (TrackingPosition - Position) * 0.1f;
                if (Vector2.Distance(Position, TrackingPosition) < 0.5f)
                {
                    Position = TrackingPosition;
                }
            }
        }
    }
}

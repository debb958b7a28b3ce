using System;

namespace contatto
{
    /// <summary>
    /// Event data naming the camera attached to the caller's number.
    /// </summary>
    public class ShowCameraEventArgs : EventArgs
    {
        private Camera camera;
        public Camera Camera { get { return camera; } }

        public ShowCameraEventArgs(Camera camera)
        {
            this.camera = camera;
        }
    }
}

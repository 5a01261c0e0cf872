// Stand-in for the outside SeerInterfaces library: the camera view that the library's caller hands in.
namespace SeerInterfaces
{
    using System;

    /// <summary>
    /// A view that shows live or recorded video from one camera.
    /// </summary>
    public interface ICameraView
    {
        void SwitchToCameraHistorical(string farmName, string cameraName, uint farmId, uint cameraId, DateTime time, bool paused);
    }
}

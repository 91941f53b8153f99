// Placeholder for the webcam device, until the participants issue is resolved.
using System;

namespace Lottery
{
    public class WebCamera
    {
        public WebCamera(IntPtr handle, int width, int height, int x, int y) { throw new NotImplementedException(); }
        public bool StartWebCam() { throw new NotImplementedException(); }
        public void SetCameraFormat(int width, int height) { throw new NotImplementedException(); }
        public void GrabImage(string path) { throw new NotImplementedException(); }
        public void CloseWebcam() { throw new NotImplementedException(); }
    }
}

// Stand-in for the webcam device (the capture window FormPhotoSnap previews in and grabs frames from).
// No camera is reached: the preview window in the given control shows, and GrabImage saves, a blank
// (black) frame of the size set by SetCameraFormat.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Lottery
{
    public class WebCamera
    {
        private Control _parent;
        private PictureBox _preview = new PictureBox();
        private Size _frameSize;

        public WebCamera(IntPtr handle, int width, int height, int x, int y)
        {
            _parent = Control.FromHandle(handle);
            _frameSize = new Size(width, height);
            _preview.SetBounds(x, y, width, height);
            _preview.SizeMode = PictureBoxSizeMode.StretchImage;
        }

        public bool StartWebCam()
        {
            _parent.Controls.Add(_preview);
            _preview.Image = frame();
            return true;
        }

        public void SetCameraFormat(int width, int height)
        {
            _frameSize = new Size(width, height);
            _preview.Image = frame();
        }

        public void GrabImage(string path)
        {
            using (Bitmap bmp = frame())
            {
                bmp.Save(path, ImageFormat.Bmp);
            }
        }

        public void CloseWebcam()
        {
            _preview.Dispose();
        }

        private Bitmap frame()
        {
            Bitmap bmp = new Bitmap(_frameSize.Width, _frameSize.Height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.Black);
            }
            return bmp;
        }
    }
}

using System.Drawing;
using System.Windows.Forms;

namespace Lottery
{
    /// <summary>
    /// 开始抽奖按钮：只画出背景图片，不画按钮的边框和底色
    /// </summary>
    public class myButtons : Button
    {
        protected override void OnPaint(PaintEventArgs pevent)
        {
            if (BackgroundImage == null)
            {
                base.OnPaint(pevent);
                return;
            }
            pevent.Graphics.DrawImage(BackgroundImage, ClientRectangle);
        }
    }
}

/*
 * Keeps a fixed number of image slots, each pairing a file path with a downscaled Image that is
 * loaded lazily, and frees loaded images when the process's private memory passes a limit. The
 * constructor fixes the slot count and frame size and picks that limit in megabytes, either from
 * Settings.xml or from total physical memory. SetImgArray records a path and usually loads the
 * picture through sketchResizeImg, and GetImg reloads any slot whose path is set but whose image
 * was disposed. Because paths outlive images, the memory checks and DisposeImg can drop images at
 * any time without losing what each slot should show.
 */
using System;

using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Microsoft.VisualBasic.Devices;
using System.Diagnostics;

namespace Lottery
{
    /// <summary>
    /// 根据内存情况从硬盘中动态读取图片到内存中供类外使用。
    /// </summary>
    public class DynImgArray
    {
        /// <summary>
        /// 数组大小
        /// </summary>
        private int _imgNum;
        /// <summary>
        /// 允许最大分配的内存(MB)。由于并不能精确计算图片占用的内存，
        /// 所以设置数组图片所占内存大小限制只能是参考值。
        /// </summary>
        private int _maxMemory;
        /// <summary>
        /// 存储数组元素对应的图片的文件地址。
        /// </summary>
        private string[] _imgSourceAdd;
        /// <summary>
        /// 存储数组元素对应的图片变量。
        /// </summary>
        private Image[] _imgArray;
        /// <summary>
        /// 图片框的大小信息，读取图片时，缩小图片不超过该尺寸的大小。
        /// 可以缩小图片所占的内存。
        /// </summary>
        private Size _maxFrameSize;

        /// <summary>
        /// imgNum fixes the length of both parallel arrays for the object's lifetime, and maxSize
        /// is the frame every loaded picture is shrunk toward.
        /// </summary>
        public DynImgArray(int imgNum, Size maxSize)
        {
            _imgNum = imgNum;
            _imgSourceAdd = new string[imgNum];
            _imgArray = new Image[imgNum];
            _maxFrameSize = maxSize;

            DataSet setting = new DataSet();
            // The path is relative to the working directory, and only the rollMaxMemory column of
            // the first row of the first table is used.
            setting.ReadXml(@"..\..\Settings.xml");

            #region Configure _maxMemory's value
            bool configured = false;
            // A value of -1 means no manual limit, and any other text that Convert.ToInt32 rejects
            // also falls through to the automatic choice below.
            if (setting.Tables[0].Rows[0]["rollMaxMemory"].ToString() != "-1")
            {
                //设置文件中已经定义了最大内存，则直接调用设置文件中的那些数据。
                //这的方式允许使用者在设置文件中手动更改内存大小。
                try
                {
                    _maxMemory = Convert.ToInt32(setting.Tables[0].Rows[0]["rollMaxMemory"].ToString());
                    configured = true;
                }
                catch
                {
                    configured = false;
                }
            }

            if (!configured)
            {
                //设置最大内存
                Computer myComputer = new Computer();

                // Bytes become megabytes by integer division, e.g. 3,221,225,472 bytes give 3072
                // MB, which falls in the 3072 to 4095 band and sets a limit of 1000.
                int physicalMemory = Convert.ToInt32(myComputer.Info.TotalPhysicalMemory / 1024 / 1024);     //单位是MB
                //根据计算机总的物理内存，为该类对象分配一个合理的内存大小(MB)。
                //大部分计算机的物理内存是2的n次方的MB。
                if (physicalMemory < 512)
                {//เนื้อที่น้อยกว่า 512 Mb
                    //连续播放的次数要比较少才行，所以 _maxMemory = 50

                    MessageBox.Show(Properties.Resources.mbxSmallMemoryForRollingImages1 +
                        "\r\n\r\n" + Properties.Resources.mbxSmallMemoryForRollingImages2,
                        Properties.Resources.tipTitleMessageBox,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    // This line is reached only after the user closes the warning; the 512 to 1023
                    // MB band shows the same warning and sets 150.
                    _maxMemory = 50;//หน่วยความจำที่จะให้เก็บรูปไว้ไม่เกินกว่า 50Mb

                }
                else if (physicalMemory < 1024)
                {//เนื้อที่น้อยกว่า 1024 Mb
                    //连续播放的次数比较少，所以 _maxMemory = 150
                    MessageBox.Show(Properties.Resources.mbxSmallMemoryForRollingImages1 +
                        "\r\n\r\n" + Properties.Resources.mbxSmallMemoryForRollingImages2,
                        Properties.Resources.tipTitleMessageBox,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    _maxMemory = 150;//หน่วยความจำที่จะให้เก็บรูปไว้ไม่เกินกว่า 150Mb
                }
                else if (physicalMemory < 1536)
                {//เนื้อที่น้อยกว่า 1536 Mb
                    _maxMemory = 400;//หน่วยความจำที่จะให้เก็บรูปไว้ไม่เกินกว่า  400Mb
                }
                else if (physicalMemory < 2048)
                {//เนื้อที่น้อยกว่า 2048 Mb
                    _maxMemory = 600;
                }
                else if (physicalMemory < 3072)
                {//เนื้อที่น้อยกว่า 3072 Mb
                    _maxMemory = 800;
                }
                else if (physicalMemory < 4096)
                {
                    _maxMemory = 1000;
                }
                else
                {
                    // At 4096 MB or more the limit stays at 1200, however much memory the machine
                    // has.
                    _maxMemory = 1200;
                }

            }
            #endregion
        }

        /// <summary>
        /// 设置指定下标数组的图片。
        /// </summary>
        /// <param name="source">图片的硬盘地址.</param>
        /// <param name="index">数组下标.</param>
        /// <param name="isInitate">是否是在初始化调用.</param>
        public void SetImgArray(string source, int index, bool isInitate)
        {
            #region 如果下标制定位置不是没有元素的位置，先删除那个元素。
            // Reusing a slot first frees its old image and clears its path, so a replaced picture
            // is not left undisposed in the array.
            if (_imgArray[index] != null)
            {
                DisposeImg(index);
                _imgSourceAdd[index] = string.Empty;
            }
            #endregion


            // The limit is compared with the whole process's private bytes, not only the images
            // held here, so memory used elsewhere can also trigger the eviction below.
            double memoryUsed = Process.GetCurrentProcess().PrivateMemorySize64 / 1024.0 / 1024.0;//單位:MB
            if (memoryUsed > _maxMemory)
            {//เนื้อที่หน่วยความจำที่ถูกใช้งาน(มากกว่าที่จะต้องเตรียม ดังนั้น ต้องลบข้อมูลก่อน)                
                // During initial filling only the path is stored and loading is deferred; GetImg
                // later loads the image on demand with isInitate false.
                if (isInitate)
                {//ถ้าเป็นช่วงSet first
                    _imgSourceAdd[index] = source;
                    return;
                }
                else
                {//对于非初始化，先删除所有的图片的源，再读取图片。
                    // This frees the loaded images of the other slots but keeps their paths, so
                    // GetImg can reload each one later; the slot being set is skipped.
                    for (int i = _imgNum - 1; i >= 0; i--)
                    {
                        if (i != index && memoryUsed * 2 > _maxMemory)
                        {
                            DisposeImg(i);
                        }
                    }
                }
            }

            _imgSourceAdd[index] = source;
            // GDI+ also raises OutOfMemoryException for files it cannot decode, so the handler
            // below runs in that case too.
            try
            {
                Image imgTmp = sketchResizeImg(Image.FromFile(source), _maxFrameSize);
                _imgArray[index] = imgTmp;
            }
            catch (OutOfMemoryException)
            {
                // On failure the other slots are emptied and the load is retried once; if the
                // retry throws as well, the exception reaches the caller with those slots already
                // freed.
                for (int i = _imgNum - 1; i >= 0; i--)
                {
                    if (i != index)
                    {
                        DisposeImg(i);
                    }
                }
                Image imgTmp = sketchResizeImg(Image.FromFile(source), _maxFrameSize);
                _imgArray[index] = imgTmp;
            }
        }
        /// <summary>
        /// 获取数组对应下标的图片。.
        /// </summary>
        /// <returns>返回对应下标的图片.</returns>
        public Image GetImg(int index)
        {
            // A slot whose path was never set, or was cleared when its image was replaced, yields
            // null.
            if (string.IsNullOrEmpty(_imgSourceAdd[index]))
            {
                //没有设置该下标的图片，则返回null
                return null;
            }

            // Passing false guarantees a load attempt, because only the initial-fill path returns
            // without loading. The returned image stays owned by this array and may be disposed by
            // a later SetImgArray or DisposeImg call.
            if (_imgArray[index] == null)
            {
                //该下标的图片没有初始化或者在后台条件下判断使之被删除，则重新设置			
                SetImgArray(_imgSourceAdd[index], index, false);
                return _imgArray[index];//返回图片
            }
            return _imgArray[index];//返回图片
        }
        /// <summary>
        /// 释放数组对应下标的图片。.
        /// </summary>
        public void DisposeImg(int index)
        {
            // Only the image is released; the path stays, so GetImg can reload the slot.
            if (_imgArray[index] != null)
            {
                _imgArray[index].Dispose();
                _imgArray[index] = null;
            }
        }
        /// <summary>
        /// 交换两下标的图片。.
        /// </summary>
        public void SwitchImg(int index1, int index2)
        {
            // Out-of-range indexes make the swap do nothing. Images and paths move together, so
            // each slot's path still matches its image.
            if (index1 >= 0 && index2 >= 0 && index1 < _imgNum && index2 < _imgNum)
            {
                Image ImageTmp;
                string imgSourceAddTmp = _imgSourceAdd[index1];
                //交换图片文件源
                ImageTmp = _imgArray[index1];
                _imgArray[index1] = _imgArray[index2];
                _imgSourceAdd[index1] = _imgSourceAdd[index2];

                _imgArray[index2] = ImageTmp;
                _imgSourceAdd[index2] = imgSourceAddTmp;
                //交换图片
            }
        }
        //智能地将任意大小的图片等比例缩小(在某一方向达到锁定大小或者刚好满足特定大小的要求)，
        //但是不放大原始图片的大小。
        private Image sketchResizeImg(Image sourceImg, Size maxFrameSize)
        {
            // The original is returned when its width or height already fits the frame, so only
            // images larger in both directions are scaled.
            double scale = 1;
            //原始比较小则不用缩放
            if (sourceImg.Width <= maxFrameSize.Width
                || sourceImg.Height <= maxFrameSize.Height)
            {
                return sourceImg;
            }

            double heightScale = maxFrameSize.Height / (double)sourceImg.Height;
            double widthScale = maxFrameSize.Width / (double)sourceImg.Width;

            // Taking the larger ratio shrinks the image until one side meets the frame while the
            // other stays at or above it, e.g. 2000x1000 into 800x600 gives ratios 0.4 and 0.6, so
            // the scale is 0.6 and the result is 1200x600.
            scale = Math.Max(heightScale, widthScale);

            Image bitmapTmp = new Bitmap(Convert.ToInt32(sourceImg.Width * scale),
                Convert.ToInt32(sourceImg.Height * scale));

            Graphics gResized = Graphics.FromImage(bitmapTmp);
            gResized.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            gResized.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            gResized.DrawImage(sourceImg, 0, 0, bitmapTmp.Width, bitmapTmp.Height);
            gResized.Dispose();
            // The source is disposed once it has been copied, so callers must not reuse the image
            // they passed in. On the unscaled path it is returned unchanged instead.
            sourceImg.Dispose();
            return bitmapTmp;
        }

        /// <summary>
        /// Returns the slot count fixed in the constructor, not the number of images currently
        /// loaded.
        /// </summary>
        public int GetArrayLength()
        {
            return _imgNum;
        }
    }
}

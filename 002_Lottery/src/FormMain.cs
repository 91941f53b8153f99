/*
 * Lays out the draw screen for one round: the ten winner labels lblBin1 to lblBin10, the two
 * stacked photo boxes, the lblID and lblCurrLottery headings, the tip labels and the start button.
 * The geometry depends on three inputs: _lotMode (photo or number-only), _layoutMode ("normal",
 * "bigPortrait", or any other value for a large landscape layout) and currentPageNumber, the
 * number of labels to show, handled for 1 to 10. Sizes, gaps and fixed points come from
 * _resolution, and _mainMenuHeight pushes most vertical positions down. Each of the four layouts
 * first gives all ten labels one size, then places or hides the frame, then positions and shows
 * only as many labels as currentPageNumber asks for. Each layout ends by calling
 * autoFitLotteryTitlePosAndFont with a top and a bottom bound, which is why that call comes last,
 * after lblCurrLottery, picBoxPhotoBack and lblBin1 are placed.
 */
using System;
using System.Management;
using System.Net.NetworkInformation;
using Microsoft.Win32;
using System.Net.Sockets;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Drawing;
namespace Lottery
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// For a currentPageNumber outside 1 to 10 no page branch matches, so only the shared
        /// sizing, frame placement and button placement run and no winner label is moved. Labels
        /// are only ever set visible here, never hidden, so a label beyond the current count keeps
        /// whatever Visible state it had before the call.
        /// </summary>
        public void displayBarsOnLottery()
        {

            // Width comes from the full primary monitor size, while height comes from the working
            // area, which leaves out docked bars such as the taskbar. Horizontal centring
            // therefore uses the whole screen width, and the number-only layout fits its rows into
            // the usable height.
            int screenWidth = SystemInformation.PrimaryMonitorSize.Width;
            // screenHeight is read only by the number-only layout; the three photo layouts take
            // their vertical positions from _resolution instead.
            int screenHeight = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height;

            // Any language other than Lang.CHS gets the English button artwork. Image.FromFile
            // resolves the relative path against the process's current directory, not the
            // executable's folder, and throws FileNotFoundException when the file is absent, so
            // the img folder must sit two levels above the working directory.
            if (_currLang == Lang.CHS)
            {
                btnControlLottery.BackgroundImage = Image.FromFile("../../img/btnStartLotteryCHS.png");
            }
            else
            {
                btnControlLottery.BackgroundImage = Image.FromFile("../../img/btnStartLotteryEN.png");
            }

            // Anchors for the photo layouts: barX_int is the left edge of the first or only winner
            // column or row, barOneY_int is the top of the first winner label, and the photoFrame
            // values give the outer box of picBoxPhotoBack.
            int barX_int, barOneY_int, photoFrame_Width_int, photoFrame_Height_int;
            int showPhoto_Y;

            int photoFrameX_int;
            int photoFrameY_int = 0;
            int titleX_int;
            int titleY_int;

            // Stays 0 whenever a layout uses only one column, and no label is placed with it in
            // that case.
            int rightCol_X_int = 0;          // 右列得奖者横坐标

            // interval is the vertical pitch between winner rows in the normal photo layout and
            // the horizontal pitch between labels in the landscape layout; yearInterval is the
            // vertical pitch in the portrait layout. Each one is a base constant chosen per winner
            // count plus an extra distance taken from _resolution.
            int interval;
            int yearInterval;
            // YAdj, XAdj, adjMethod1 and adjMethod2 are used only by the number-only layout: XAdj
            // centres lblID, YAdj is lblID's top, and the two adjMethod values are the x positions
            // of the left and right number columns.
            int YAdj;
            int XAdj;
            int adjMethod1;
            int adjMethod2;

            // Photo mode covers the three picture layouts; every other _lotMode value takes the
            // number-only layout at the end of the method.
            if (_lotMode == LotteryMode.Photo)
            {
                // The comparison is an exact, case-sensitive string match, so any value other than
                // "normal" or "bigPortrait", null included, selects the big landscape layout.
                if (this._layoutMode == "normal")
                {
                    // The anchors start at 0 and are replaced below; rightCol_X_int keeps 0 for
                    // three or fewer winners, because no label goes into a right column then.
                    barX_int = 0;
                    barOneY_int = 0;
                    rightCol_X_int = 0;

                    // Each layout reads its own frame size fields from _resolution (NormalMode,
                    // PortraitMode, BigLandScapeMode), so the three can be tuned separately.
                    photoFrame_Width_int = _resolution.photoFrameWidth_NormalMode;
                    photoFrame_Height_int = _resolution.photoFrameHeight_NormalMode;


                    // Only the vertical position of lblTips changes and its x is kept.
                    // lblPartyName_line1 is then put on exactly the same point, so the two labels
                    // share one spot.
                    lblTips.Location = new Point(lblTips.Location.X, _resolution.normalMode_lblTipLocationHeight + _mainMenuHeight);
                    lblPartyName_line1.Location = lblTips.Location;
                    // Pins the current-lottery label to the top-right corner with a 10-pixel
                    // margin, using the form width rather than the screen width. Its bottom edge
                    // later becomes the upper bound passed to autoFitLotteryTitlePosAndFont.
                    lblCurrLottery.Location = new Point(this.Width - lblCurrLottery.Width - 10, 0);


                    // Win Name Size
                    lblBin1.Size = _resolution.normalMode_winnerListSize;
                    // All ten labels get the same size before any position is computed, because
                    // the centring formulas below read lblBin1.Width and lblBin1.Height and assume
                    // every label matches them.
                    lblBin2.Size = _resolution.normalMode_winnerListSize;
                    lblBin3.Size = _resolution.normalMode_winnerListSize;
                    lblBin4.Size = _resolution.normalMode_winnerListSize;
                    lblBin5.Size = _resolution.normalMode_winnerListSize;
                    lblBin6.Size = _resolution.normalMode_winnerListSize;
                    lblBin7.Size = _resolution.normalMode_winnerListSize;
                    lblBin8.Size = _resolution.normalMode_winnerListSize;
                    lblBin9.Size = _resolution.normalMode_winnerListSize;
                    lblBin10.Size = _resolution.normalMode_winnerListSize;

                    //---------------------------获奖者名单&照片框的布局由左侧到右侧依次为 左列获奖者名单， 照片框， 右列获奖者名单  -------------//

                    if (currentPageNumber > 3)
                    { // 单行居中显示， 否则双行显示

                        // Four or more winners use two columns on either side of a centred frame.
                        // Example: a 1920-wide screen and a 400-wide frame give photoFrameX_int =
                        // 760; with 300-wide labels and a 40 gap, the left column starts at 760 -
                        // 40 - 300 = 420 and the right column at 760 + 400 + 40 = 1200, which ends
                        // at 1500 and leaves 420 on each side.
                        photoFrameX_int = System.Convert.ToInt32((screenWidth - photoFrame_Width_int) / 2.0);
                        photoFrameY_int = _resolution.normalMode_showPhotoY + _mainMenuHeight;

                        //左侧始发位置
                        barX_int = photoFrameX_int - lblBin1.Width - _resolution.normalMode_colGap_winnerAndFrame_doubleCol;

                        //右侧始发位置
                        rightCol_X_int = photoFrameX_int + photoFrame_Width_int + _resolution.normalMode_colGap_winnerAndFrame_doubleCol;
                    }

                    else
                    { // 单行居中显示， 否则双行显示

                        // Three or fewer winners use one column to the right of the frame, and
                        // frame, gap and column are centred together. Example: screen 1920, gap
                        // 40, frame 400 and label 300 give 960 - Convert.ToInt32(740 / 2.0) = 590,
                        // so the column starts at 590 + 400 + 40 = 1030 and ends at 1330, leaving
                        // 590 on each side.
                        photoFrameX_int = System.Convert.ToInt32(screenWidth / 2.0) - System.Convert.ToInt32((_resolution.normalMode_colGap_winnerandFrame_SingleCol + photoFrame_Width_int + lblBin1.Width) / 2.0);  //  getawardlist 距离 照片框 = 16    2	1080p不足部分	87.4	photo框宽度
                        photoFrameY_int = _resolution.normalMode_showPhotoY + _mainMenuHeight;   //    a2	1080p不足部分	87.4	125	height框高度

                        // 右侧始发地点
                        barX_int = photoFrameX_int + photoFrame_Width_int + _resolution.normalMode_colGap_winnerandFrame_SingleCol;  //      getawardlist 距离 照片框 = 16    2	1080p不足部分	87.4	photo框宽度
                    }



                    // picBoxPhotoBack is the outer frame. Its location and size are the reference
                    // for the heading above it, the inner photo box, the button below it and the
                    // lower title bound checked at the end of this branch.
                    picBoxPhotoBack.Location = new Point(photoFrameX_int, photoFrameY_int);
                    picBoxPhotoBack.Size = new Size(photoFrame_Width_int, photoFrame_Height_int);
                    picBoxPhotoBack.Visible = true;

                    //标题中心即为照片中心
                    titleX_int = photoFrameX_int + System.Convert.ToInt32((photoFrame_Width_int - lblID.Width) / 2.0);   //  b2	1080p不足部分	87.4	a2	988.7	lblPartyName宽度
                    // Centres lblID horizontally on the frame and puts its bottom edge
                    // normalMode_rowGapBetweenShowIDandPhoto pixels above the frame top. Example:
                    // a frame at x 760 that is 400 wide and a 200-wide lblID give titleX_int = 760
                    // + 100 = 860.
                    titleY_int = photoFrameY_int - (lblID.Height) - _resolution.normalMode_rowGapBetweenShowIDandPhoto;
                    lblID.Location = new Point(titleX_int, titleY_int);

                    // The inner photo box is inset 14 pixels on the left and right and 16 on the
                    // top and bottom, since its width shrinks by 2 × 14 and its height by 2 × 16;
                    // the standby image is loaded into it here.
                    picBoxPhotoFront.Location = new Point(14 + picBoxPhotoBack.Location.X, 16 + picBoxPhotoBack.Location.Y);
                    picBoxPhotoFront.Size = new Size(photoFrame_Width_int - 28, photoFrame_Height_int - 32);
                    picBoxPhotoFront.Visible = true;
                    picBoxPhotoFront.BackgroundImage = Image.FromFile("../../img/standBy.jpg");

                    // 每次抽取人数
                    if (currentPageNumber == 10)
                    {
                        // Ten winners: five rows per column, bins 1–5 on the left and bins 6–10 on
                        // the right, with a base pitch of 110. A five-row block spans 4 × interval
                        // + height, and half of that, (interval - height) × 2 + height × 2.5, is
                        // subtracted from the frame's vertical middle. Example: interval 110,
                        // height 60 and a frame from 200 to 800 give middle 500 and half-span 100
                        // + 150 = 250, so barOneY_int = 250 plus _mainMenuHeight, and the fifth
                        // row ends 500 pixels lower.
                        interval = 110 + _resolution.normalMode_winnerNameYDist;

                        barOneY_int = System.Convert.ToInt32((photoFrameY_int + photoFrame_Height_int / 2.0) - (interval - lblBin1.Height) * 2 - lblBin1.Height * 2.5) + _mainMenuHeight;


                        lblBin1.Location = new Point(barX_int, barOneY_int);
                        lblBin1.Visible = true;
                        lblBin2.Location = new Point(barX_int, barOneY_int + interval);
                        lblBin2.Visible = true;
                        lblBin3.Location = new Point(barX_int, barOneY_int + interval * 2);
                        lblBin3.Visible = true;
                        lblBin4.Location = new Point(barX_int, barOneY_int + interval * 3);
                        lblBin4.Visible = true;
                        lblBin5.Location = new Point(barX_int, barOneY_int + interval * 4);
                        lblBin5.Visible = true;


                        // The right column uses exactly the same row Ys as the left, so bin 6
                        // lines up with bin 1, bin 7 with bin 2, and so on.
                        lblBin6.Location = new Point(rightCol_X_int, barOneY_int);
                        lblBin6.Visible = true;
                        lblBin7.Location = new Point(rightCol_X_int, barOneY_int + interval);
                        lblBin7.Visible = true;
                        lblBin8.Location = new Point(rightCol_X_int, barOneY_int + interval * 2);
                        lblBin8.Visible = true;
                        lblBin9.Location = new Point(rightCol_X_int, barOneY_int + interval * 3);
                        lblBin9.Visible = true;
                        lblBin10.Location = new Point(rightCol_X_int, barOneY_int + interval * 4);
                        lblBin10.Visible = true;
                    }
                    // Nine winners reuse the ten-winner geometry: the left column still holds five
                    // rows and the right column holds four (bins 6–9), aligned to the same top, so
                    // its lowest slot stays empty.
                    if (currentPageNumber == 9)
                    {

                        interval = 110 + _resolution.normalMode_winnerNameYDist;
                        barOneY_int = System.Convert.ToInt32((photoFrameY_int + photoFrame_Height_int / 2.0) - (interval - lblBin1.Height) * 2 - lblBin1.Height * 2.5) + _mainMenuHeight;


                        lblBin1.Location = new Point(barX_int, barOneY_int);
                        lblBin1.Visible = true;
                        lblBin2.Location = new Point(barX_int, barOneY_int + interval);
                        lblBin2.Visible = true;
                        lblBin3.Location = new Point(barX_int, barOneY_int + interval * 2);
                        lblBin3.Visible = true;
                        lblBin4.Location = new Point(barX_int, barOneY_int + interval * 3);
                        lblBin4.Visible = true;
                        lblBin5.Location = new Point(barX_int, barOneY_int + interval * 4);
                        lblBin5.Visible = true;


                        lblBin6.Location = new Point(rightCol_X_int, barOneY_int);
                        lblBin6.Visible = true;
                        lblBin7.Location = new Point(rightCol_X_int, barOneY_int + interval);
                        lblBin7.Visible = true;
                        lblBin8.Location = new Point(rightCol_X_int, barOneY_int + interval * 2);
                        lblBin8.Visible = true;
                        lblBin9.Location = new Point(rightCol_X_int, barOneY_int + interval * 3);
                        lblBin9.Visible = true;
                    }
                    if (currentPageNumber == 8)
                    {
                        // Eight winners: four rows per column with a wider base pitch of 150, and
                        // half a four-row span is (interval - height) × 1.5 + height × 2. Example:
                        // interval 150, height 60 and a middle of 500 give 135 + 120 = 255, so
                        // rows start at 245 and the last ends at 245 + 450 + 60 = 755, centred on
                        // 500.
                        interval = 150 + _resolution.normalMode_winnerNameYDist;
                        barOneY_int = System.Convert.ToInt32((photoFrameY_int + photoFrame_Height_int / 2.0) - (interval - lblBin1.Height) * 1.5 - lblBin1.Height * 2.0) + _mainMenuHeight;

                        lblBin1.Location = new Point(barX_int, barOneY_int);
                        lblBin1.Visible = true;
                        lblBin2.Location = new Point(barX_int, barOneY_int + interval);
                        lblBin2.Visible = true;
                        lblBin3.Location = new Point(barX_int, barOneY_int + interval * 2);
                        lblBin3.Visible = true;
                        lblBin4.Location = new Point(barX_int, barOneY_int + interval * 3);
                        lblBin4.Visible = true;

                        lblBin6.Location = new Point(rightCol_X_int, barOneY_int);
                        lblBin6.Visible = true;
                        lblBin7.Location = new Point(rightCol_X_int, barOneY_int + interval);
                        lblBin7.Visible = true;
                        lblBin8.Location = new Point(rightCol_X_int, barOneY_int + interval * 2);
                        lblBin8.Visible = true;
                        lblBin9.Location = new Point(rightCol_X_int, barOneY_int + interval * 3);
                        lblBin9.Visible = true;
                    }

                    // Seven winners use the eight-winner rows; the right column stops at bin 8,
                    // three rows tall and top-aligned with the four-row left column.
                    if (currentPageNumber == 7)
                    {
                        interval = 150 + _resolution.normalMode_winnerNameYDist;
                        barOneY_int = System.Convert.ToInt32((photoFrameY_int + photoFrame_Height_int / 2.0) - (interval - lblBin1.Height) * 1.5 - lblBin1.Height * 2.0) + _mainMenuHeight;

                        lblBin1.Location = new Point(barX_int, barOneY_int);
                        lblBin1.Visible = true;
                        lblBin2.Location = new Point(barX_int, barOneY_int + interval);
                        lblBin2.Visible = true;
                        lblBin3.Location = new Point(barX_int, barOneY_int + interval * 2);
                        lblBin3.Visible = true;
                        lblBin4.Location = new Point(barX_int, barOneY_int + interval * 3);
                        lblBin4.Visible = true;

                        lblBin6.Location = new Point(rightCol_X_int, barOneY_int);
                        lblBin6.Visible = true;
                        lblBin7.Location = new Point(rightCol_X_int, barOneY_int + interval);
                        lblBin7.Visible = true;
                        lblBin8.Location = new Point(rightCol_X_int, barOneY_int + interval * 2);
                        lblBin8.Visible = true;
                    }
                    if (currentPageNumber == 6)
                    {
                        // Six winners: three rows per column at a base pitch of 215, where half a
                        // three-row span is (interval - height) + height × 1.5, which equals
                        // interval + height / 2.
                        interval = 215 + _resolution.normalMode_winnerNameYDist;
                        barOneY_int = System.Convert.ToInt32((photoFrameY_int + photoFrame_Height_int / 2.0) - (interval - lblBin1.Height) * 1.0 - lblBin1.Height * 1.5) + _mainMenuHeight;
                        lblBin1.Location = new Point(barX_int, barOneY_int);
                        lblBin1.Visible = true;
                        lblBin2.Location = new Point(barX_int, barOneY_int + interval);
                        lblBin2.Visible = true;
                        lblBin3.Location = new Point(barX_int, barOneY_int + interval * 2);
                        lblBin3.Visible = true;

                        lblBin6.Location = new Point(rightCol_X_int, barOneY_int);
                        lblBin6.Visible = true;
                        lblBin7.Location = new Point(rightCol_X_int, barOneY_int + interval);
                        lblBin7.Visible = true;
                        lblBin8.Location = new Point(rightCol_X_int, barOneY_int + interval * 2);
                        lblBin8.Visible = true;
                    }
                    // Five winners share the six-winner pitch and start row, with bins 1–3 on the
                    // left and only bins 6 and 7 on the right.
                    if (currentPageNumber == 5)
                    {

                        interval = 215 + _resolution.normalMode_winnerNameYDist;
                        barOneY_int = System.Convert.ToInt32((photoFrameY_int + photoFrame_Height_int / 2.0) - (interval - lblBin1.Height) * 1.0 - lblBin1.Height * 1.5) + _mainMenuHeight;
                        lblBin1.Location = new Point(barX_int, barOneY_int);
                        lblBin1.Visible = true;
                        lblBin2.Location = new Point(barX_int, barOneY_int + interval);
                        lblBin2.Visible = true;
                        lblBin3.Location = new Point(barX_int, barOneY_int + interval * 2);
                        lblBin3.Visible = true;

                        lblBin6.Location = new Point(rightCol_X_int, barOneY_int);
                        lblBin6.Visible = true;
                        lblBin7.Location = new Point(rightCol_X_int, barOneY_int + interval);
                        lblBin7.Visible = true;
                    }
                    if (currentPageNumber == 4)
                    {
                        // Four winners: two rows per column at a base of 260, and half a two-row
                        // span is (interval - height) × 0.5 + height, which equals (interval +
                        // height) / 2. Example: interval 260, height 60 and middle 500 give 500 -
                        // 100 - 60 = 340, so the rows sit at 340 and 600 and the pair ends at 660,
                        // centred on 500.
                        interval = 260 + _resolution.normalMode_winnerNameYDist;
                        barOneY_int = System.Convert.ToInt32((photoFrameY_int + photoFrame_Height_int / 2.0) - (interval - lblBin1.Height) * .5 - lblBin1.Height * 1.0) + _mainMenuHeight;
                        lblBin1.Location = new Point(barX_int, barOneY_int);
                        lblBin1.Visible = true;
                        lblBin2.Location = new Point(barX_int, barOneY_int + interval);
                        lblBin2.Visible = true;

                        lblBin6.Location = new Point(rightCol_X_int, barOneY_int);
                        lblBin6.Visible = true;
                        lblBin7.Location = new Point(rightCol_X_int, barOneY_int + interval);
                        lblBin7.Visible = true;
                    }
                    if (currentPageNumber == 3)
                    {
                        // Three winners form one column at barX_int, which the single-column
                        // layout put to the right of the frame; its base pitch of 200 is smaller
                        // than the 215 used when three rows are paired with a second column.
                        interval = 200 + _resolution.normalMode_winnerNameYDist;
                        barOneY_int = System.Convert.ToInt32((photoFrameY_int + photoFrame_Height_int / 2.0) - (interval - lblBin1.Height) * 1.0 - lblBin1.Height * 1.5) + _mainMenuHeight;
                        lblBin1.Location = new Point(barX_int, barOneY_int);
                        lblBin1.Visible = true;
                        lblBin2.Location = new Point(barX_int, barOneY_int + interval);
                        lblBin2.Visible = true;
                        lblBin3.Location = new Point(barX_int, barOneY_int + interval * 2);
                        lblBin3.Visible = true;
                    }
                    if (currentPageNumber == 2)
                    {
                        // Two winners use the same two-row centring as four winners, but only in
                        // the single column.
                        interval = 260 + _resolution.normalMode_winnerNameYDist;
                        barOneY_int = System.Convert.ToInt32((photoFrameY_int + photoFrame_Height_int / 2.0) - (interval - lblBin1.Height) * .5 - lblBin1.Height * 1.0) + _mainMenuHeight;
                        lblBin1.Location = new Point(barX_int, barOneY_int);
                        lblBin1.Visible = true;
                        lblBin2.Location = new Point(barX_int, barOneY_int + interval);
                        lblBin2.Visible = true;
                    }
                    if (currentPageNumber == 1)
                    {
                        // One winner: lblBin1's own middle goes on the frame's middle, plus
                        // _mainMenuHeight as in the other counts, so no pitch is needed.
                        barOneY_int = System.Convert.ToInt32((photoFrameY_int + photoFrame_Height_int / 2.0) - (lblBin1.Height) * .5) + _mainMenuHeight;
                        lblBin1.Location = new Point(barX_int, barOneY_int);
                        lblBin1.Visible = true;
                    }


                    // 摇奖按钮
                    btnControlLottery.Location = new Point(System.Convert.ToInt32((screenWidth - btnControlLottery.Width) / 2.0), photoFrameY_int + picBoxPhotoBack.Height + _resolution.normalMode_lotteryOpenButtonDistanceY);

                    // The two calls differ only in the lower bound, which is the smaller Y of
                    // lblBin1's top and the frame's top. Example: lblBin1 at 180 and the frame at
                    // 200 pass 180, so the fitted title stays above the first winner label.
                    if (lblBin1.Location.Y < picBoxPhotoBack.Location.Y)
                    { // 如果左侧是中奖者列表太靠上， 则以右上处为准
                        autoFitLotteryTitlePosAndFont(lblCurrLottery.Location.Y + lblCurrLottery.Height, lblBin1.Location.Y);
                    }
                    else
                    {
                        autoFitLotteryTitlePosAndFont(lblCurrLottery.Location.Y + lblCurrLottery.Height, picBoxPhotoBack.Location.Y);
                    }
                }
                else if (this._layoutMode == "bigPortrait")
                {

                    // Same anchor reset as the normal layout; rightCol_X_int stays 0 for five or
                    // fewer winners, where only one column is laid out.
                    barX_int = 0;
                    barOneY_int = 0;
                    rightCol_X_int = 0;

                    // The frame top is fixed by bigPortraitMode_showPhotoY; showPhoto_Y below is
                    // built from the same two terms, so in this branch the two values are equal.
                    photoFrameY_int = _resolution.bigPortraitMode_showPhotoY + _mainMenuHeight;   //    a2	1080p不足部分	87.4	125	height框高度
                    photoFrame_Width_int = _resolution.photoFrameWidth_PortraitMode;
                    photoFrame_Height_int = _resolution.photoFrameHeight_PortraitMode;

                    // 当前哪一轮抽奖
                    lblTips.Location = new Point(lblTips.Location.X, _resolution.bigPortraitMode_lblTipLocationHeight + _mainMenuHeight);
                    lblPartyName_line1.Location = lblTips.Location;


                    // 获奖Title 背景 大小， id
                    lblID.Visible = false;

                    // Win Name Size
                    lblBin1.Size = _resolution.bigPortraitMode_winnerListSize;
                    // As in the normal layout, all ten labels share one size, so lblBin1 stands
                    // for every label in the centring arithmetic below.
                    lblBin2.Size = _resolution.bigPortraitMode_winnerListSize;
                    lblBin3.Size = _resolution.bigPortraitMode_winnerListSize;
                    lblBin4.Size = _resolution.bigPortraitMode_winnerListSize;
                    lblBin5.Size = _resolution.bigPortraitMode_winnerListSize;
                    lblBin6.Size = _resolution.bigPortraitMode_winnerListSize;
                    lblBin7.Size = _resolution.bigPortraitMode_winnerListSize;
                    lblBin8.Size = _resolution.bigPortraitMode_winnerListSize;
                    lblBin9.Size = _resolution.bigPortraitMode_winnerListSize;
                    lblBin10.Size = _resolution.bigPortraitMode_winnerListSize;
                    showPhoto_Y = _resolution.bigPortraitMode_showPhotoY + _mainMenuHeight;
                    // More than five winners need two columns, both to the right of the frame, and
                    // the whole group of frame, gap, left column, column gap and right column is
                    // centred on the screen. Example: screen 1920, frame 500, gaps 40 and 30 and
                    // labels 300 wide give (1920 - 500 - 40 - 30 - 600) / 2 = 375, so the left
                    // column starts at 915 and the right one at 1245, ending at 1545 with 375 left
                    // over.
                    if (currentPageNumber > 5)
                    {
                        photoFrameX_int = System.Convert.ToInt32((screenWidth - _resolution.photoFrameWidth_PortraitMode - _resolution.bigPortraitMode_colGap_lefWinnerAndFrame_doubleCol - _resolution.bigPortraitMode_WinnerColGap_doubleCol - lblBin1.Width * 2) / 2.0);
                        barX_int = photoFrameX_int + _resolution.photoFrameWidth_PortraitMode + _resolution.bigPortraitMode_colGap_lefWinnerAndFrame_doubleCol;
                        rightCol_X_int = barX_int + lblBin1.Width + _resolution.bigPortraitMode_WinnerColGap_doubleCol;
                        // lblCurrLottery is centred on the middle of the column gap, which is the
                        // middle of the two-column block: with the numbers above, 915 + 300 + 15 =
                        // 1230, minus half the label's width. The Y set here is provisional,
                        // because each page branch below replaces it and keeps only this X.
                        lblCurrLottery.Location = new Point(System.Convert.ToInt32(barX_int + lblBin1.Width + _resolution.bigPortraitMode_WinnerColGap_doubleCol / 2.0 - lblCurrLottery.Width / 2.0), lblCurrLottery.Location.Y + _mainMenuHeight);
                    }
                    else
                    {
                        // Five or fewer winners use one column; frame, gap and column are centred
                        // together, and lblCurrLottery is centred over that column.
                        photoFrameX_int = System.Convert.ToInt32((screenWidth - _resolution.photoFrameWidth_PortraitMode - _resolution.bigPortraitMode_colGap_winnerAndFrame_SingleCol - lblBin1.Width) / 2.0);
                        barX_int = photoFrameX_int + _resolution.photoFrameWidth_PortraitMode + _resolution.bigPortraitMode_colGap_winnerAndFrame_SingleCol;
                        lblCurrLottery.Location = new Point(System.Convert.ToInt32(barX_int + lblBin1.Width / 2.0 - lblCurrLottery.Width / 2.0), lblCurrLottery.Location.Y + _mainMenuHeight);
                    }
                    // With the label centred on a computed point, centred text keeps the heading's
                    // visible text centred there whatever its length.
                    lblCurrLottery.TextAlign = ContentAlignment.MiddleCenter;

                    picBoxPhotoBack.Location = new Point(photoFrameX_int, showPhoto_Y);
                    picBoxPhotoBack.Width = _resolution.photoFrameWidth_PortraitMode;
                    picBoxPhotoBack.Height = _resolution.photoFrameHeight_PortraitMode;
                    picBoxPhotoBack.Size = new Size(_resolution.photoFrameWidth_PortraitMode, _resolution.photoFrameHeight_PortraitMode);
                    picBoxPhotoBack.Visible = true;

                    // The inner box is inset 18 pixels from the left and top; shrinking the width
                    // by 38 and the height by 36 leaves 20 pixels on the right and 18 at the
                    // bottom.
                    picBoxPhotoFront.Location = new Point(18 + picBoxPhotoBack.Location.X, 18 + picBoxPhotoBack.Location.Y);
                    picBoxPhotoFront.Size = new Size(_resolution.photoFrameWidth_PortraitMode - 38, _resolution.photoFrameHeight_PortraitMode - 36);
                    picBoxPhotoFront.BackgroundImage = Image.FromFile("../../img/standBy.jpg");
                    picBoxPhotoFront.Visible = true;

                    // 每次抽取人数
                    if (currentPageNumber == 10)
                    {
                        // Ten winners in portrait: the heading and the five-row block are centred
                        // together inside the frame's height, with the rows hung under the
                        // heading. The block spans title height + gap + 4 × yearInterval + label
                        // height. Example: frame 800, yearInterval 95, label 50, title 60 and gap
                        // 20 give (800 - 180 - 250 - 60 - 20) / 2 = 145, so the heading sits 145
                        // below the frame top, the first row starts 225 below it, and the last row
                        // ends 655 below it, leaving 145 at the bottom.
                        yearInterval = 95 + _resolution.bigPortraitMode_winnerNameYDist;
                        lblCurrLottery.Location = new Point(lblCurrLottery.Location.X, (showPhoto_Y) + System.Convert.ToInt32((photoFrame_Height_int - (yearInterval - lblBin1.Height) * 4 - lblBin1.Height * 5 - lblCurrLottery.Height - _resolution.bigPortraitMode_rowGap_lotteryTypeAndFirstlineWinner) / 2.0));


                        // The first row starts right under the heading plus the configured gap,
                        // plus _mainMenuHeight; bins 1–5 fill the left column and bins 6–10 the
                        // right, with both columns using the same row Ys.
                        barOneY_int = lblCurrLottery.Location.Y + lblCurrLottery.Height + _resolution.bigPortraitMode_rowGap_lotteryTypeAndFirstlineWinner + _mainMenuHeight;

                        lblBin1.Location = new Point(barX_int, barOneY_int);
                        lblBin1.Visible = true;
                        lblBin2.Location = new Point(barX_int, barOneY_int + yearInterval);
                        lblBin2.Visible = true;
                        lblBin3.Location = new Point(barX_int, barOneY_int + yearInterval * 2);
                        lblBin3.Visible = true;
                        lblBin4.Location = new Point(barX_int, barOneY_int + yearInterval * 3);
                        lblBin4.Visible = true;
                        lblBin5.Location = new Point(barX_int, barOneY_int + yearInterval * 4);
                        lblBin5.Visible = true;


                        lblBin6.Location = new Point(rightCol_X_int, barOneY_int);
                        lblBin6.Visible = true;
                        lblBin7.Location = new Point(rightCol_X_int, barOneY_int + yearInterval);
                        lblBin7.Visible = true;
                        lblBin8.Location = new Point(rightCol_X_int, barOneY_int + yearInterval * 2);
                        lblBin8.Visible = true;
                        lblBin9.Location = new Point(rightCol_X_int, barOneY_int + yearInterval * 3);
                        lblBin9.Visible = true;
                        lblBin10.Location = new Point(rightCol_X_int, barOneY_int + yearInterval * 4);
                        lblBin10.Visible = true;
                    }
                    if (currentPageNumber == 9)
                    {
                        // Nine winners are laid out the same way as ten, except that the right
                        // column ends at bin 9.
                        yearInterval = 95 + _resolution.bigPortraitMode_winnerNameYDist;
                        lblCurrLottery.Location = new Point(lblCurrLottery.Location.X, (showPhoto_Y) + System.Convert.ToInt32((photoFrame_Height_int - (yearInterval - lblBin1.Height) * 4 - lblBin1.Height * 5 - lblCurrLottery.Height - _resolution.bigPortraitMode_rowGap_lotteryTypeAndFirstlineWinner) / 2.0));

                        barOneY_int = lblCurrLottery.Location.Y + lblCurrLottery.Height + _resolution.bigPortraitMode_rowGap_lotteryTypeAndFirstlineWinner + _mainMenuHeight;
                        lblBin1.Location = new Point(barX_int, barOneY_int);
                        lblBin1.Visible = true;
                        lblBin2.Location = new Point(barX_int, barOneY_int + yearInterval);
                        lblBin2.Visible = true;
                        lblBin3.Location = new Point(barX_int, barOneY_int + yearInterval * 2);
                        lblBin3.Visible = true;
                        lblBin4.Location = new Point(barX_int, barOneY_int + yearInterval * 3);
                        lblBin4.Visible = true;
                        lblBin5.Location = new Point(barX_int, barOneY_int + yearInterval * 4);
                        lblBin5.Visible = true;


                        lblBin6.Location = new Point(rightCol_X_int, barOneY_int);
                        lblBin6.Visible = true;
                        lblBin7.Location = new Point(rightCol_X_int, barOneY_int + yearInterval);
                        lblBin7.Visible = true;
                        lblBin8.Location = new Point(rightCol_X_int, barOneY_int + yearInterval * 2);
                        lblBin8.Visible = true;
                        lblBin9.Location = new Point(rightCol_X_int, barOneY_int + yearInterval * 3);
                        lblBin9.Visible = true;
                    }
                    if (currentPageNumber == 8)
                    {
                        // Eight winners: four rows, so the centring subtracts 3 × (pitch - height)
                        // and 4 × height, with a base pitch of 110.
                        yearInterval = 110 + _resolution.bigPortraitMode_winnerNameYDist;
                        lblCurrLottery.Location = new Point(lblCurrLottery.Location.X, (showPhoto_Y) + System.Convert.ToInt32((photoFrame_Height_int - (yearInterval - lblBin1.Height) * 3 - lblBin1.Height * 4 - lblCurrLottery.Height - _resolution.bigPortraitMode_rowGap_lotteryTypeAndFirstlineWinner) / 2.0));

                        barOneY_int = lblCurrLottery.Location.Y + lblCurrLottery.Height + _resolution.bigPortraitMode_rowGap_lotteryTypeAndFirstlineWinner + _mainMenuHeight;
                        lblBin1.Location = new Point(barX_int, barOneY_int);
                        lblBin1.Visible = true;
                        lblBin2.Location = new Point(barX_int, barOneY_int + yearInterval);
                        lblBin2.Visible = true;
                        lblBin3.Location = new Point(barX_int, barOneY_int + yearInterval * 2);
                        lblBin3.Visible = true;
                        lblBin4.Location = new Point(barX_int, barOneY_int + yearInterval * 3);
                        lblBin4.Visible = true;

                        lblBin6.Location = new Point(rightCol_X_int, barOneY_int);
                        lblBin6.Visible = true;
                        lblBin7.Location = new Point(rightCol_X_int, barOneY_int + yearInterval);
                        lblBin7.Visible = true;
                        lblBin8.Location = new Point(rightCol_X_int, barOneY_int + yearInterval * 2);
                        lblBin8.Visible = true;
                        lblBin9.Location = new Point(rightCol_X_int, barOneY_int + yearInterval * 3);
                        lblBin9.Visible = true;

                    }

                    if (currentPageNumber == 7)
                    {
                        // Seven winners reuse the eight-winner rows, with bins 6–8 in the right
                        // column.
                        yearInterval = 110 + _resolution.bigPortraitMode_winnerNameYDist;
                        lblCurrLottery.Location = new Point(lblCurrLottery.Location.X, (showPhoto_Y) + System.Convert.ToInt32((photoFrame_Height_int - (yearInterval - lblBin1.Height) * 3 - lblBin1.Height * 4 - lblCurrLottery.Height - _resolution.bigPortraitMode_rowGap_lotteryTypeAndFirstlineWinner) / 2.0));

                        barOneY_int = lblCurrLottery.Location.Y + lblCurrLottery.Height + _resolution.bigPortraitMode_rowGap_lotteryTypeAndFirstlineWinner + _mainMenuHeight;
                        lblBin1.Location = new Point(barX_int, barOneY_int);
                        lblBin1.Visible = true;
                        lblBin2.Location = new Point(barX_int, barOneY_int + yearInterval);
                        lblBin2.Visible = true;
                        lblBin3.Location = new Point(barX_int, barOneY_int + yearInterval * 2);
                        lblBin3.Visible = true;
                        lblBin4.Location = new Point(barX_int, barOneY_int + yearInterval * 3);
                        lblBin4.Visible = true;

                        lblBin6.Location = new Point(rightCol_X_int, barOneY_int);
                        lblBin6.Visible = true;
                        lblBin7.Location = new Point(rightCol_X_int, barOneY_int + yearInterval);
                        lblBin7.Visible = true;
                        lblBin8.Location = new Point(rightCol_X_int, barOneY_int + yearInterval * 2);
                        lblBin8.Visible = true;
                    }
                    if (currentPageNumber == 6)
                    {
                        // Six winners: three rows per column at a base pitch of 135, so the
                        // centring subtracts 2 × (pitch - height) and 3 × height.
                        yearInterval = 135 + _resolution.bigPortraitMode_winnerNameYDist;
                        lblCurrLottery.Location = new Point(lblCurrLottery.Location.X, (showPhoto_Y) + System.Convert.ToInt32((photoFrame_Height_int - (yearInterval - lblBin1.Height) * 2 - lblBin1.Height * 3 - lblCurrLottery.Height - _resolution.bigPortraitMode_rowGap_lotteryTypeAndFirstlineWinner) / 2.0));
                        barOneY_int = lblCurrLottery.Location.Y + lblCurrLottery.Height + _resolution.bigPortraitMode_rowGap_lotteryTypeAndFirstlineWinner + _mainMenuHeight;
                        lblBin1.Location = new Point(barX_int, barOneY_int);
                        lblBin1.Visible = true;
                        lblBin2.Location = new Point(barX_int, barOneY_int + yearInterval);
                        lblBin2.Visible = true;
                        lblBin3.Location = new Point(barX_int, barOneY_int + yearInterval * 2);
                        lblBin3.Visible = true;

                        lblBin6.Location = new Point(rightCol_X_int, barOneY_int);
                        lblBin6.Visible = true;
                        lblBin7.Location = new Point(rightCol_X_int, barOneY_int + yearInterval);
                        lblBin7.Visible = true;
                        lblBin8.Location = new Point(rightCol_X_int, barOneY_int + yearInterval * 2);
                        lblBin8.Visible = true;
                    }
                    if (currentPageNumber == 5)
                    {
                        // Five winners fall in the single-column case chosen earlier, so all five
                        // go in bins 1–5 at the base pitch of 95 used for five-row columns.
                        yearInterval = 95 + _resolution.bigPortraitMode_winnerNameYDist;
                        lblCurrLottery.Location = new Point(lblCurrLottery.Location.X, (showPhoto_Y) + System.Convert.ToInt32((photoFrame_Height_int - (yearInterval - lblBin1.Height) * 4 - lblBin1.Height * 5 - lblCurrLottery.Height - _resolution.bigPortraitMode_rowGap_lotteryTypeAndFirstlineWinner) / 2.0));
                        barOneY_int = lblCurrLottery.Location.Y + lblCurrLottery.Height + _resolution.bigPortraitMode_rowGap_lotteryTypeAndFirstlineWinner + _mainMenuHeight;
                        lblBin1.Location = new Point(barX_int, barOneY_int);
                        lblBin1.Visible = true;
                        lblBin2.Location = new Point(barX_int, barOneY_int + yearInterval);
                        lblBin2.Visible = true;
                        lblBin3.Location = new Point(barX_int, barOneY_int + yearInterval * 2);
                        lblBin3.Visible = true;
                        lblBin4.Location = new Point(barX_int, barOneY_int + yearInterval * 3);
                        lblBin4.Visible = true;
                        lblBin5.Location = new Point(barX_int, barOneY_int + yearInterval * 4);
                        lblBin5.Visible = true;
                    }
                    if (currentPageNumber == 4)
                    {
                        // Four winners: one column of four rows at a base pitch of 110.
                        yearInterval = 110 + _resolution.bigPortraitMode_winnerNameYDist;
                        lblCurrLottery.Location = new Point(lblCurrLottery.Location.X, (showPhoto_Y) + System.Convert.ToInt32((photoFrame_Height_int - (yearInterval - lblBin1.Height) * 3 - lblBin1.Height * 4 - lblCurrLottery.Height - _resolution.bigPortraitMode_rowGap_lotteryTypeAndFirstlineWinner) / 2.0));
                        barOneY_int = lblCurrLottery.Location.Y + lblCurrLottery.Height + _resolution.bigPortraitMode_rowGap_lotteryTypeAndFirstlineWinner + _mainMenuHeight;
                        lblBin1.Location = new Point(barX_int, barOneY_int);
                        lblBin1.Visible = true;
                        lblBin2.Location = new Point(barX_int, barOneY_int + yearInterval);
                        lblBin2.Visible = true;
                        lblBin3.Location = new Point(barX_int, barOneY_int + yearInterval * 2);
                        lblBin3.Visible = true;
                        lblBin4.Location = new Point(barX_int, barOneY_int + yearInterval * 3);
                        lblBin4.Visible = true;
                    }
                    if (currentPageNumber == 3)
                    {
                        // Three winners: one column of three rows at a base pitch of 135.
                        yearInterval = 135 + _resolution.bigPortraitMode_winnerNameYDist;
                        lblCurrLottery.Location = new Point(lblCurrLottery.Location.X, (showPhoto_Y) + System.Convert.ToInt32((photoFrame_Height_int - (yearInterval - lblBin1.Height) * 2 - lblBin1.Height * 3 - lblCurrLottery.Height - _resolution.bigPortraitMode_rowGap_lotteryTypeAndFirstlineWinner) / 2.0));
                        barOneY_int = lblCurrLottery.Location.Y + lblCurrLottery.Height + _resolution.bigPortraitMode_rowGap_lotteryTypeAndFirstlineWinner + _mainMenuHeight;
                        lblBin1.Location = new Point(barX_int, barOneY_int);
                        lblBin1.Visible = true;
                        lblBin2.Location = new Point(barX_int, barOneY_int + yearInterval);
                        lblBin2.Visible = true;
                        lblBin3.Location = new Point(barX_int, barOneY_int + yearInterval * 2);
                        lblBin3.Visible = true;
                    }
                    if (currentPageNumber == 2)
                    {
                        yearInterval = 190 + _resolution.bigPortraitMode_winnerNameYDist;
                        // Two winners are centred differently: only the two rows are centred on
                        // the frame, and the heading is hung above them by its height plus the
                        // gap. Example: frame 800, pitch 190 and label 50 give (800 - 140 - 100) /
                        // 2 = 280, so the rows start 280 below the frame top and end 520 below it,
                        // leaving 280 at the bottom.
                        lblCurrLottery.Location = new Point(lblCurrLottery.Location.X, (showPhoto_Y) + System.Convert.ToInt32((photoFrame_Height_int - (yearInterval - lblBin1.Height) - lblBin1.Height * 2) / 2.0) - lblCurrLottery.Height - _resolution.bigPortraitMode_rowGap_lotteryTypeAndFirstlineWinner);
                        barOneY_int = lblCurrLottery.Location.Y + lblCurrLottery.Height + _resolution.bigPortraitMode_rowGap_lotteryTypeAndFirstlineWinner + _mainMenuHeight;
                        lblBin1.Location = new Point(barX_int, barOneY_int);
                        lblBin1.Visible = true;
                        lblBin2.Location = new Point(barX_int, barOneY_int + yearInterval);
                        lblBin2.Visible = true;
                    }
                    if (currentPageNumber == 1)
                    {
                        // One winner: the single label's middle is put on the frame's middle, and
                        // the heading sits above it by its own height plus the gap.
                        lblCurrLottery.Location = new Point(lblCurrLottery.Location.X, (showPhoto_Y) + System.Convert.ToInt32((photoFrame_Height_int - (lblBin1.Height)) / 2.0) - lblCurrLottery.Height - _resolution.bigPortraitMode_rowGap_lotteryTypeAndFirstlineWinner);
                        barOneY_int = lblCurrLottery.Location.Y + lblCurrLottery.Height + _resolution.bigPortraitMode_rowGap_lotteryTypeAndFirstlineWinner + _mainMenuHeight;
                        lblBin1.Location = new Point(barX_int, barOneY_int);
                        lblBin1.Visible = true;
                    }

                    // Lottery 按钮修改
                    btnControlLottery.Location = _resolution.bigPortraitMode_lotteryOpenButtonPos;

                    // Unlike the normal layout, this band starts at a fixed y of 2 rather than
                    // below lblCurrLottery, because lblCurrLottery here sits beside the frame
                    // within the frame's height; the band ends at the frame top.
                    autoFitLotteryTitlePosAndFont(2, photoFrameY_int);
                }
                else
                {
                    // Big landscape layout: the frame is centred at the top, lblCurrLottery is
                    // centred under it, and the winners run in one or two horizontal rows below
                    // it; barX_int is recomputed for each count, so this 0 is only a starting
                    // value.
                    barX_int = 0;

                    photoFrame_Width_int = _resolution.photoFrameWidth_BigLandScapeMode;
                    photoFrame_Height_int = _resolution.photoFrameHeight_BigLandScapeMode;

                    // The heading is centred on the screen below, so its text is centred inside
                    // the label as well.
                    lblCurrLottery.TextAlign = ContentAlignment.MiddleCenter;

                    // 获奖Title 背景 大小， id
                    lblID.Visible = false;

                    // Tops of the first and second winner rows; the second stays 0 for five or
                    // fewer winners, who fill only the first row.
                    int interval_WinnerR1_Y = 0;
                    int interval_WinnerR2_Y = 0;


                    // Win Name Size
                    lblBin1.Size = _resolution.bigLandScapeMode_winnerListSize;
                    lblBin2.Size = _resolution.bigLandScapeMode_winnerListSize;
                    lblBin3.Size = _resolution.bigLandScapeMode_winnerListSize;
                    lblBin4.Size = _resolution.bigLandScapeMode_winnerListSize;
                    lblBin5.Size = _resolution.bigLandScapeMode_winnerListSize;
                    lblBin6.Size = _resolution.bigLandScapeMode_winnerListSize;
                    lblBin7.Size = _resolution.bigLandScapeMode_winnerListSize;
                    lblBin8.Size = _resolution.bigLandScapeMode_winnerListSize;
                    lblBin9.Size = _resolution.bigLandScapeMode_winnerListSize;
                    lblBin10.Size = _resolution.bigLandScapeMode_winnerListSize;

                    // More than five winners take two rows. From the top down: frame, gap,
                    // lblCurrLottery, gap, first row, row gap, second row. Example: frame top 100
                    // (menu included), frame height 500, gap 20, heading 60, gap 15, label 70 and
                    // row gap 25 put the heading at 620, the first row at 695 and the second at
                    // 790.
                    if (currentPageNumber > 5)
                    {
                        showPhoto_Y = _resolution.bigLandScapeMode_showPhotoY + _mainMenuHeight;
                        lblCurrLottery.Location = new Point(System.Convert.ToInt32((screenWidth - lblCurrLottery.Width) / 2.0), showPhoto_Y + photoFrame_Height_int + _resolution.bigLandScapeMode_rowGap_lotteryTypeAndFrame_doubleRow);
                        interval_WinnerR1_Y = lblCurrLottery.Location.Y + lblCurrLottery.Height + _resolution.bigLandScapeMode_rowGap_firstLineAndCurrLotteryType_doubleRow;
                        interval_WinnerR2_Y = interval_WinnerR1_Y + lblBin1.Height + _resolution.bigLandScapeMode_rowGapBetweenRows_doubleRow;
                    }
                    else
                    {
                        // Single-row layouts move the whole stack 10 pixels lower and use their
                        // own gap values for the heading and the row.
                        showPhoto_Y = 10 + _resolution.bigLandScapeMode_showPhotoY + _mainMenuHeight;
                        lblCurrLottery.Location = new Point(System.Convert.ToInt32((screenWidth - lblCurrLottery.Width) / 2.0), showPhoto_Y + photoFrame_Height_int + _resolution.bigLandScapeMode_rowGap_lotteryTypeAndFrame_singleRow);
                        interval_WinnerR1_Y = lblCurrLottery.Location.Y + lblCurrLottery.Height + _resolution.bigLandScapeMode_rowGap_winnerNameAndCurrLotteryType_singleRow;
                    }

                    // lblTips is pinned above the frame by its own height plus a gap, so it
                    // follows the 10-pixel shift on single-row pages; lblPartyName_line1 shares
                    // the same point.
                    lblTips.Location = new Point(lblTips.Location.X, showPhoto_Y - _resolution.bigLandScapeMode_rowGap_lblTipAndPhotoFrame - lblTips.Height);
                    lblPartyName_line1.Location = lblTips.Location;

                    // The frame is centred on the full monitor width, and the inner box is inset
                    // as in the portrait layout: 18 on the left and top, 20 on the right and 18 at
                    // the bottom.
                    photoFrameX_int = System.Convert.ToInt32((screenWidth - photoFrame_Width_int) / 2.0);
                    picBoxPhotoBack.Location = new Point(photoFrameX_int, showPhoto_Y);
                    picBoxPhotoBack.Width = _resolution.photoFrameWidth_BigLandScapeMode;
                    picBoxPhotoBack.Height = _resolution.photoFrameHeight_BigLandScapeMode;
                    picBoxPhotoBack.Size = new Size(_resolution.photoFrameWidth_BigLandScapeMode, _resolution.photoFrameHeight_BigLandScapeMode);
                    picBoxPhotoBack.Visible = true;

                    picBoxPhotoFront.Location = new Point(18 + picBoxPhotoBack.Location.X, 18 + picBoxPhotoBack.Location.Y);
                    picBoxPhotoFront.Size = new Size(_resolution.photoFrameWidth_BigLandScapeMode - 38, _resolution.photoFrameHeight_BigLandScapeMode - 36);
                    picBoxPhotoFront.Visible = true;
                    picBoxPhotoFront.BackgroundImage = Image.FromFile("../../img/standBy.jpg");

                    // 每次抽取人数
                    if (currentPageNumber == 10)
                    {
                        // Ten winners: two rows of five, with a base pitch of 190 between label
                        // left edges. A row spans 4 × interval + width, written as 4 × (interval -
                        // width) + 5 × width, and barX_int centres it. Example: screen 1920,
                        // interval 190 and width 170 give (1920 - 80 - 850) / 2 = 495, so the
                        // labels start at 495, 685, 875, 1065 and 1255, and the row ends at 1425,
                        // which is 495 from the right edge.
                        interval = 190 + _resolution.bigLandScapeMode_winnerNameXDist;
                        barX_int = System.Convert.ToInt32((screenWidth - (interval - lblBin1.Width) * 4 - lblBin1.Width * 5) / 2.0);
                        lblBin1.Location = new Point(barX_int, interval_WinnerR1_Y);
                        lblBin1.Visible = true;
                        lblBin2.Location = new Point(barX_int + interval, interval_WinnerR1_Y);
                        lblBin2.Visible = true;
                        lblBin3.Location = new Point(barX_int + interval * 2, interval_WinnerR1_Y);
                        lblBin3.Visible = true;
                        lblBin4.Location = new Point(barX_int + interval * 3, interval_WinnerR1_Y);
                        lblBin4.Visible = true;
                        lblBin5.Location = new Point(barX_int + interval * 4, interval_WinnerR1_Y);
                        lblBin5.Visible = true;

                        // The second row reuses the first row's x positions, so bins 6–10 sit
                        // directly under bins 1–5.
                        lblBin6.Location = new Point(barX_int, interval_WinnerR2_Y);
                        lblBin6.Visible = true;
                        lblBin7.Location = new Point(barX_int + interval, interval_WinnerR2_Y);
                        lblBin7.Visible = true;
                        lblBin8.Location = new Point(barX_int + interval * 2, interval_WinnerR2_Y);
                        lblBin8.Visible = true;
                        lblBin9.Location = new Point(barX_int + interval * 3, interval_WinnerR2_Y);
                        lblBin9.Visible = true;
                        lblBin10.Location = new Point(barX_int + interval * 4, interval_WinnerR2_Y);
                        lblBin10.Visible = true;
                    }
                    if (currentPageNumber == 9)
                    {
                        // Nine winners: a full first row of five, and a second row of four that
                        // starts at the same left edge, so the row is not re-centred and its
                        // rightmost slot stays empty.
                        interval = 190 + _resolution.bigLandScapeMode_winnerNameXDist;
                        barX_int = System.Convert.ToInt32((screenWidth - (interval - lblBin1.Width) * 4 - lblBin1.Width * 5) / 2.0);
                        lblBin1.Location = new Point(barX_int, interval_WinnerR1_Y);
                        lblBin1.Visible = true;
                        lblBin2.Location = new Point(barX_int + interval, interval_WinnerR1_Y);
                        lblBin2.Visible = true;
                        lblBin3.Location = new Point(barX_int + interval * 2, interval_WinnerR1_Y);
                        lblBin3.Visible = true;
                        lblBin4.Location = new Point(barX_int + interval * 3, interval_WinnerR1_Y);
                        lblBin4.Visible = true;
                        lblBin5.Location = new Point(barX_int + interval * 4, interval_WinnerR1_Y);
                        lblBin5.Visible = true;

                        lblBin6.Location = new Point(barX_int, interval_WinnerR2_Y);
                        lblBin6.Visible = true;
                        lblBin7.Location = new Point(barX_int + interval, interval_WinnerR2_Y);
                        lblBin7.Visible = true;
                        lblBin8.Location = new Point(barX_int + interval * 2, interval_WinnerR2_Y);
                        lblBin8.Visible = true;
                        lblBin9.Location = new Point(barX_int + interval * 3, interval_WinnerR2_Y);
                        lblBin9.Visible = true;
                    }
                    if (currentPageNumber == 8)
                    {
                        // Eight winners: two rows of four at a base pitch of 210, centred using 3
                        // gaps and 4 widths.
                        interval = 210 + _resolution.bigLandScapeMode_winnerNameXDist;
                        barX_int = System.Convert.ToInt32((screenWidth - (interval - lblBin1.Width) * 3 - lblBin1.Width * 4) / 2.0);
                        lblBin1.Location = new Point(barX_int, interval_WinnerR1_Y);
                        lblBin1.Visible = true;
                        lblBin2.Location = new Point(barX_int + interval, interval_WinnerR1_Y);
                        lblBin2.Visible = true;
                        lblBin3.Location = new Point(barX_int + interval * 2, interval_WinnerR1_Y);
                        lblBin3.Visible = true;
                        lblBin4.Location = new Point(barX_int + interval * 3, interval_WinnerR1_Y);
                        lblBin4.Visible = true;

                        lblBin6.Location = new Point(barX_int, interval_WinnerR2_Y);
                        lblBin6.Visible = true;
                        lblBin7.Location = new Point(barX_int + interval, interval_WinnerR2_Y);
                        lblBin7.Visible = true;
                        lblBin8.Location = new Point(barX_int + interval * 2, interval_WinnerR2_Y);
                        lblBin8.Visible = true;
                        lblBin9.Location = new Point(barX_int + interval * 3, interval_WinnerR2_Y);
                        lblBin9.Visible = true;
                    }
                    if (currentPageNumber == 7)
                    {
                        // Seven winners: four on the first row, and three under bins 1–3.
                        interval = 210 + _resolution.bigLandScapeMode_winnerNameXDist;
                        barX_int = System.Convert.ToInt32((screenWidth - (interval - lblBin1.Width) * 3 - lblBin1.Width * 4) / 2.0);
                        lblBin1.Location = new Point(barX_int, interval_WinnerR1_Y);
                        lblBin1.Visible = true;
                        lblBin2.Location = new Point(barX_int + interval, interval_WinnerR1_Y);
                        lblBin2.Visible = true;
                        lblBin3.Location = new Point(barX_int + interval * 2, interval_WinnerR1_Y);
                        lblBin3.Visible = true;
                        lblBin4.Location = new Point(barX_int + interval * 3, interval_WinnerR1_Y);
                        lblBin4.Visible = true;

                        lblBin6.Location = new Point(barX_int, interval_WinnerR2_Y);
                        lblBin6.Visible = true;
                        lblBin7.Location = new Point(barX_int + interval, interval_WinnerR2_Y);
                        lblBin7.Visible = true;
                        lblBin8.Location = new Point(barX_int + interval * 2, interval_WinnerR2_Y);
                        lblBin8.Visible = true;
                    }
                    if (currentPageNumber == 6)
                    {
                        // Six winners: two rows of three at a base pitch of 285.
                        interval = 285 + _resolution.bigLandScapeMode_winnerNameXDist;
                        barX_int = System.Convert.ToInt32((screenWidth - (interval - lblBin1.Width) * 2 - lblBin1.Width * 3) / 2.0);
                        lblBin1.Location = new Point(barX_int, interval_WinnerR1_Y);
                        lblBin1.Visible = true;
                        lblBin2.Location = new Point(barX_int + interval, interval_WinnerR1_Y);
                        lblBin2.Visible = true;
                        lblBin3.Location = new Point(barX_int + interval * 2, interval_WinnerR1_Y);
                        lblBin3.Visible = true;

                        lblBin6.Location = new Point(barX_int, interval_WinnerR2_Y);
                        lblBin6.Visible = true;
                        lblBin7.Location = new Point(barX_int + interval, interval_WinnerR2_Y);
                        lblBin7.Visible = true;
                        lblBin8.Location = new Point(barX_int + interval * 2, interval_WinnerR2_Y);
                        lblBin8.Visible = true;
                    }
                    if (currentPageNumber == 5)
                    {
                        // Five winners: one row of five with the same pitch and start as the
                        // ten-winner rows, placed at interval_WinnerR1_Y.
                        interval = 190 + _resolution.bigLandScapeMode_winnerNameXDist;
                        barX_int = System.Convert.ToInt32((screenWidth - (interval - lblBin1.Width) * 4 - lblBin1.Width * 5) / 2.0);
                        lblBin1.Location = new Point(barX_int, interval_WinnerR1_Y);
                        lblBin1.Visible = true;
                        lblBin2.Location = new Point(barX_int + interval, interval_WinnerR1_Y);
                        lblBin2.Visible = true;
                        lblBin3.Location = new Point(barX_int + interval * 2, interval_WinnerR1_Y);
                        lblBin3.Visible = true;
                        lblBin4.Location = new Point(barX_int + interval * 3, interval_WinnerR1_Y);
                        lblBin4.Visible = true;
                        lblBin5.Location = new Point(barX_int + interval * 4, interval_WinnerR1_Y);
                        lblBin5.Visible = true;
                    }
                    if (currentPageNumber == 4)
                    {
                        // Four winners: one row of four at a pitch of 210.
                        interval = 210 + _resolution.bigLandScapeMode_winnerNameXDist;
                        barX_int = System.Convert.ToInt32((screenWidth - (interval - lblBin1.Width) * 3 - lblBin1.Width * 4) / 2.0);
                        lblBin1.Location = new Point(barX_int, interval_WinnerR1_Y);
                        lblBin1.Visible = true;
                        lblBin2.Location = new Point(barX_int + interval, interval_WinnerR1_Y);
                        lblBin2.Visible = true;
                        lblBin3.Location = new Point(barX_int + interval * 2, interval_WinnerR1_Y);
                        lblBin3.Visible = true;
                        lblBin4.Location = new Point(barX_int + interval * 3, interval_WinnerR1_Y);
                        lblBin4.Visible = true;
                    }
                    if (currentPageNumber == 3)
                    {
                        // Three winners: one row of three at a pitch of 285.
                        interval = 285 + _resolution.bigLandScapeMode_winnerNameXDist;
                        barX_int = System.Convert.ToInt32((screenWidth - (interval - lblBin1.Width) * 2 - lblBin1.Width * 3) / 2.0);
                        lblBin1.Location = new Point(barX_int, interval_WinnerR1_Y);
                        lblBin1.Visible = true;
                        lblBin2.Location = new Point(barX_int + interval, interval_WinnerR1_Y);
                        lblBin2.Visible = true;
                        lblBin3.Location = new Point(barX_int + interval * 2, interval_WinnerR1_Y);
                        lblBin3.Visible = true;
                    }
                    if (currentPageNumber == 2)
                    {
                        // Two winners: one row of two at a pitch of 350; the span is interval +
                        // width, so the expression works out to (screen - interval - width) / 2.
                        // Example: 1920, 350 and 170 give barX_int = 700.
                        interval = 350 + _resolution.bigLandScapeMode_winnerNameXDist;
                        barX_int = System.Convert.ToInt32((screenWidth - (interval - lblBin1.Width) - lblBin1.Width * 2) / 2.0);
                        lblBin1.Location = new Point(barX_int, interval_WinnerR1_Y);
                        lblBin1.Visible = true;
                        lblBin2.Location = new Point(barX_int + interval, interval_WinnerR1_Y);
                        lblBin2.Visible = true;
                    }
                    if (currentPageNumber == 1)
                    {
                        // One winner gets the larger bigLandScapeMode_winnerListSize_Bigger size
                        // and is centred on that width. The next call sizes all ten labels again
                        // first, so the enlargement does not carry over to other counts.
                        lblBin1.Size = _resolution.bigLandScapeMode_winnerListSize_Bigger;
                        barX_int = System.Convert.ToInt32((screenWidth - lblBin1.Width) / 2.0);
                        lblBin1.Location = new Point(barX_int, interval_WinnerR1_Y);
                        lblBin1.Visible = true;
                    }

                    // Lottery 按钮修改
                    btnControlLottery.Location = _resolution.bigLandScapeMode_lotteryOpenButtonPos;

                    // As in the portrait layout, the title band runs from y 2 down to the frame
                    // top.
                    autoFitLotteryTitlePosAndFont(2, picBoxPhotoBack.Location.Y);
                }
            }
            else
            {
                // Number-only layout: there is no photo frame, lblID is centred on the screen as a
                // heading, and the numbers go into one or two columns spread over the usable
                // screen height.
                adjMethod1 = 0;
                adjMethod2 = 0;
                YAdj = 0;

                lblTips.Location = new Point(lblTips.Location.X, _resolution.normalMode_lblTipLocationHeight + _mainMenuHeight);
                lblPartyName_line1.Location = lblTips.Location;
                // lblCurrLottery is pinned top-right at y 0, so its Location.Y adds nothing in the
                // height formulas below and only its height matters.
                lblCurrLottery.Location = new Point(this.Width - lblCurrLottery.Width - 10, 0);


                // Win Name Size
                lblBin1.Size = _resolution.pureNumMode_NumberBarSize;
                // Every number label gets pureNumMode_NumberBarSize; the column x values below are
                // computed from that size directly rather than from a label.
                lblBin2.Size = _resolution.pureNumMode_NumberBarSize;
                lblBin3.Size = _resolution.pureNumMode_NumberBarSize;
                lblBin4.Size = _resolution.pureNumMode_NumberBarSize;
                lblBin5.Size = _resolution.pureNumMode_NumberBarSize;
                lblBin6.Size = _resolution.pureNumMode_NumberBarSize;
                lblBin7.Size = _resolution.pureNumMode_NumberBarSize;
                lblBin8.Size = _resolution.pureNumMode_NumberBarSize;
                lblBin9.Size = _resolution.pureNumMode_NumberBarSize;
                lblBin10.Size = _resolution.pureNumMode_NumberBarSize;

                if (currentPageNumber > 1)
                { // 单行居中显示， 否则双行显示
                    // Two columns with three equal gaps: a left margin, a middle gap and a right
                    // margin. Example: screen 1920 and bar width 600 give a gap of 240, so
                    // adjMethod1 = 240 and adjMethod2 = 480 + 600 = 1080, leaving 1920 - 1680 =
                    // 240 on the right. The gap is rounded before it is doubled, so any remainder
                    // ends up in the right margin.
                    adjMethod1 = Convert.ToInt32((screenWidth - _resolution.pureNumMode_NumberBarSize.Width * 2) / 3.0);
                    adjMethod2 = Convert.ToInt32((screenWidth - _resolution.pureNumMode_NumberBarSize.Width * 2) / 3.0) * 2 + _resolution.pureNumMode_NumberBarSize.Width;
                }
                else
                { // 单行居中显示， 否则双行显示
                    adjMethod1 = Convert.ToInt32((screenWidth - _resolution.pureNumMode_NumberBarSize.Width * 1) / 2.0);
                }

                // Both photo boxes are hidden, but picBoxPhotoBack's Location is still read by the
                // bounds check at the end of this layout.
                picBoxPhotoBack.Visible = false;
                picBoxPhotoFront.Visible = false;
                // XAdj centres lblID horizontally, and its text is emptied so the heading starts
                // blank in this layout.
                XAdj = Convert.ToInt32((screenWidth - lblID.Width) / 2.0);
                lblID.Visible = true;
                lblID.Text = String.Empty;

                // 每次抽取人数
                if (currentPageNumber == 10)
                {
                    // Ten winners: the height left below lblCurrLottery, minus 1.3 label heights,
                    // is split into seven units g. lblID sits 1.5 g under the heading, and the
                    // rows sit 1.5 g, 2.5 g and so on up to 5.5 g below lblID. Example: screen
                    // height 1040, menu 30, heading 50 and label 80 give g = Convert.ToInt32(856 /
                    // 7.0) = 122 and YAdj = 50 + 183 = 233, putting the rows at 416, 538, 660, 782
                    // and 904.
                    int barYGapFrameFitScreen = Convert.ToInt32((screenHeight - _mainMenuHeight - lblCurrLottery.Location.Y - lblCurrLottery.Height - lblBin1.Height * 1.3) / 7.0);
                    YAdj = lblCurrLottery.Location.Y + lblCurrLottery.Height + System.Convert.ToInt32((barYGapFrameFitScreen * 1.5));
                    lblID.Location = new Point(XAdj, YAdj);
                    // Convert.ToInt32 rounds an exact .5 to the nearest even integer, so with an
                    // odd g the half-unit offsets follow parity; with g = 121, YAdj = 50 +
                    // Convert.ToInt32(181.5) = 232, and the first row is Convert.ToInt32(413.5) =
                    // 414.
                    lblBin1.Location = new Point(adjMethod1, Convert.ToInt32(YAdj + barYGapFrameFitScreen * 1.5));
                    lblBin1.Visible = true;
                    lblBin2.Location = new Point(adjMethod1, Convert.ToInt32(YAdj + barYGapFrameFitScreen * 2.5));
                    lblBin2.Visible = true;
                    lblBin3.Location = new Point(adjMethod1, Convert.ToInt32(YAdj + barYGapFrameFitScreen * 3.5));
                    lblBin3.Visible = true;
                    lblBin4.Location = new Point(adjMethod1, Convert.ToInt32(YAdj + barYGapFrameFitScreen * 4.5));
                    lblBin4.Visible = true;
                    lblBin5.Location = new Point(adjMethod1, Convert.ToInt32(YAdj + barYGapFrameFitScreen * 5.5));
                    lblBin5.Visible = true;

                    // The right column bins 6–10 use the same row Ys as the left column.
                    lblBin6.Location = new Point(adjMethod2, Convert.ToInt32(YAdj + barYGapFrameFitScreen * 1.5));
                    lblBin6.Visible = true;
                    lblBin7.Location = new Point(adjMethod2, Convert.ToInt32(YAdj + barYGapFrameFitScreen * 2.5));
                    lblBin7.Visible = true;
                    lblBin8.Location = new Point(adjMethod2, Convert.ToInt32(YAdj + barYGapFrameFitScreen * 3.5));
                    lblBin8.Visible = true;
                    lblBin9.Location = new Point(adjMethod2, Convert.ToInt32(YAdj + barYGapFrameFitScreen * 4.5));
                    lblBin9.Visible = true;
                    lblBin10.Location = new Point(adjMethod2, Convert.ToInt32(YAdj + barYGapFrameFitScreen * 5.5));
                    lblBin10.Visible = true;
                }
                else if (currentPageNumber == 9)
                {
                    // Nine winners are laid out the same way as ten, with the right column ending
                    // at bin 9.
                    int barYGapFrameFitScreen = Convert.ToInt32((screenHeight - _mainMenuHeight - lblCurrLottery.Location.Y - lblCurrLottery.Height - lblBin1.Height * 1.3) / 7.0);
                    YAdj = lblCurrLottery.Location.Y + lblCurrLottery.Height + System.Convert.ToInt32((barYGapFrameFitScreen * 1.5));
                    lblID.Location = new Point(XAdj, YAdj);
                    lblBin1.Location = new Point(adjMethod1, Convert.ToInt32(YAdj + barYGapFrameFitScreen * 1.5));
                    lblBin1.Visible = true;
                    lblBin2.Location = new Point(adjMethod1, Convert.ToInt32(YAdj + barYGapFrameFitScreen * 2.5));
                    lblBin2.Visible = true;
                    lblBin3.Location = new Point(adjMethod1, Convert.ToInt32(YAdj + barYGapFrameFitScreen * 3.5));
                    lblBin3.Visible = true;
                    lblBin4.Location = new Point(adjMethod1, Convert.ToInt32(YAdj + barYGapFrameFitScreen * 4.5));
                    lblBin4.Visible = true;
                    lblBin5.Location = new Point(adjMethod1, Convert.ToInt32(YAdj + barYGapFrameFitScreen * 5.5));
                    lblBin5.Visible = true;

                    lblBin6.Location = new Point(adjMethod2, Convert.ToInt32(YAdj + barYGapFrameFitScreen * 1.5));
                    lblBin6.Visible = true;
                    lblBin7.Location = new Point(adjMethod2, Convert.ToInt32(YAdj + barYGapFrameFitScreen * 2.5));
                    lblBin7.Visible = true;
                    lblBin8.Location = new Point(adjMethod2, Convert.ToInt32(YAdj + barYGapFrameFitScreen * 3.5));
                    lblBin8.Visible = true;
                    lblBin9.Location = new Point(adjMethod2, Convert.ToInt32(YAdj + barYGapFrameFitScreen * 4.5));
                    lblBin9.Visible = true;
                }
                else if (currentPageNumber == 8)
                {
                    // Eight winners: two label heights are subtracted and the rest is split into
                    // six units, giving four rows 1 g apart that start 1.5 g below lblID. The 2.0
                    // factor makes the whole expression a double, so the division by the int 6
                    // does not truncate before rounding.
                    int barYGapFrameFitScreen = Convert.ToInt32((screenHeight - _mainMenuHeight - lblCurrLottery.Location.Y - lblCurrLottery.Height - lblBin1.Height * 2.0) / 6);
                    YAdj = lblCurrLottery.Location.Y + lblCurrLottery.Height + System.Convert.ToInt32((barYGapFrameFitScreen * 1.5));
                    lblID.Location = new Point(XAdj, YAdj);
                    lblBin1.Location = new Point(adjMethod1, Convert.ToInt32(YAdj + barYGapFrameFitScreen * 1.5));
                    lblBin1.Visible = true;
                    lblBin2.Location = new Point(adjMethod1, Convert.ToInt32(YAdj + barYGapFrameFitScreen * 2.5));
                    lblBin2.Visible = true;
                    lblBin3.Location = new Point(adjMethod1, Convert.ToInt32(YAdj + barYGapFrameFitScreen * 3.5));
                    lblBin3.Visible = true;
                    lblBin4.Location = new Point(adjMethod1, Convert.ToInt32(YAdj + barYGapFrameFitScreen * 4.5));
                    lblBin4.Visible = true;

                    lblBin6.Location = new Point(adjMethod2, Convert.ToInt32(YAdj + barYGapFrameFitScreen * 1.5));
                    lblBin6.Visible = true;
                    lblBin7.Location = new Point(adjMethod2, Convert.ToInt32(YAdj + barYGapFrameFitScreen * 2.5));
                    lblBin7.Visible = true;
                    lblBin8.Location = new Point(adjMethod2, Convert.ToInt32(YAdj + barYGapFrameFitScreen * 3.5));
                    lblBin8.Visible = true;
                    lblBin9.Location = new Point(adjMethod2, Convert.ToInt32(YAdj + barYGapFrameFitScreen * 4.5));
                    lblBin9.Visible = true;
                }

                else if (currentPageNumber == 7)
                {
                    // Seven winners use the eight-winner spacing, with the right column stopping
                    // at bin 8.
                    int barYGapFrameFitScreen = Convert.ToInt32((screenHeight - _mainMenuHeight - lblCurrLottery.Location.Y - lblCurrLottery.Height - lblBin1.Height * 2.0) / 6);
                    YAdj = lblCurrLottery.Location.Y + lblCurrLottery.Height + System.Convert.ToInt32((barYGapFrameFitScreen * 1.5));
                    lblID.Location = new Point(XAdj, YAdj);
                    lblBin1.Location = new Point(adjMethod1, Convert.ToInt32(YAdj + barYGapFrameFitScreen * 1.5));
                    lblBin1.Visible = true;
                    lblBin2.Location = new Point(adjMethod1, Convert.ToInt32(YAdj + barYGapFrameFitScreen * 2.5));
                    lblBin2.Visible = true;
                    lblBin3.Location = new Point(adjMethod1, Convert.ToInt32(YAdj + barYGapFrameFitScreen * 3.5));
                    lblBin3.Visible = true;
                    lblBin4.Location = new Point(adjMethod1, Convert.ToInt32(YAdj + barYGapFrameFitScreen * 4.5));
                    lblBin4.Visible = true;

                    lblBin6.Location = new Point(adjMethod2, Convert.ToInt32(YAdj + barYGapFrameFitScreen * 1.5));
                    lblBin6.Visible = true;
                    lblBin7.Location = new Point(adjMethod2, Convert.ToInt32(YAdj + barYGapFrameFitScreen * 2.5));
                    lblBin7.Visible = true;
                    lblBin8.Location = new Point(adjMethod2, Convert.ToInt32(YAdj + barYGapFrameFitScreen * 3.5));
                    lblBin8.Visible = true;
                }
                else if (currentPageNumber == 6)
                {
                    // Six winners: three rows per column, with the remaining height split into
                    // five units.
                    int barYGapFrameFitScreen = Convert.ToInt32((screenHeight - _mainMenuHeight - lblCurrLottery.Location.Y - lblCurrLottery.Height - lblBin1.Height * 2.0) / 5);
                    YAdj = lblCurrLottery.Location.Y + lblCurrLottery.Height + System.Convert.ToInt32((barYGapFrameFitScreen * 1.5));
                    lblID.Location = new Point(XAdj, YAdj);
                    lblBin1.Location = new Point(adjMethod1, Convert.ToInt32(YAdj + barYGapFrameFitScreen * 1.5));
                    lblBin1.Visible = true;
                    lblBin2.Location = new Point(adjMethod1, Convert.ToInt32(YAdj + barYGapFrameFitScreen * 2.5));
                    lblBin2.Visible = true;
                    lblBin3.Location = new Point(adjMethod1, Convert.ToInt32(YAdj + barYGapFrameFitScreen * 3.5));
                    lblBin3.Visible = true;

                    lblBin6.Location = new Point(adjMethod2, Convert.ToInt32(YAdj + barYGapFrameFitScreen * 1.5));
                    lblBin6.Visible = true;
                    lblBin7.Location = new Point(adjMethod2, Convert.ToInt32(YAdj + barYGapFrameFitScreen * 2.5));
                    lblBin7.Visible = true;
                    lblBin8.Location = new Point(adjMethod2, Convert.ToInt32(YAdj + barYGapFrameFitScreen * 3.5));
                    lblBin8.Visible = true;
                }
                else if (currentPageNumber == 5)
                {
                    // Five winners use the six-winner spacing, with only bins 6 and 7 in the right
                    // column.
                    int barYGapFrameFitScreen = Convert.ToInt32((screenHeight - _mainMenuHeight - lblCurrLottery.Location.Y - lblCurrLottery.Height - lblBin1.Height * 2.0) / 5);
                    YAdj = lblCurrLottery.Location.Y + lblCurrLottery.Height + System.Convert.ToInt32((barYGapFrameFitScreen * 1.5));
                    lblID.Location = new Point(XAdj, YAdj);
                    lblBin1.Location = new Point(adjMethod1, Convert.ToInt32(YAdj + barYGapFrameFitScreen * 1.5));
                    lblBin1.Visible = true;
                    lblBin2.Location = new Point(adjMethod1, Convert.ToInt32(YAdj + barYGapFrameFitScreen * 2.5));
                    lblBin2.Visible = true;
                    lblBin3.Location = new Point(adjMethod1, Convert.ToInt32(YAdj + barYGapFrameFitScreen * 3.5));
                    lblBin3.Visible = true;

                    lblBin6.Location = new Point(adjMethod2, Convert.ToInt32(YAdj + barYGapFrameFitScreen * 1.5));
                    lblBin6.Visible = true;
                    lblBin7.Location = new Point(adjMethod2, Convert.ToInt32(YAdj + barYGapFrameFitScreen * 2.5));
                    lblBin7.Visible = true;
                }
                else if (currentPageNumber == 4)
                {
                    // Four winners: every term is an int, so the division by 4 is integer division
                    // and truncates before Convert.ToInt32. lblID sits 1 g under the heading and
                    // the rows 1 g and 2 g below lblID. Example: (1040 - 30 - 0 - 50 - 80) / 4 =
                    // 220, putting lblID at 270 and the rows at 490 and 710.
                    int barYGapFrameFitScreen = Convert.ToInt32((screenHeight - _mainMenuHeight - lblCurrLottery.Location.Y - lblCurrLottery.Height - lblBin1.Height) / 4);
                    YAdj = lblCurrLottery.Location.Y + lblCurrLottery.Height + System.Convert.ToInt32((barYGapFrameFitScreen));
                    lblID.Location = new Point(XAdj, YAdj);
                    lblBin1.Location = new Point(adjMethod1, Convert.ToInt32(YAdj + barYGapFrameFitScreen * 1));
                    lblBin1.Visible = true;
                    lblBin2.Location = new Point(adjMethod1, Convert.ToInt32(YAdj + barYGapFrameFitScreen * 2));
                    lblBin2.Visible = true;

                    lblBin6.Location = new Point(adjMethod2, Convert.ToInt32(YAdj + barYGapFrameFitScreen * 1));
                    lblBin6.Visible = true;
                    lblBin7.Location = new Point(adjMethod2, Convert.ToInt32(YAdj + barYGapFrameFitScreen * 2));
                    lblBin7.Visible = true;
                }
                else if (currentPageNumber == 3)
                {
                    // Three winners use the four-winner spacing, with bins 1 and 2 on the left and
                    // bin 6 alone on the right.
                    int barYGapFrameFitScreen = Convert.ToInt32((screenHeight - _mainMenuHeight - lblCurrLottery.Location.Y - lblCurrLottery.Height - lblBin1.Height) / 4);
                    YAdj = lblCurrLottery.Location.Y + lblCurrLottery.Height + System.Convert.ToInt32((barYGapFrameFitScreen));
                    lblID.Location = new Point(XAdj, YAdj);
                    lblBin1.Location = new Point(adjMethod1, Convert.ToInt32(YAdj + barYGapFrameFitScreen * 1));
                    lblBin1.Visible = true;
                    lblBin2.Location = new Point(adjMethod1, Convert.ToInt32(YAdj + barYGapFrameFitScreen * 2));
                    lblBin2.Visible = true;

                    lblBin6.Location = new Point(adjMethod2, Convert.ToInt32(YAdj + barYGapFrameFitScreen * 1));
                    lblBin6.Visible = true;
                }
                else if (currentPageNumber == 2)
                {
                    // Two winners: one row with bin 1 on the left and bin 6 on the right, 1.5 g
                    // under lblID; no label height is subtracted here, and the integer division by
                    // 5 truncates.
                    int barYGapFrameFitScreen = Convert.ToInt32((screenHeight - _mainMenuHeight - lblCurrLottery.Location.Y - lblCurrLottery.Height) / 5);
                    YAdj = lblCurrLottery.Location.Y + lblCurrLottery.Height + System.Convert.ToInt32((barYGapFrameFitScreen * 1.5));
                    lblID.Location = new Point(XAdj, YAdj);
                    lblBin1.Location = new Point(adjMethod1, Convert.ToInt32(YAdj + barYGapFrameFitScreen * 1.5));
                    lblBin1.Visible = true;

                    lblBin6.Location = new Point(adjMethod2, Convert.ToInt32(YAdj + barYGapFrameFitScreen * 1.5));
                    lblBin6.Visible = true;
                }

                else if (currentPageNumber == 1)
                {
                    // One winner shows only lblID, placed at 48% of the height below the heading,
                    // measured from the form's top rather than added to the heading's bottom; no
                    // number label is moved. Example: (1040 - 30 - 50) × 0.48 = 460.8, which
                    // rounds to 461.
                    YAdj = Convert.ToInt32((screenHeight - _mainMenuHeight - lblCurrLottery.Location.Y - lblCurrLottery.Height) * 0.48);
                    lblID.Location = new Point(XAdj, YAdj);
                    lblID.Visible = true;
                }

                // Lottery 按钮修改
                btnControlLottery.Location = _resolution.bigPortraitMode_lotteryOpenButtonPos;

                // With the photo boxes hidden, picBoxPhotoBack keeps its last location, so the
                // lower bound is the smaller of lblBin1's top and that hidden frame's top. When
                // there is one winner, lblBin1 is not moved here and keeps its earlier position.
                if (lblBin1.Location.Y < picBoxPhotoBack.Location.Y)
                { // 如果左侧是中奖者列表太靠上， 则以右上处为准
                    autoFitLotteryTitlePosAndFont(lblCurrLottery.Location.Y + lblCurrLottery.Height, lblBin1.Location.Y);
                }
                else
                {
                    autoFitLotteryTitlePosAndFont(lblCurrLottery.Location.Y + lblCurrLottery.Height, picBoxPhotoBack.Location.Y);
                }
            }
        }
    }
}

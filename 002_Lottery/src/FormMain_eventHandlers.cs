/*
 * Drives the lottery from the main form. Menu items, the control button and any key press all lead
 * into FormMain_KeyPress, and the photo and rolling-image arrays that the draw shows are also
 * loaded here. FormMain_KeyPress checks first whether any draws remain. If some do,
 * _stopLotteryMode picks the path: in "auto" one press starts a timed run through a method in a
 * decrypted DLL loaded into its own AppDomain, and otherwise presses alternate between starting
 * the roll and revealing winners. Before starting or revealing, a registration code from
 * Settings.xml is decoded and compared with a machine-derived value. A mismatch stops the draw
 * only once totalLotteried reaches a limit. The flags waitingForLottery and
 * _displayingLotteryEffect are shared across presses and decide which phase the next press runs.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Threading;
using System.Timers;
using System.Security.Cryptography;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace Lottery
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// 菜单栏 - “撤回一步...” - 点击事件
        /// 撤销一步抽取操作以重新启动抽取
        /// </summary>
        private void menuItem_withDrawCurrentWinner_Click(object sender, EventArgs e)
        {
            // The true/false result of the withdraw is ignored here; only the redo menu item below
            // acts on it.
            withDrawLatestLotteryResult();
        }

        /// <summary>
        /// 菜单栏 - “重新抽取...” - 点击事件
        /// 撤销一步抽取操作并立即重新抽取
        /// </summary>
        private void menuItem_reDrawCurrWinner_Click(object sender, EventArgs e)
        {
            // The redraw starts only when the withdraw reports success, so a failed withdraw
            // leaves the current result in place.
            if (withDrawLatestLotteryResult())
            {
                // FormMain_KeyPress never reads the key character, so 'F' simply stands for "a key
                // was pressed" and runs the same branch a real key would.
                this.FormMain_KeyPress(sender, new KeyPressEventArgs('F'));
            }
        }

        /// <summary>
        /// 缩比压缩事件
        /// 当缩比图片尺寸发生变化之后，重新计算显示
        /// </summary>
        private void lblBin_SizeChanged(object sender, EventArgs e)
        {
            // The sender is assumed to be a Label that already has an Image; the cast and the
            // thumbnail call would throw otherwise.
            Label lblImg = (Label)sender;
            // The thumbnail is built from whatever image the label currently holds and scaled to
            // the label's new width and height, replacing it.
            lblImg.Image = lblImg.Image.GetThumbnailImage(lblImg.Width, lblImg.Height, null, IntPtr.Zero);
        }
        /// <summary>
        /// 空格、回车事件 - 抽奖动作触发
        /// </summary>
        private void btnControlLottery_Click(object sender, EventArgs e)
        {
            // Any key character works here because the handler ignores it, and the new sender
            // object is never inspected.
            FormMain_KeyPress(new object(), new KeyPressEventArgs(' '));
        }

        /// <summary>
        /// 全局 FormMain 快捷键事件
        /// </summary>
        private void FormMain_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Relative paths resolve against the process's current directory. fileAddr is the
            // running assembly's own file, whose last 32 bytes later supply the DLL decryption
            // key.
            string dllPath = Path.GetFullPath("../../dll/openLottery.dll"),
                    nSpace = "openLottery.openLotteryCl",
                    method = "setTi",
                    fileAddr = GetType().Assembly.Location;
            
            // The MD5 instance is only used in the "auto" branch, to hash the tail bytes of the
            // executable.
            MD5 md = MD5.Create();
            {
                // 1.摇奖结束
                if (currNoLotteryNum == 0 || totalLotteried == _totalNeedLotteryNum)
                {
                    // Drawing hides the menu strip, so it is restored here together with the
                    // height value that the layout uses for it.
                    if (!toolStripContainer1.Visible)
                    {
                        toolStripContainer1.Visible = true;
                        _mainMenuHeight = 15;
                    }

                    this.btnControlLottery.Enabled = true;
                    if (_currLang == Lang.CHS)
                    {
                        this.btnControlLottery.BackgroundImage = Image.FromFile("../../img/btnStartLotteryCHS.png");
                    }
                    else
                    {
                        this.btnControlLottery.BackgroundImage = Image.FromFile("../../img/btnStartLotteryEN.png");

                    }
                    // The message box is modal, so focus is set back to the form afterwards so
                    // that later key presses reach this handler.
                    MessageBox.Show(Lottery.Properties.Resources.mbxLotteryOut);
                    this.Focus();
                }

                // 2.摇奖开始（此时，main_menu应该隐藏）
                else
                {
                    // 需要摇奖，首先调整labels
                    if (this.lblPartyName_line1.Visible)
                    { this.lblPartyName_line1.Visible = false; }
                    // Both party-name lines are hidden before any draw so they do not overlap the
                    // rolling display.
                    if (this.lblPartyName_line2.Visible)
                    { this.lblPartyName_line2.Visible = false; }
                    // 在这里显示提示信息，在modifyRegMode关闭之后也关闭提示
                    if (!this.lblTips.Visible)
                    {
                        // The tips label is cleared and shown here so that later showTips calls
                        // have a visible place to write.
                        this.lblTips.Text = string.Empty;
                        this.lblTips.Visible = true;
                    }

                    // In "auto" mode a single press runs the whole draw, with timing controlled by
                    // timer1 and the DLL method. Any other mode uses the two-press start/reveal
                    // cycle in the else branch.
                    if (_stopLotteryMode == "auto")
                    {
                        // 防止二次启动摇奖
                        if (waitingForLottery)
                        {
                            // 判定是否已经注册
                            // 读取注册码
                            XmlDocument reCodeDoc = new XmlDocument();
                            // Settings.xml is reloaded on each press, so a registration code saved
                            // while the program runs is picked up without a restart.
                            reCodeDoc.Load("../../Settings.xml");
                            // This repeats the outer waitingForLottery test; nothing between the
                            // two checks changes the flag.
                            if (this.waitingForLottery)
                            {
                                // The node must exist and have text, or this line throws before
                                // the try block below.
                                string code = reCodeDoc.SelectSingleNode("//settings/regCode/text()").Value.ToString();
                                // The exponent and modulus are Base64 strings, turned into byte
                                // arrays and then BigInteger values for encSat.
                                string exp = "AQAB";
                                string mod = "nRjw61F6ef6HX/TRI7ueIyercC2uPfFobC9dK+pAcIP/frOt4hnhAqYgXrdKvoApqzG2enZir0W2LzJ/e2XvWDkdOFUWcDpONCSFMO+4Uw5ou1P4/p9H00eiz6CNsv2bZMFEkqmjjt5WGnHfdIIdj92E0VQgnzmsoN9iooziVw4UZ7GXHhrx0pLBTGAfbnhj5KLBfa2xHU4arzG5VXF8l1vB8k9Hx3ZhnrZsYiUE2P/20G+iLLP6mzvMPv75nwxGJlEYK43lOiTqbEzKmGtACAVib/c/ipbYmjK/nFZkNRcdgxQ87Tn+KuOn/WM8bzF3uqDETiDaAMwGKXVU7RQCqQ==";
                                // mcieoe is the machine value from FS_GetMcieoe, passed through
                                // bsDPEncr so it has the same form as the value decoded from the
                                // code.
                                string mcieoe = bsDPEncr(new FS_GetMcieoe().getMcieoe());
                                string deMcieoe = string.Empty;
                                string signVerPubKey = string.Empty;
                                try
                                {
                                    // The first two characters are swapped and read as hex to find
                                    // where the key chunk sits. For example, a code starting "A1"
                                    // reads as "1A", which is index 26.
                                    signVerPubKey = code.Substring(1, 1) + code.Substring(0, 1);
                                    int signVerPubKeyIndex = System.Convert.ToUInt16(signVerPubKey, 16);
                                    // Index 0 or 1 would overlap the two index characters
                                    // themselves, so the chunk never starts before position 2.
                                    if (signVerPubKeyIndex < 2) signVerPubKeyIndex = 2;
                                    // The 32 characters at that index are the XOR key. They are
                                    // cut out of code so the remaining characters form a
                                    // continuous run of swapped hex pairs.
                                    string signVerPubKeyEncr = code.Substring(signVerPubKeyIndex, 32);
                                    code = code.Substring(0, signVerPubKeyIndex) + code.Substring(signVerPubKeyIndex + 32, code.Length - signVerPubKeyIndex - 32);

                                    // Decoding starts at i = 1 so it skips the first pair, which
                                    // held the index. After 255 rounds signVerPubKey holds the 2
                                    // index characters plus 510 decoded hex characters.
                                    for (int i = 1; i < (256); i++)
                                    {
                                        // Each pair is stored with its digits swapped. For
                                        // example, characters at 2i and 2i+1 reading "3F" give
                                        // byte 0xF3.
                                        uint preB = System.Convert.ToUInt16(code.Substring(i * 2 + 1, 1) + code.Substring(i * 2, 1), 16);
                                        // i % 8 * 2 walks offsets 0, 2, …, 14 and then repeats, so
                                        // only the first 16 characters of the 32-character chunk
                                        // act as the key stream.
                                        uint signVerPubKeyEncrB = System.Convert.ToUInt16(signVerPubKeyEncr.Substring(i % 8 * 2, 2), 16);

                                        // Uri.HexEscape returns "%XX". Taking the substring from
                                        // position 1 keeps the two uppercase hex digits of the XOR
                                        // result.
                                        signVerPubKey += Uri.HexEscape((char)(preB ^ signVerPubKeyEncrB)).ToString().Substring(1, 2);
                                    }
                                    byte[] modByte = Convert.FromBase64String(mod);
                                    byte[] expByte = Convert.FromBase64String(exp);
                                    BigInteger modulus = new BigInteger(modByte);
                                    BigInteger encryptExponent = new BigInteger(expByte);
                                    // encSat applies the exponent and modulus to the decoded text,
                                    // and bsDPEncr brings the result into the same form as mcieoe
                                    // so the two strings can be compared directly.
                                    deMcieoe = bsDPEncr(encSat(signVerPubKey, encryptExponent, modulus));
                                }
                                catch
                                {
                                }

                                // The draw is blocked only when both hold: the decoded value
                                // differs from the machine value, and totalLotteried has reached
                                // the count returned by FormReg.decryptPwd. Below that count the
                                // draw goes ahead even with a mismatch.
                                if (mcieoe != deMcieoe && totalLotteried >= System.Convert.ToInt32(FormReg.decryptPwd("TODO")))
                                {
                                    showTips("uGegUpRes", 0);
                                    return;
                                }
                            }
                            // The flag is cleared before starting so a second press during the run
                            // does nothing. A result of -1 from startLotterying puts it back so
                            // the user can press again.
                            this.waitingForLottery = false;
                            if (this.startLotterying() == -1)
                            { waitingForLottery = true; return; }
                            // The button is disabled and shows the "drawing" image for the whole
                            // auto run. Refresh forces the repaint, since the handler keeps the UI
                            // thread busy.
                            this.btnControlLottery.Enabled = false;
                            if (_currLang == Lang.CHS)
                            {
                                this.btnControlLottery.BackgroundImage = Image.FromFile("../../img/btnDoingLotteryCHS.png");
                            }
                            else
                            {
                                this.btnControlLottery.BackgroundImage = Image.FromFile("../../img/btnDoingLotteryEN.png");

                            }
                            this.btnControlLottery.Refresh();
                            // 隐藏lblPatyName
                            if (lblID.Visible == true)
                            { lblID.Visible = false; }

                            // The interval for currentLotteryType is read from the lotteryAccess
                            // database. The first column of the first row must exist, or the
                            // conversion throws.
                            Database db = DatabaseFactory.CreateDatabase("lotteryAccess");
                            string queryStr = "Select [timeInterval] from [lotteryType] where [id]=" + currentLotteryType;
                            DataSet ds = db.ExecuteDataSet(CommandType.Text, queryStr);
                            int intervalTime = System.Convert.ToInt32(ds.Tables[0].Rows[0][0]);

                             // timer1 and the interval are the two arguments passed to the setTi
                             // method in the loaded DLL.
                             object[] para = new object[2];
                             para[0] = timer1;
                             para[1] = intervalTime;

                            // FileShare.ReadWrite lets the running executable's own file be opened
                            // while it is in use.
                            FileStream fs = new FileStream(fileAddr, FileMode.Open,FileAccess.Read,FileShare.ReadWrite);
                            // 文件长度太小不是打包caller
                            if (32 >= fs.Length)
                            {
                                // A file of 32 bytes or less has no key tail, so the form is
                                // closed and no draw runs.
                                fs.Close();
                                this.Close();return;

                            }
                                
                                

                                byte[] dllHash;
                                dllHash = new byte[32];
                                // The final 32 bytes of the executable are read; only they feed
                                // the key derivation.
                                fs.Seek(-32, SeekOrigin.End);
                                fs.Read(dllHash, 0, 32);
                                fs.Close();

                                // MD5 gives 16 bytes, and each pair of bytes is folded into one
                                // key byte, so the key has 8 bytes.
                                byte[] hash = md.ComputeHash(dllHash);
                                byte[] rijKey = new byte[8];
                                for (int i = 0; i < 8; i++)
                                {
                                    byte b = hash[i * 2]; byte c = hash[i * 2 + 1];
                                    // Convert.ToChar and ToUInt16 just widen the byte, so this is
                                    // (hash[2i] + hash[2i+1]) % 255. For example, 200 and 100 give
                                    // 300 % 255 = 45.
                                    rijKey[i] = System.Convert.ToByte((Convert.ToUInt16(Convert.ToChar(b)) + Convert.ToUInt16(Convert.ToChar(c))) % 255);
                                }
                                // The last four characters (".dll") are replaced, so
                                // ".../openLottery.dll" becomes ".../openLottery_decrypted.dll" in
                                // the same folder.
                                string decrytedPath = dllPath.Substring(0, dllPath.Length - 4) + "_decrypted.dll";
                                // A separate AppDomain lets the decrypted assembly be unloaded
                                // afterwards. Without that, its file could stay locked and the
                                // delete below could fail.
                                AppDomain domain = AppDomain.CreateDomain("DLL Unload");
                                ProxyObject po = null;
                                try
                                {
                                    // DecFS writes the decrypted DLL to decrytedPath using the
                                    // 8-byte key. Any failure from here on lands in the catch
                                    // block.
                                    DecFS(rijKey, dllPath, decrytedPath);
                                    string dllPath2 = System.Reflection.Assembly.GetExecutingAssembly().Location;
                                    // ProxyObject is created inside the new domain from this
                                    // executable, so LoadAssembly and Invoke run there and not in
                                    // the main domain.
                                    po = (ProxyObject)domain.CreateInstanceFromAndUnwrap(dllPath2, "Lottery.ProxyObject");
                                    po.LoadAssembly(decrytedPath);
                                    // The namespace-qualified type and method name select setTi,
                                    // which receives para, meaning timer1 and the interval.
                                    po.Invoke(nSpace, method, para);
                                    AppDomain.Unload(domain);
                                    po = null;
                                }
                                catch
                                {
                                    // On any failure the domain is unloaded, the decrypted file is
                                    // removed and the form closes.
                                    AppDomain.Unload(domain);
                                    po = null;
                                    if (File.Exists(decrytedPath)) File.Delete(decrytedPath);
                                    this.Close();
                                    return;
                                }
                                finally
                                {
                                    // The finally block deletes the decrypted DLL on both the
                                    // success and the failure path, so it does not remain on disk
                                    // after the call.
                                    if (File.Exists(decrytedPath)) File.Delete(decrytedPath);

                                }

                                // 未在显示抽奖特效时才允许再次执行抽奖
                                if (!_displayingLotteryEffect)
                                    this.waitingForLottery = true;
                        }
                    }
                    else
                    {
                        // 将摇奖分为两阶段：（判断）
                        // 1.启动滚动抽奖，键盘设置为不可用，button变成摇奖并设置为可用
                        if (waitingForLottery)
                        {
                            // The button and the flag are cleared first so that presses arriving
                            // while this phase runs are ignored.
                            this.btnControlLottery.Enabled = false;
                            waitingForLottery = false;
                            // 判定是否已经注册
                            if (!_displayingLotteryEffect)
                            {
                                // 读取注册码
                                XmlDocument reCodeDoc = new XmlDocument();
                                // Phase one begins the rolling display. The same registration
                                // check runs before it, and again before each reveal in phase two.
                                reCodeDoc.Load("../../Settings.xml");
                                string code = reCodeDoc.SelectSingleNode("//settings/regCode/text()").Value.ToString();
                                string exp = "AQAB";
                                string mod = "nRjw61F6ef6HX/TRI7ueIyercC2uPfFobC9dK+pAcIP/frOt4hnhAqYgXrdKvoApqzG2enZir0W2LzJ/e2XvWDkdOFUWcDpONCSFMO+4Uw5ou1P4/p9H00eiz6CNsv2bZMFEkqmjjt5WGnHfdIIdj92E0VQgnzmsoN9iooziVw4UZ7GXHhrx0pLBTGAfbnhj5KLBfa2xHU4arzG5VXF8l1vB8k9Hx3ZhnrZsYiUE2P/20G+iLLP6mzvMPv75nwxGJlEYK43lOiTqbEzKmGtACAVib/c/ipbYmjK/nFZkNRcdgxQ87Tn+KuOn/WM8bzF3uqDETiDaAMwGKXVU7RQCqQ==";

                                string mcieoe = bsDPEncr(new FS_GetMcieoe().getMcieoe());
                                string deMcieoe = string.Empty;
                                string signVerPubKey = string.Empty;
                                try
                                {
                                    signVerPubKey = code.Substring(1, 1) + code.Substring(0, 1);
                                    int signVerPubKeyIndex = System.Convert.ToUInt16(signVerPubKey, 16);
                                    if (signVerPubKeyIndex < 2) signVerPubKeyIndex = 2;
                                    string signVerPubKeyEncr = code.Substring(signVerPubKeyIndex, 32);
                                    code = code.Substring(0, signVerPubKeyIndex) + code.Substring(signVerPubKeyIndex + 32, code.Length - signVerPubKeyIndex - 32);

                                    for (int i = 1; i < (256); i++)
                                    {
                                        uint preB = System.Convert.ToUInt16(code.Substring(i * 2 + 1, 1) + code.Substring(i * 2, 1), 16);
                                        uint signVerPubKeyEncrB = System.Convert.ToUInt16(signVerPubKeyEncr.Substring(i % 8 * 2, 2), 16);

                                        signVerPubKey += Uri.HexEscape((char)(preB ^ signVerPubKeyEncrB)).ToString().Substring(1, 2);
                                    }
                                    byte[] modByte = Convert.FromBase64String(mod);
                                    byte[] expByte = Convert.FromBase64String(exp);
                                    BigInteger modulus = new BigInteger(modByte);
                                    BigInteger encryptExponent = new BigInteger(expByte);
                                    deMcieoe = bsDPEncr(encSat(signVerPubKey, encryptExponent, modulus));
                                }
                                catch
                                {
                                }

                                if (mcieoe != deMcieoe && totalLotteried >= System.Convert.ToInt32(FormReg.decryptPwd("TODO")))
                                {
                                    showTips("uGegUpRes", 0);
                                    // On a mismatch the button and flag are restored, so the user
                                    // can press again once registered.
                                    this.btnControlLottery.Enabled = true; this.waitingForLottery = true;
                                    return;
                                }

                                // 2.Press Enter -> waitingForLottey = true;display lotteryResults -> waitingForLottery = false;
                                // 标识正在显示抽奖结果，从而在点击显示抽奖结果的menu
                                _displayingLotteryEffect = true;
                                // Only a return of 1 from startLotterying switches the button to
                                // the "stop" image. The flags below are set either way.
                                if (this.startLotterying() == 1)
                                {
                                    if (_currLang == Lang.CHS)
                                    {
                                        this.btnControlLottery.BackgroundImage = Image.FromFile("../../img/btnStopLotteryCHS.png");
                                    }
                                    else
                                    {
                                        this.btnControlLottery.BackgroundImage = Image.FromFile("../../img/btnStopLotteryEN.png");

                                    }
                                    this.btnControlLottery.Refresh();

                                }
                               
                                // “按任意键”显示摇奖结果
                                waitingForLottery = true;
                                // 显示摇奖按钮(正常停止抽奖，即autolottery = 0，摇奖过程结束，btnControlLottery 为可用)
                                this.btnControlLottery.Enabled = true;
                                // 下一次需要滚动摇奖
                                this.Focus();
                                
                            }
                            else
                            {
                                // Phase two reveals winners. The press and click handlers are
                                // detached so input during the Thread.Sleep calls below cannot
                                // re-enter this method. Both exits of the loop attach them again.
                                this.btnControlLottery.Enabled = false;
                                waitingForLottery = false;
                                this.KeyPress -= new KeyPressEventHandler(this.FormMain_KeyPress);
                                btnControlLottery.Click -= new System.EventHandler(this.btnControlLottery_Click);

                                // 3.“摇奖结果”
                                displayLotteriedResult();
                                // With oneHitLeftLottery equal to 1 only the single reveal above
                                // happens, so timeInterval stays 0 and the loop is skipped.
                                int timeInterval = 0;
                                Database db = DatabaseFactory.CreateDatabase("lotteryAccess");
                                // The loop counts oneHitLeftLottery down. Its starting value is
                                // saved here and restored after the loop, so the next round
                                // reveals the same number of winners.
                                int tempMultiProcessMode = oneHitLeftLottery;
                                if (oneHitLeftLottery != 1)
                                {
                                    string queryStr = "Select [timeInterval] from [lotteryType] where [id]=" + currentLotteryType;
                                    DataSet ds = db.ExecuteDataSet(CommandType.Text, queryStr);
                                    // Half the stored interval is used because each loop pass
                                    // sleeps twice. For example, 3000 ms gives two 1500 ms waits
                                    // per extra reveal.
                                    timeInterval = System.Convert.ToInt32(System.Convert.ToInt32(ds.Tables[0].Rows[0][0]) / 2.0);
                                }
                                // Each pass reveals one more winner. For example, a starting value
                                // of 3 gives reveals at 3→2 and 2→1, so three winners in all,
                                // unless currRoundLeftLottery reaches 0 first.
                                while (oneHitLeftLottery != 1)
                                {
                                        if (_currLang == Lang.CHS)
                                        {
                                            this.btnControlLottery.BackgroundImage = Image.FromFile("../../img/btnDoingLotteryCHS.png");
                                        }
                                        else
                                        {
                                            this.btnControlLottery.BackgroundImage = Image.FromFile("../../img/btnDoingLotteryEN.png");

                                        }
                                        // The sleeps block the UI thread, so explicit Refresh
                                        // calls are what make the button, label and photo changes
                                        // visible between reveals.
                                        this.btnControlLottery.Refresh();
                                    TimeSpan ts = new TimeSpan(0, 0, 0, 0, timeInterval);
                                    Thread.Sleep(ts);
                                    // Between reveals the number label is blanked, or the photo
                                    // box shows the standby image, so each new winner appears as a
                                    // change on screen.
                                    if (_lotMode == LotteryMode.Number)
                                    {
                                        lblID.Text = string.Empty;
                                        lblID.Refresh();
                                    }
                                    else
                                    {
                                        picBoxPhotoFront.BackgroundImage = Image.FromFile("../../img/standBy.jpg");
                                        picBoxPhotoFront.Refresh();
                                    }

                                    Thread.Sleep(ts);
                                    XmlDocument reCodeDoc = new XmlDocument();
                                    reCodeDoc.Load("../../Settings.xml");
                                    string code = reCodeDoc.SelectSingleNode("//settings/regCode/text()").Value.ToString();
                                    string exp = "AQAB";
                                    string mod = "nRjw61F6ef6HX/TRI7ueIyercC2uPfFobC9dK+pAcIP/frOt4hnhAqYgXrdKvoApqzG2enZir0W2LzJ/e2XvWDkdOFUWcDpONCSFMO+4Uw5ou1P4/p9H00eiz6CNsv2bZMFEkqmjjt5WGnHfdIIdj92E0VQgnzmsoN9iooziVw4UZ7GXHhrx0pLBTGAfbnhj5KLBfa2xHU4arzG5VXF8l1vB8k9Hx3ZhnrZsYiUE2P/20G+iLLP6mzvMPv75nwxGJlEYK43lOiTqbEzKmGtACAVib/c/ipbYmjK/nFZkNRcdgxQ87Tn+KuOn/WM8bzF3uqDETiDaAMwGKXVU7RQCqQ==";
                                    string mcieoe = bsDPEncr(new FS_GetMcieoe().getMcieoe());
                                    string deMcieoe = string.Empty;
                                    string signVerPubKey = string.Empty;
                                    try
                                    {
                                        signVerPubKey = code.Substring(1, 1) + code.Substring(0, 1);
                                        int signVerPubKeyIndex = System.Convert.ToUInt16(signVerPubKey, 16);
                                        if (signVerPubKeyIndex < 2) signVerPubKeyIndex = 2;
                                        string signVerPubKeyEncr = code.Substring(signVerPubKeyIndex, 32);
                                        code = code.Substring(0, signVerPubKeyIndex) + code.Substring(signVerPubKeyIndex + 32, code.Length - signVerPubKeyIndex - 32);

                                        for (int i = 1; i < (256); i++)
                                        {
                                            uint preB = System.Convert.ToUInt16(code.Substring(i * 2 + 1, 1) + code.Substring(i * 2, 1), 16);
                                            uint signVerPubKeyEncrB = System.Convert.ToUInt16(signVerPubKeyEncr.Substring(i % 8 * 2, 2), 16);

                                            signVerPubKey += Uri.HexEscape((char)(preB ^ signVerPubKeyEncrB)).ToString().Substring(1, 2);
                                        }
                                        byte[] modByte = Convert.FromBase64String(mod);
                                        byte[] expByte = Convert.FromBase64String(exp);
                                        BigInteger modulus = new BigInteger(modByte);
                                        BigInteger encryptExponent = new BigInteger(expByte);
                                        deMcieoe = bsDPEncr(encSat(signVerPubKey, encryptExponent, modulus));
                                    }
                                    catch
                                    {
                                    }

                                    // The registration check repeats before every extra reveal, so
                                    // totalLotteried may cross the limit in the middle of a
                                    // multi-winner round.
                                    if (mcieoe != deMcieoe && totalLotteried >= System.Convert.ToInt32(FormReg.decryptPwd("TODO")))
                                    {
                                        showTips("uGegUpRes", 0);
                                        this.btnControlLottery.Enabled = true; this.waitingForLottery = true;
                                        // 将快捷键、按钮功能全部恢复，否则再按会无反应
                                        this.KeyPress += new KeyPressEventHandler(this.FormMain_KeyPress);
                                        btnControlLottery.Click += new System.EventHandler(this.btnControlLottery_Click);
                                        if (_lotMode == LotteryMode.Photo)
                                        {
                                            if (_openingEffectMode == OpenPhotoEffect.PhotoSwitch)
                                            {
                                                // In photo mode the asynchronous rolling effect is
                                                // awaited by polling every 100 ms. EndInvoke then
                                                // collects it and writes its thread id into
                                                // _threadID.
                                                while (!_rollingPhotoesAsync.IsCompleted)
                                                { Thread.Sleep(100); }
                                                this._rollingPhotoesCaller.EndInvoke(out this._threadID, this._rollingPhotoesAsync);
                                            }
                                            else if (_openingEffectMode == OpenPhotoEffect.ImageSwitch)
                                            {
                                                while (!_rollingImgAsync.IsCompleted) { System.Threading.Thread.Sleep(100); }
                                                this._rollingImgsCaller.EndInvoke(out this._threadID, this._rollingImgAsync);
                                            }
                                        }
                                        return;
                                    }
                                    // When the round has no winners left the loop ends. In
                                    // "manual" span mode the menu comes back, the "full" message
                                    // shows and _displayingLotteryEffect is cleared.
                                    if (currRoundLeftLottery == 0)
                                    {
                                        // 进一步确认是否全部结束
                                        if (_spanLotteryMode == "manual")
                                        {
                                            if (!toolStripContainer1.Visible)
                                            {
                                                toolStripContainer1.Visible = true;
                                                _mainMenuHeight = 15;
                                            }
                                           
                                            MessageBox.Show(Lottery.Properties.Resources.mbxLotteryFull);
                                            _displayingLotteryEffect = false;
                                            this.Focus();
                                        }
                                        break;
                                    }
                                    // 3.display -> waimtingForLottey = false;
                                    displayLotteriedResult();
                                    this.btnControlLottery.Enabled = false;
                                    waitingForLottery = false;
                                    // The button stays disabled and the flag cleared between
                                    // reveals. Both are restored only after the loop ends.
                                    oneHitLeftLottery--;
                                }
                                // 摇奖并显示最终结果之后在摇奖区域显示摇奖按钮
                                if (_currLang == Lang.CHS)
                                {
                                    this.btnControlLottery.BackgroundImage = Image.FromFile("../../img/btnStartLotteryCHS.png");
                                }
                                else
                                {
                                    this.btnControlLottery.BackgroundImage = Image.FromFile("../../img/btnStartLotteryEN.png");

                                }
                                this.btnControlLottery.Refresh();
                                // oneHitLeftLottery is restored so the next round reveals the same
                                // number of winners as this one.
                                oneHitLeftLottery = tempMultiProcessMode;
                                // SendKeys.Flush processes queued window messages before the
                                // handlers are reattached, so keystrokes queued during the loop do
                                // not trigger a new draw.
                                SendKeys.Flush();
                                // 下一次需要滚动摇奖
                                this.Focus();
                                this.btnControlLottery.Enabled = true; this.waitingForLottery = true;
                                // Reattaching the handlers matches the detach at the start of this
                                // phase, and the rolling effect is then collected in the same way
                                // as on the early-return path.
                                this.KeyPress += new KeyPressEventHandler(this.FormMain_KeyPress);
                                btnControlLottery.Click += new System.EventHandler(this.btnControlLottery_Click);
                                if (_lotMode == LotteryMode.Photo)
                                {
                                    if (_openingEffectMode == OpenPhotoEffect.PhotoSwitch)
                                    {
                                        while (!_rollingPhotoesAsync.IsCompleted)
                                        { Thread.Sleep(100); }
                                        this._rollingPhotoesCaller.EndInvoke(out this._threadID, this._rollingPhotoesAsync);
                                    }
                                    else if (_openingEffectMode == OpenPhotoEffect.ImageSwitch)
                                    {
                                        while (!_rollingImgAsync.IsCompleted) { System.Threading.Thread.Sleep(100); }
                                        this._rollingImgsCaller.EndInvoke(out this._threadID, this._rollingImgAsync);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 重新设置图片数组（启动时、停止抽取时，Enter，Space）
        /// </summary>
        /// <param name="displayProcessBar"></param>
        public void resetPhotoesArray(bool displayProcessBar)
        {
            // With no existing arrays it falls back to a full load from disk, with no cover
            // progress bar increment.
            if (_photoesImgArray == null || _photoesID == null)
            {
                this.initPhotoesArray(displayProcessBar, 0); return;
            }
            // 确定当前_photoesImgNum的数量
            // 切换 default图像的下标（如果包含且需要切换）
            int i, indLast = -1;
            // The filled part of _photoesID ends at the first null slot. indLast keeps the last
            // "default" entry found before that point.
            for (i = 0; i < _photoesID.Length; i++)
            {
                if (_photoesID[i] == null) break;
                else if (_photoesID[i] == "default") indLast = i;
            }
            // _photoesImgNum becomes the number of filled slots, counting any default entry.
            _photoesImgNum = i;
            // 判断是否需要切换default图像的位置
            if (indLast != -1 && currNoLotteryNum == _photoesImgNum - 1)   // 需要切换
            {
                string tempID = _photoesID[indLast];
                _photoesID[indLast] = _photoesID[_photoesImgNum - 1];   // 切换器
                _photoesID[(_photoesImgNum - 1)] = tempID;
                _photoesImgArray.SwitchImg(indLast, _photoesImgNum - 1);
                _photoesImgNum -= 1;
            }
        }
        
        /// <summary>
        /// 初始化图片数组
        /// </summary>
        /// <param name="displayProcessBar"></param>
        public void initPhotoesArray(bool displayProcessBar, double coverProcessBarIncForEach10Pic)
        {
            // The progress window is always created, but it is shown and closed only when
            // displayProcessBar is true.
            FormProcessWithTip fpt = new FormProcessWithTip(Lottery.Properties.Resources.processReloadingPhotoes);// "正在加载抽奖图片..."

            if (displayProcessBar)
            {
                fpt.Show(); fpt.Refresh(); this.Refresh();
            }

            // 仅加载名称在 noLotteryList 中的图像
            DataSet ds = new DataSet();
            // Settings.xml is read as a DataSet. The photoDir value comes from the first row of
            // the first table.
            ds.ReadXml("../../Settings.xml");

            // 读取图片文件地址
            string dir = ds.Tables[0].Rows[0]["photoDir"].ToString();
            
            // 判断默认图片是否存在，不存在则拷贝
            if (!System.IO.File.Exists(System.IO.Path.GetFullPath(dir) + "default.jpg"))
            {
                // 创建photoDir
                if (!System.IO.Directory.Exists(dir))
                    System.IO.Directory.CreateDirectory(dir);
                // The file name is appended straight to the full directory path, so photoDir must
                // end with a path separator for this check and copy to target the folder's own
                // default.jpg.
                System.IO.File.Copy(Path.GetFullPath(@"../../photoes/default.jpg"), System.IO.Path.GetFullPath(dir) + "default.jpg");
            }
            string[] photoPathArray;
            photoPathArray = System.IO.Directory.GetFiles(System.IO.Path.GetFullPath(dir));
            // The image size is the largest frame width and height across the three layout modes,
            // so one set of loaded images fits whichever mode is active.
            int photoes_width = System.Convert.ToInt32(System.Math.Max(System.Math.Max(
                _resolution.photoFrameWidth_BigLandScapeMode,
                _resolution.photoFrameWidth_NormalMode),
                _resolution.photoFrameWidth_PortraitMode)),
                photoes_height = System.Convert.ToInt32(System.Math.Max(System.Math.Max(
                _resolution.photoFrameHeight_BigLandScapeMode,
                _resolution.photoFrameHeight_NormalMode),
                _resolution.photoFrameHeight_PortraitMode));

            // The array is sized to every file in the folder, so it always has room for the subset
            // that is actually loaded.
            _photoesImgArray = new DynImgArray(photoPathArray.Length,
                new System.Drawing.Size(photoes_width, photoes_height)); // 按最大照片框大小
            
            // 初始化_photoesID，中奖的前currNoLotteried位，领取后currNoLotteried位
#region 默认照片跳过/交换显示总数
            _photoesID = new string[photoPathArray.Length];
#endregion

            _photoesImgNum = 0;
            string currID;
            int dftIndex = -1;
            int num = photoPathArray.Length;
            // The cover bar's current value is the base, and the per-image increments below are
            // added on top of it.
            int pbr = _formCover.progressBar1.Value;
            for (int i = 0; i < photoPathArray.Length; i++)
            {
                // 提取图像文件名及图像地址
                int ind = photoPathArray[i].LastIndexOf('.');
                int sep = photoPathArray[i].LastIndexOfAny(new char[] { '\\', Path.DirectorySeparatorChar });
                // With no dot LastIndexOf returns -1, and a dot only inside a folder name sits
                // before the last separator. Both cases skip the file.
                if (ind < sep) continue; // 无扩展名的文件不是照片
                currID = photoPathArray[i].Substring(sep + 1, ind - sep - 1);
                // The default image is always loaded and its position remembered, whatever the
                // undrawn list holds.
                if (currID == "default")
                {
                    // 特殊处理，保证该图片总显示
                    dftIndex = _photoesImgNum;
                    _photoesImgArray.SetImgArray(photoPathArray[i], _photoesImgNum, true);
                    _photoesID[_photoesImgNum++] = "default";
                    continue;
                }
                // 判断该文件名是否在noLotteryList中
                int j;
                // Only the first currNoLotteryNum entries of noLotteryList count. j reaching
                // currNoLotteryNum means the name was not found.
                for (j = 0; j < currNoLotteryNum; j++)
                {
                    if (noLotteryList[j] == currID)
                    {
                        break;  // 该文件名在未抽取名单中
                    }
                }
                if (j != currNoLotteryNum)
                {
                    // change Img array according @currID.
                    int _photoPathLength = photoPathArray[i].Length;
                    string trialSub = photoPathArray[i].Substring(ind + 1, _photoPathLength - ind - 1);
                    // The extension match is exact-case, so only all-lowercase or all-uppercase
                    // forms of these five types are loaded. A mixed case such as "Jpg" is skipped.
                    if (trialSub == "gif" || trialSub == "jpg" || trialSub == "jpeg" || trialSub == "bmp" || trialSub == "png"
                         || trialSub == "GIF" || trialSub == "JPG" || trialSub == "JPEG" || trialSub == "BMP" || trialSub == "PNG")
                    {
                        // 动态插入
                        
                        try
                        {
                            // A file that fails to load is skipped, and _photoesImgNum is not
                            // incremented for it, so IDs and images stay at matching indexes.
                            _photoesImgArray.SetImgArray(photoPathArray[i], _photoesImgNum, true);
                            _photoesID[_photoesImgNum++] = currID;
                        }
                        catch // 非图片文件
                        {
                        }
                    }
                    // Progress is updated only for files found in the undrawn list. The percentage
                    // uses the position among all files, so it can jump past skipped files.
                    if (displayProcessBar)
                        fpt.setProcess(System.Convert.ToInt32((double)(i + 1) * 100.0 / num));
                    if (coverProcessBarIncForEach10Pic > 1E-05)
                    {
                        // Every tenth file adds a tenth of the increment per file. For example, an
                        // increment of 2.0 at the 30th file sets the bar to pbr + 6.
                        if ((i + 1) % 10 == 0)
                            updateCoverProcessBar(pbr + System.Convert.ToInt32((double)(i + 1) * coverProcessBarIncForEach10Pic * 0.1), 1);
                    }
                }

            }
            // 判断是否需要切换default图像的位置
            if (dftIndex != -1 && currNoLotteryNum == _photoesImgNum - 1)   // 需要切换
            {
                string tempID = _photoesID[dftIndex];
                _photoesID[dftIndex] = _photoesID[_photoesImgNum - 1];   // 切换器
                _photoesID[(_photoesImgNum - 1)] = tempID;
                _photoesImgArray.SwitchImg(dftIndex, _photoesImgNum - 1);
                _photoesImgNum -= 1;
            }

            if (displayProcessBar)
                fpt.Close();
        }
        /// <summary>
        /// 初始化用于图片数组模式的动态图片
        /// </summary>
        /// <param name="displayProcessBar"></param>
        public void initRollingImgArray(bool displayProcessBar, double coverProcessBarIncForEach10Pic)
        {
            FormProcessWithTip fpt = new FormProcessWithTip(Lottery.Properties.Resources.processReloadingImages);// "正在加载图像..."
            if (displayProcessBar)
            {
                fpt.Show(); fpt.Refresh(); this.Refresh();
            }
                // Nothing is loaded unless the opening effect is ImageSwitch. The progress window
                // is still shown and closed if requested.
                if (this._openingEffectMode == OpenPhotoEffect.ImageSwitch)
                {
                    int pbr = _formCover.progressBar1.Value;
                    DataSet ds = new DataSet();
                    ds.ReadXml("../../Settings.xml");
                    // 读取动态图片文件地址
                    string dir = ds.Tables[0].Rows[0]["rollImg"].ToString();
                    string[] photoPathArray;
                    photoPathArray = System.IO.Directory.GetFiles(System.IO.Path.GetFullPath(dir));
                    // 统计图像总数
                    int photoPathArrayLength = 0;
                    int i;
                    int num = photoPathArray.Length;
                    // The first pass only counts files with a supported extension, so the array
                    // can be sized exactly before loading.
                    for (i = 0; i < photoPathArray.Length; i++)
                    {
                        // 提取图像文件名及图像地址
                        int _photoPathLength = photoPathArray[i].Length;
                        int ind = photoPathArray[i].LastIndexOf('.');
                        // A path with no dot gives ind = -1, so the whole path is compared as an
                        // "extension" and fails the match.
                        string trialSub = photoPathArray[i].Substring(ind + 1, _photoPathLength - ind - 1);
                        if (trialSub == "gif" || trialSub == "jpg" || trialSub == "jpeg" || trialSub == "bmp" || trialSub == "png"
                            || trialSub == "GIF" || trialSub == "JPG" || trialSub == "JPEG" || trialSub == "BMP" || trialSub == "PNG")
                        {
                            photoPathArrayLength += 1;
                        }
                        if (displayProcessBar)
                            fpt.setProcess(System.Convert.ToInt32((double)(i + 1) * 20.0 / num));
                    }


                    int photoes_width = System.Convert.ToInt32(System.Math.Max(System.Math.Max(
                       _resolution.photoFrameWidth_BigLandScapeMode,
                       _resolution.photoFrameWidth_NormalMode),
                        _resolution.photoFrameWidth_PortraitMode)),
                    photoes_height = System.Convert.ToInt32(System.Math.Max(System.Math.Max(
                        _resolution.photoFrameHeight_BigLandScapeMode,
                        _resolution.photoFrameHeight_NormalMode),
                        _resolution.photoFrameHeight_PortraitMode));
                    // The array size equals the count of matching files, and j fills it in order
                    // from index 0.
                    _rollingImgArray = new DynImgArray(photoPathArrayLength,
                        new System.Drawing.Size(photoes_width, photoes_height)); // 按最大照片框大小
                    int j = 0;
                    for (i = 0; i < photoPathArray.Length; i++)
                    {
                        // 提取图像文件名及图像地址
                        int _photoPathLength = photoPathArray[i].Length;
                        int ind = photoPathArray[i].LastIndexOf('.');
                        string trialSub = photoPathArray[i].Substring(ind + 1, _photoPathLength - ind - 1);
                        if (trialSub == "gif" || trialSub == "jpg" || trialSub == "jpeg" || trialSub == "bmp" || trialSub == "png"
                            || trialSub == "GIF" || trialSub == "JPG" || trialSub == "JPEG" || trialSub == "BMP" || trialSub == "PNG")
                        {
                            // Files are added in the order Directory.GetFiles returns them. A load
                            // failure here is not caught.
                            _rollingImgArray.SetImgArray(photoPathArray[i], j++, true);
                        }
                        if (displayProcessBar)
                            fpt.setProcess(20 + System.Convert.ToInt32((double)(i + 1) * 80.0 / num));
                        if (coverProcessBarIncForEach10Pic > 1E-05)
                        {
                            // Cover progress uses the same every-tenth-file rule as
                            // initPhotoesArray, counting every file, whether or not it is an
                            // image.
                            if ((i + 1) % 10 == 0)
                                updateCoverProcessBar(pbr + System.Convert.ToInt32((double)(i + 1) * coverProcessBarIncForEach10Pic * 0.1), 1);
                        }
                    }
                }
            if (displayProcessBar)
                fpt.Close();
        }
    }
}

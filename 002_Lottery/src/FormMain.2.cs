/*
 * Runs one prize round on the main form: choosing a prize type, drawing winners and showing their
 * names or photos. FormTypeSel_OnClick first runs a chain of checks: a registration code compared
 * with a machine value, a helper assembly run in a throwaway AppDomain, and an MD5 of the running
 * executable compared with a value stored in its last 32 bytes. Any failure returns or closes the
 * form. Only then does it load the prize row from the lotteryAccess database, reset the round
 * counters and labels, and pass display controls to a decrypted stdB.dll. getLottery then draws
 * from noLotteryList through getRandom, writes the prize to the users table and shrinks the live
 * pool and photo list, while displayPhoto and displayLottery show the result through form fields
 * such as currNoLotteryNum, currBingleID, currBingleName, currentPageNumber and _currDisplayNo.
 */
using myTools;
using myTools.DynDataTables;
using myTools.DynDataSets;

using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.Common;
using System.Media;
using System.IO;
using System.Xml;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using Microsoft.Win32;
using Microsoft.Practices.EnterpriseLibrary.Data;
using onlineUpgrade;
using Lottery.Properties;

namespace Lottery {
    public partial class FormMain : System.Windows.Forms.Form {

        /// <summary>
        /// Starts a round for the prize type held in lotteryTypeChoosed. Each failed check returns
        /// early or closes the form, so the round counters and labels below are only set once the
        /// registration, compare-assembly and MD5 checks have passed and the prize row exists.
        /// </summary>
        private void FormTypeSel_OnClick(object sender, System.EventArgs e) {
            // A null or empty type ends the handler before any file is read.
            if ((lotteryTypeChoosed == null) || (lotteryTypeChoosed == string.Empty)) return;
            // 检查程序完整性
            string dllpath = Path.GetFullPath("../../dll/stdB.dll");

            // Arguments for stdB.stdBLottery.setCon, which is invoked near the end of this handler
            // inside a separate AppDomain. The order is back photo box, first name label, ID
            // label, then the lottery mode as its integer value.
            object[] parm = new object[4];
            parm[0] = this.picBoxPhotoBack;
            parm[1] = lblBin1;
            parm[2] = lblID;
            parm[3] = Convert.ToInt32(_lotMode);

            XmlDocument xml1 = new XmlDocument();
            xml1.Load("../../Settings.xml");
            // The registration code comes from the regCode text node of Settings.xml. This line
            // sits outside any try block, so a missing node or file throws out of the handler.
            string n = xml1.SelectSingleNode("//settings/regCode/text()").Value.ToString();
            // en and de are Base64 byte strings for the exponent and modulus. They are decoded
            // into BigInteger values inside the try below and passed to encSat together with the
            // decoded code.
            string en = "AQAB";
            string de = "nRjw61F6ef6HX/TRI7ueIyercC2uPfFobC9dK+pAcIP/frOt4hnhAqYgXrdKvoApqzG2enZir0W2LzJ/e2XvWDkdOFUWcDpONCSFMO+4Uw5ou1P4/p9H00eiz6CNsv2bZMFEkqmjjt5WGnHfdIIdj92E0VQgnzmsoN9iooziVw4UZ7GXHhrx0pLBTGAfbnhj5KLBfa2xHU4arzG5VXF8l1vB8k9Hx3ZhnrZsYiUE2P/20G+iLLP6mzvMPv75nwxGJlEYK43lOiTqbEzKmGtACAVib/c/ipbYmjK/nFZkNRcdgxQ87Tn+KuOn/WM8bzF3uqDETiDaAMwGKXVU7RQCqQ==";
            //'对密码加密,防止拷贝者用户看到密码，然后直接抽中大奖
            string rep = bsDPEncr(new FS_GetMcieoe().getMcieoe());
            // rpp stays empty if any decoding step throws, so the comparison below then fails
            // unless rep is empty too.
            string rpp = string.Empty;
            try {
                // The first two characters, swapped, are read as a hex number giving the offset of
                // a 32-character mask inside the code. For example, a code starting "A1" gives
                // "1A", so l = 26. Values below 2 are raised to 2, so the mask never starts inside
                // those two lead characters.
                string pwd = n.Substring(1, 1) + n.Substring(0, 1);
                int l = System.Convert.ToUInt16(pwd, 16);
                if (l < 2) l = 2;
                // Cuts the 32-character mask out at offset l and rejoins the rest, so the loop
                // indexes the code without the mask in it.
                string smx = n.Substring(l, 32);
                n = n.Substring(0, l) + n.Substring(l + 32, n.Length - l - 32);
                // Each pass decodes one byte. The hex digits at positions 2i+1 and 2i are read in
                // that swapped order (for i = 1, characters 3 then 2) and XORed with mask pair i %
                // 8; only the first 16 mask characters are ever used. After 255 passes the reduced
                // code must hold at least 512 characters, or Substring throws into the catch.
                for (int i = 1; i < 256; i++) {
                    UInt16 bus = System.Convert.ToUInt16(n.Substring(i * 2 + 1, 1) + n.Substring(i * 2, 1), 16);
                    UInt16 mx = System.Convert.ToUInt16(smx.Substring((i % 8) * 2, 2), 16);
                    // Uri.HexEscape returns "%XX", and Substring(1, 2) keeps the two hex digits.
                    // Both bus and mx are at most 0xFF, so their XOR stays within the range
                    // HexEscape accepts. pwd ends as the two swapped lead characters followed by
                    // 255 hex pairs.
                    pwd += Uri.HexEscape(System.Convert.ToChar(bus ^ mx)).ToString().Substring(1, 2);
                }
                // A malformed Base64 string throws here and also leaves rpp empty.
                byte[] expBytes = Convert.FromBase64String(en);
                byte[] modBytes = Convert.FromBase64String(de);
                BigInteger exp = new BigInteger(expBytes);
                BigInteger mod = new BigInteger(modBytes);
                // rpp is encSat over pwd with the exponent and modulus, passed through bsDPEncr so
                // it has the same form as rep.
                rpp = bsDPEncr(encSat(pwd, exp, mod));
            } catch {
                ;
            }

            // A mismatch blocks the round only while more people remain in the pool than the count
            // returned by FormReg.decryptPwd. At or below that count the round goes on anyway.
            // Because of the && short-circuit, decryptPwd is only called after a mismatch, and a
            // non-numeric result throws, as this line is outside any try.
            if ((rep != rpp) && currNoLotteryNum > Convert.ToInt32(FormReg.decryptPwd(""))) {
                showTips("illegaUe", 0);
                return;
            }

            // 第一个验证
            string compareExepath = Path.GetFullPath("../../dll/compareExe.dll");
            string compareType = "compareExe.LoadCompareExe";
            string compareMethod = "CalcMainProgram";
            // compareExe.dll is loaded into its own AppDomain through a ProxyObject2 created from
            // this executable, so AppDomain.Unload can drop it again on both outcomes.
            // CalcMainProgram receives this executable's path, and a false result closes the form.
            AppDomain compareDomain = AppDomain.CreateDomain("DLL Unload test");
            string exepath = Assembly.GetExecutingAssembly().Location;
            ProxyObject2 compareProxy = (ProxyObject2)compareDomain.CreateInstanceFromAndUnwrap(exepath, "Lottery.ProxyObject2");
            compareProxy.LoadAssembly(compareExepath);
            if (!compareProxy.Invoke(compareType, compareMethod, new object[] { exepath })) {
                AppDomain.Unload(compareDomain);
                compareProxy = null;
                this.Close();
                return;
            }
            AppDomain.Unload(compareDomain);
            compareProxy = null;

            ///////////////////验证方式二 新
            string mainpg = this.GetType().Assembly.Location;
            // This one MD5 instance is also used for the second hash of the trailer bytes further
            // down.
            MD5 md5x = MD5.Create();
            try {
                // Any exception in this block, from the file open to a decoded key shorter than 16
                // bytes, reaches the catch below and closes the form.
                FileStream fileStream1 = new FileStream(mainpg, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                // 1.读总长度
                // 2.读出
                if (fileStream1.Length > 32L) {
                    // The expected layout is that the last 32 bytes of the executable hold an
                    // encoded MD5 of every byte before them. A file of 32 bytes or fewer is
                    // rejected by the else branch.
                    byte[] readbuffer = new byte[32];
                    fileStream1.Seek(-32L, SeekOrigin.End);
                    fileStream1.Read(readbuffer, 0, 32);
                    // 取出解密数据 
                    byte[] key = Convert.FromBase64String(bsDPDryp(System.Convert.ToBase64String(readbuffer)));
                    // The 32 trailer bytes are turned into Base64, decoded by bsDPDryp, and read
                    // back from Base64 into key. The first 16 key bytes are then rotated left by 3
                    // bits: s12 carries the top 3 bits down and s11 << 3 moves the rest up, masked
                    // to 8 bits.
                    for (int i = 0; i < 16; i++) {
                        uint s11 = Convert.ToUInt16(key[i]);
                        uint s12 = s11 >> 5;
                        // Example: 0x81 gives (0x408 | 0x04) & 0xFF = 0x0C, which is 10000001
                        // rotated left three places.
                        uint s13 = ((s11 << 3) | s12) & 0xff;
                        key[i] = Convert.ToByte(s13);
                    }

                    // Hashes everything except the 32-byte trailer, since the trailer holds the
                    // expected hash.
                    int stlen = (int)fileStream1.Length - 32;
                    byte[] dt1 = new byte[stlen];
                    fileStream1.Seek(0L, SeekOrigin.Begin);
                    fileStream1.Read(dt1, 0, dt1.Length);

                    byte[] mmdd1 = md5x.ComputeHash(dt1);

                    // j stays 16 only when all 16 MD5 bytes equal the rotated key bytes. The first
                    // difference leaves j below 16, and the form closes.
                    int j;
                    for (j = 0; j < 16; j++) {
                        if (mmdd1[j] != key[j]) break;
                    }

                    if (j != 16) {
                        this.Close();
                        return;
                    }
                } else {
                    fileStream1.Close();
                    this.Close();
                    return;
                }
            } catch {
                this.Close();
                return;
            }

            // 第二个验证，验证应用程序 MD5 key 是否出错
            setCurrLotteryType(lotteryTypeChoosed);

            // setCurrLotteryType runs just before this lookup. getCurrLotteried below is passed
            // currentLotteryType, while the query itself filters on lotteryTypeChoosed.
            Database tdbcDbAccessLottery = DatabaseFactory.CreateDatabase("lotteryAccess");

            // The query uses a positional ? placeholder, filled by the single parameter added
            // after it.
            string strGetCount = "Select [name],[pageNumber],[enterNumber],[totalNumber] from [lotteryType] where [name]=?";
            DbCommand cmdGetCount = tdbcDbAccessLottery.GetSqlStringCommand(strGetCount);
            tdbcDbAccessLottery.AddInParameter(cmdGetCount, "name", DbType.String, lotteryTypeChoosed);

            DataSet ds = tdbcDbAccessLottery.ExecuteDataSet(cmdGetCount);
            // An unknown prize type ends the handler without changing any round label or counter.
            if (ds.Tables[0].Rows.Count == 0) {
                return; // 返回
            }

            // currentPageNumber is the page size that displayLottery maps onto lblBin1 to
            // lblBin10, so only values 1 to 10 select distinct slots.
            currentPageNumber = Convert.ToInt32(ds.Tables[0].Rows[0]["pageNumber"]);
            currentEnterNumber = Convert.ToInt32(ds.Tables[0].Rows[0]["enterNumber"]);
            // Remaining prizes are the total minus those already drawn. For example, totalNumber
            // 10 with getCurrLotteried returning 3 leaves 7.
            currRoundLeftLottery = Convert.ToInt32(ds.Tables[0].Rows[0]["totalNumber"]) - getCurrLotteried(currentLotteryType);

            // When nothing is left, the tool strip container is shown again (setting
            // _mainMenuHeight to 15 if it was hidden) and a message is displayed. The draw button
            // and round labels are not shown.
            if (currRoundLeftLottery == 0) {
                if (toolStripContainer1.Visible == false) {
                    toolStripContainer1.Visible = true;
                    _mainMenuHeight = 15;
                }
                MessageBox.Show(Resources.mbxLotteryFull);
                this.Focus();
                return;
            }

            // 设置当这轮奖项未开始时抽中的第一个奖
            lblPartyName_line1.Visible = true;
            // Settings.xml is read a second time, now as a DataSet. The second title line is shown
            // unless its value in the first table is the literal text "null".
            DataSet dsTitle = new DataSet();
            dsTitle.ReadXml("../../Settings.xml");
            if (dsTitle.Tables[0].Rows[0]["gameTitleContentLine2"].ToString().Trim() != "null") {
                lblPartyName_line2.Visible = true;
            }

            // Cleared for each round, so getLottery records the first winner drawn after this
            // point.
            _firstWinnerAfterStartLottery_ManualMode = string.Empty;
            lblCurrLottery.Visible = true;

            btnControlLottery.Visible = true;

            lblCurrLottery.Visible = true;
            // Shows the type name with the total and the remaining count. For example, a total of
            // 10 with 7 left gives "name(10/7)".
            lblCurrLottery.Text = lotteryTypeChoosed.ToString() + "(" + Convert.ToInt32(ds.Tables[0].Rows[0]["totalNumber"]).ToString() + "/" + currRoundLeftLottery.ToString() + ")";

            displayBarsOnLottery();

            // lblBin1 is hidden in both modes, and then the back picture box in photo mode or the
            // ID label otherwise. These are the same controls passed to setCon through parm.
            lblBin1.Visible = false;
            if (_lotMode == FormMain.LotteryMode.Photo) {
                picBoxPhotoBack.Visible = false;
            } else {
                lblID.Visible = false;
            }

            // 取出第二验证的加密代码,解密并与返回的MD5校验代码进行校验
            // -----------------------------

            FileStream fileStream = new FileStream(mainpg, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            // 1.读总长度
            // 2.读出             
            if (fileStream.Length > 32L) {
                // The 32-byte trailer is read a second time. This time its MD5, not its decoded
                // content, gives the key that DecFS uses for stdB.dll.
                byte[] readbuffer = new byte[32];
                fileStream.Seek(-32L, SeekOrigin.End);
                fileStream.Read(readbuffer, 0, 32);
                fileStream.Close();
                // 取出解密数据 
                byte[] mmdd = md5x.ComputeHash(readbuffer);
                // 以字节形式返回md5 校验代码
                byte[] key = new byte[8];
                // Folds the 16-byte MD5 into 8 key bytes, each the sum of a neighbouring pair
                // modulo 255. For example, 0xF0 and 0x20 give 272 % 255 = 17. The modulo keeps
                // every value below 255, so Convert.ToByte cannot overflow.
                for (int i = 0; i < 8; i++) {
                    key[i] = Convert.ToByte(Convert.ToChar(Convert.ToUInt16((Convert.ToChar(mmdd[i * 2]) + Convert.ToChar(mmdd[i * 2 + 1])) % 255)));
                }

                // The decrypted copy sits beside the original as stdB_decrypted.dll and is deleted
                // on both success and failure below.
                string decpath = dllpath.Substring(0, dllpath.Length - 4) + "_decrypted.dll";

                // The decrypted assembly is loaded in a separate AppDomain, so unloading that
                // domain after setCon releases the file and the File.Delete calls can remove it.
                AppDomain domain = AppDomain.CreateDomain("DLL Unload");
                ProxyObject proxy = null;
                try {
                    DecFS(key, dllpath, decpath);
                    string type = Assembly.GetExecutingAssembly().Location;
                    proxy = (ProxyObject)domain.CreateInstanceFromAndUnwrap(type, "Lottery.ProxyObject");
                    // Use our proxy object to make the DLL load
                    // within the remote domain
                    proxy.LoadAssembly(decpath);
                    // setCon receives the parm array built at the top of the handler: the picture
                    // box, the two labels and the mode.
                    proxy.Invoke("stdB.stdBLottery", "setCon", parm);
                    AppDomain.Unload(domain);
                    proxy = null;
                } catch {
                    AppDomain.Unload(domain);
                    proxy = null;
                    if (File.Exists(decpath)) File.Delete(decpath);
                    this.Close();
                    return;
                }
                // After this cleanup, the handler's last steps set oneHitLeftLottery to
                // enterNumber and reset _currDisplayNo to 0. With the counter at 0, displayLottery
                // computes number equal to currentPageNumber, which no branch maps except page
                // size 1, so lblBin1 is used.
                if (File.Exists(decpath)) File.Delete(decpath);
            } else {
                fileStream.Close();
                this.Close();
                return;
            }
            // -----------------------------------

            oneHitLeftLottery = Convert.ToInt32(ds.Tables[0].Rows[0]["enterNumber"]);

            // 因无中奖检测函数，故此设置相关数据
            _currDisplayNo = 0;
        }

        /// <summary>
        /// Returns an index in [0, currNoLotteryNum) into noLotteryList. With the timer-random menu
        /// item checked, Random is seeded from the clock ticks, using the bitwise complement when
        /// currNoLotteryNum is odd. Otherwise Random's default seed is used. A pool size of 0 makes
        /// Next return 0.
        /// </summary>
        private int getRandom() {
            int nRandomNumber;
            if (menuItem_TimerRandom.Checked) {
                if (currNoLotteryNum % 2 == 0) {
                    DateTime time1 = DateTime.Now;
                    // The cast keeps the low 32 bits of Ticks; in the default unchecked context it
                    // does not throw.
                    nRandomNumber = Convert.ToInt32((new Random((int)time1.Ticks)).Next(currNoLotteryNum));
                } else {
                    nRandomNumber = Convert.ToInt32((new Random(~(int)DateTime.Now.Ticks)).Next(currNoLotteryNum));
                }
            } else {
                nRandomNumber = (new Random()).Next(currNoLotteryNum);
            }

            return nRandomNumber;
        }

        /// <summary>
        /// The same draw, but the argument chooses the seeding instead of the menu item: 0 uses the
        /// default seed, 1 uses the clock-tick seeding, and any other value returns -1 without
        /// drawing.
        /// </summary>
        private int getRandom(int randomType) {
            int nRandomNumber;
            if (randomType == 0) {
                nRandomNumber = (new Random()).Next(currNoLotteryNum);
            } else if (randomType == 1) {
                if (currNoLotteryNum % 2 == 0) {
                    DateTime time1 = DateTime.Now;
                    nRandomNumber = Convert.ToInt32((new Random((int)time1.Ticks)).Next(currNoLotteryNum));
                } else {
                    nRandomNumber = Convert.ToInt32((new Random(~(int)DateTime.Now.Ticks)).Next(currNoLotteryNum));
                }
            } else nRandomNumber = -1;

            return nRandomNumber;
        }

        /// <summary>
        /// Loads the winner's picture into picBoxPhotoFront. In number mode both picture boxes are
        /// hidden and no file is read.
        /// </summary>
        private void displayPhoto(string id) {
            if (_lotMode == FormMain.LotteryMode.Number) {
                picBoxPhotoFront.Visible = false;
                picBoxPhotoBack.Visible = false;
                return;
            }

            DataSet ds = new DataSet();
            ds.ReadXml("../../Settings.xml");
            // photoDir is joined to the id by plain concatenation, so the setting needs a trailing
            // path separator.
            string photoDir = ds.Tables[0].Rows[0]["photoDir"].ToString();

            string tpath = string.Empty;
            string path = photoDir + id;
            string defaultPath = photoDir + "default";

            // Tries .jpg, .bmp, .png, .gif and .jpeg in that order, and the first that loads is
            // used. If none load, default.jpg from the same folder is used, and a failure there is
            // not caught in this method.
            tpath = path + ".jpg";
            try {
                picBoxPhotoFront.BackgroundImage = Image.FromFile(tpath, true);
            } catch {
                try {
                    tpath = path + ".bmp";
                    picBoxPhotoFront.BackgroundImage = Image.FromFile(tpath, true);
                } catch {
                    try {
                        tpath = path + ".png";
                        picBoxPhotoFront.BackgroundImage = Image.FromFile(tpath, true);
                    } catch {
                        try {
                            tpath = path + ".gif";
                            picBoxPhotoFront.BackgroundImage = Image.FromFile(tpath, true);
                        } catch {
                            try {
                                tpath = path + ".jpeg";
                                picBoxPhotoFront.BackgroundImage = Image.FromFile(tpath, true);
                            } catch {
                                picBoxPhotoFront.BackgroundImage = Image.FromFile(defaultPath + ".jpg", true);
                            }
                        }
                    }
                }
            }

            picBoxPhotoFront.Refresh();
        }

        /// <summary>
        /// Draws one winner from the live pool. It picks an index, shows the photo and ID, writes
        /// the prize type to the users table, removes the winner from the pool and the photo list,
        /// and sets the congratulation text. It returns 1 on every path that completes.
        /// </summary>
        private int getLottery() {

            int i;

            currBingle = getRandom();
            // Positions 0 to currNoLotteryNum - 1 of noLotteryList hold the people not yet drawn,
            // so the index from getRandom always falls in that live part.
            currBingleID = System.Convert.ToString(noLotteryList[currBingle]);

            _displayingLotteryEffect = false;
            displayPhoto(currBingleID);
            lblTips.Visible = true;

            // 默认标签状态下
            autoFitControlText(currBingleID, lblID, _fontLblID);

            // Only the first draw after FormTypeSel_OnClick cleared this field is kept.
            if (_firstWinnerAfterStartLottery_ManualMode == string.Empty) _firstWinnerAfterStartLottery_ManualMode = currBingleID;

            Database tdbcDbAccessLottery = DatabaseFactory.CreateDatabase("lotteryAccess");

            string strGetNumberStatus = "Select * from [users] where id=?";
            DbCommand cmdGetNumberStatus = tdbcDbAccessLottery.GetSqlStringCommand(strGetNumberStatus);
            tdbcDbAccessLottery.AddInParameter(cmdGetNumberStatus, "id", DbType.String, currBingleID);
            DataSet ds = tdbcDbAccessLottery.ExecuteDataSet(cmdGetNumberStatus);
            DataTable dt = ds.Tables[0];

            // Expects a users row for the drawn id; dt.Rows[0] throws if there is none.
            currBingleName = dt.Rows[0]["name"].ToString();

            // Setting the DataRow only changes the local DataSet; the UPDATE is what stores the
            // prize type. Its parameters are added in the order of the ? placeholders, lottery
            // first and then id.
            dt.Rows[0]["lottery"] = currentLotteryType;
            DbCommand cmdUpdate = tdbcDbAccessLottery.GetSqlStringCommand("update [users] set [lottery]=? where id=?");
            tdbcDbAccessLottery.AddInParameter(cmdUpdate, "lottery", DbType.String, currentLotteryType.ToString());
            tdbcDbAccessLottery.AddInParameter(cmdUpdate, "id", DbType.String, currBingleID);
            tdbcDbAccessLottery.ExecuteNonQuery(cmdUpdate);

            // 抽中一个，就交换前面的数字
            mySwap(noLotteryList, currBingle, currNoLotteryNum - 1);

            // mySwap has just moved the winner into the last live slot, so decrementing
            // currNoLotteryNum drops it from later draws. For example, pool [A, B, C, D] with B
            // drawn at index 1 becomes [A, D, C, B], and the next draw picks among A, D and C.
            currNoLotteryNum--;
            currRoundLeftLottery--;
            totalLotteried++;

            // 如果已经抽中的此人照片未被取出，则取出
            for (i = 0; i < _photoesImgNum; i++) {
                // _photoesID and _photoesImgArray are kept in parallel, and only the first
                // _photoesImgNum entries are live. If the winner's id is not among them, i ends
                // equal to _photoesImgNum and nothing is removed.
                if (currBingleID == _photoesID[i].ToString()) break;
            }

            // 如果该照片没被取出，将该项交换到尾部
            if (i != _photoesImgNum) {
                // Swaps the found entry with the last live one in both the id array and the image
                // array (SwitchImg with the same indices), then shrinks the live count. This is
                // the same tail removal used for the pool.
                string strtmp = _photoesID[i];
                _photoesID[i] = _photoesID[_photoesImgNum - 1];
                _photoesID[_photoesImgNum - 1] = strtmp;
                _photoesImgArray.SwitchImg(i, _photoesImgNum - 1);
                _photoesImgNum--;
            }

            // 默认照片如果没已抽完，则去除
            int defaultItem = -1;
            // Finds the live "default" entry, if any. It is dropped once currNoLotteryNum equals
            // _photoesImgNum - 1. For example, 3 people left and 4 live entries including
            // "default" leaves 3 entries.
            for (i = 0; i < _photoesImgNum; i++) {
                if (_photoesID[i].ToString() == "default") {
                    defaultItem = i;
                    break;
                }
            }

            if (defaultItem != -1 && currNoLotteryNum == _photoesImgNum - 1) {
                string strtmp = _photoesID[defaultItem];
                _photoesID[defaultItem] = _photoesID[_photoesImgNum - 1];
                _photoesID[_photoesImgNum - 1] = strtmp;
                _photoesImgArray.SwitchImg(defaultItem, _photoesImgNum - 1);
                _photoesImgNum--;
            }

            // The id is used in place of the name when the trimmed name is blank; both are wrapped
            // in congStr1 and congStr2 from the resources.
            string strTips = dt.Rows[0]["name"].ToString().Trim();
            if (strTips != "") {
                lblTips.Text = Resources.congStr1 + strTips + Resources.congStr2;
            } else {
                strTips = dt.Rows[0]["id"].ToString().Trim();
                lblTips.Text = Resources.congStr1 + strTips + Resources.congStr2;
            }

            return 1;
        }

        /// <summary>
        /// Puts the current winner's name into one of lblBin1 to lblBin10. number counts down as
        /// _currDisplayNo grows: currentPageNumber - 1 selects the first slot and 0 the last. Any
        /// case without a branch, such as number equal to currentPageNumber, an unknown layout or a
        /// page size above 10, leaves lblBin1.
        /// </summary>
        private void displayLottery() {
            int number = currentPageNumber - _currDisplayNo;
            Label l = lblBin1;

            // In photo mode the slot order depends on _layoutMode; the final else covers number
            // mode.
            if (_lotMode == FormMain.LotteryMode.Photo) {
                // In "normal" layout, page sizes 4 to 10 alternate between the lblBin1 group and
                // the lblBin6 group. For example, 10 per page gives slots 1, 6, 2, 7, 3, 8, 4, 9,
                // 5, 10. Page sizes 2 and 3 fill lblBin1 upward in order.
                if (_layoutMode == "normal") {
                    if (currentPageNumber == 10) {
                        if (number == 9) {
                            l = lblBin1;
                        } else if (number == 8) {
                            l = lblBin6;
                        } else if (number == 7) {
                            l = lblBin2;
                        } else if (number == 6) {
                            l = lblBin7;
                        } else if (number == 5) {
                            l = lblBin3;
                        } else if (number == 4) {
                            l = lblBin8;
                        } else if (number == 3) {
                            l = lblBin4;
                        } else if (number == 2) {
                            l = lblBin9;
                        } else if (number == 1) {
                            l = lblBin5;
                        } else if (number == 0) {
                            l = lblBin10;
                        }
                    } else if (currentPageNumber == 9) {
                        if (number == 8) {
                            l = lblBin1;
                        } else if (number == 7) {
                            l = lblBin6;
                        } else if (number == 6) {
                            l = lblBin2;
                        } else if (number == 5) {
                            l = lblBin7;
                        } else if (number == 4) {
                            l = lblBin3;
                        } else if (number == 3) {
                            l = lblBin8;
                        } else if (number == 2) {
                            l = lblBin4;
                        } else if (number == 1) {
                            l = lblBin9;
                        } else if (number == 0) {
                            l = lblBin5;
                        }
                    } else if (currentPageNumber == 8) {
                        if (number == 7) {
                            l = lblBin1;
                        } else if (number == 6) {
                            l = lblBin6;
                        } else if (number == 5) {
                            l = lblBin2;
                        } else if (number == 4) {
                            l = lblBin7;
                        } else if (number == 3) {
                            l = lblBin3;
                        } else if (number == 2) {
                            l = lblBin8;
                        } else if (number == 1) {
                            l = lblBin4;
                        } else if (number == 0) {
                            l = lblBin9;
                        }
                    } else if (currentPageNumber == 7) {
                        if (number == 6) {
                            l = lblBin1;
                        } else if (number == 5) {
                            l = lblBin6;
                        } else if (number == 4) {
                            l = lblBin2;
                        } else if (number == 3) {
                            l = lblBin7;
                        } else if (number == 2) {
                            l = lblBin3;
                        } else if (number == 1) {
                            l = lblBin8;
                        } else if (number == 0) {
                            l = lblBin4;
                        }
                    } else if (currentPageNumber == 6) {
                        if (number == 5) {
                            l = lblBin1;
                        } else if (number == 4) {
                            l = lblBin6;
                        } else if (number == 3) {
                            l = lblBin2;
                        } else if (number == 2) {
                            l = lblBin7;
                        } else if (number == 1) {
                            l = lblBin3;
                        } else if (number == 0) {
                            l = lblBin8;
                        }
                    } else if (currentPageNumber == 5) {
                        if (number == 4) {
                            l = lblBin1;
                        } else if (number == 3) {
                            l = lblBin6;
                        } else if (number == 2) {
                            l = lblBin2;
                        } else if (number == 1) {
                            l = lblBin7;
                        } else if (number == 0) {
                            l = lblBin3;
                        }
                    } else if (currentPageNumber == 4) {
                        if (number == 3) {
                            l = lblBin1;
                        } else if (number == 2) {
                            l = lblBin6;
                        } else if (number == 1) {
                            l = lblBin2;
                        } else if (number == 0) {
                            l = lblBin7;
                        }
                    } else if (currentPageNumber == 3) {
                        if (number == 2) {
                            l = lblBin1;
                        } else if (number == 1) {
                            l = lblBin2;
                        } else if (number == 0) {
                            l = lblBin3;
                        }
                    } else if (currentPageNumber == 2) {
                        if (number == 1) {
                            l = lblBin1;
                        } else if (number == 0) {
                            l = lblBin2;
                        }
                    } else if (currentPageNumber == 1) {
                        l = lblBin1;
                    }
                } else if (_layoutMode == "bigPortrait") {
                    // In "bigPortrait" layout, page sizes 6 to 10 use the same alternating order
                    // as "normal", while 5 or fewer fill lblBin1 to lblBin5 in order.
                    if (currentPageNumber == 10) {
                        if (number == 9) {
                            l = lblBin1;
                        } else if (number == 8) {
                            l = lblBin6;
                        } else if (number == 7) {
                            l = lblBin2;
                        } else if (number == 6) {
                            l = lblBin7;
                        } else if (number == 5) {
                            l = lblBin3;
                        } else if (number == 4) {
                            l = lblBin8;
                        } else if (number == 3) {
                            l = lblBin4;
                        } else if (number == 2) {
                            l = lblBin9;
                        } else if (number == 1) {
                            l = lblBin5;
                        } else if (number == 0) {
                            l = lblBin10;
                        }
                    } else if (currentPageNumber == 9) {
                        if (number == 8) {
                            l = lblBin1;
                        } else if (number == 7) {
                            l = lblBin6;
                        } else if (number == 6) {
                            l = lblBin2;
                        } else if (number == 5) {
                            l = lblBin7;
                        } else if (number == 4) {
                            l = lblBin3;
                        } else if (number == 3) {
                            l = lblBin8;
                        } else if (number == 2) {
                            l = lblBin4;
                        } else if (number == 1) {
                            l = lblBin9;
                        } else if (number == 0) {
                            l = lblBin5;
                        }
                    } else if (currentPageNumber == 8) {
                        if (number == 7) {
                            l = lblBin1;
                        } else if (number == 6) {
                            l = lblBin6;
                        } else if (number == 5) {
                            l = lblBin2;
                        } else if (number == 4) {
                            l = lblBin7;
                        } else if (number == 3) {
                            l = lblBin3;
                        } else if (number == 2) {
                            l = lblBin8;
                        } else if (number == 1) {
                            l = lblBin4;
                        } else if (number == 0) {
                            l = lblBin9;
                        }
                    } else if (currentPageNumber == 7) {
                        if (number == 6) {
                            l = lblBin1;
                        } else if (number == 5) {
                            l = lblBin6;
                        } else if (number == 4) {
                            l = lblBin2;
                        } else if (number == 3) {
                            l = lblBin7;
                        } else if (number == 2) {
                            l = lblBin3;
                        } else if (number == 1) {
                            l = lblBin8;
                        } else if (number == 0) {
                            l = lblBin4;
                        }
                    } else if (currentPageNumber == 6) {
                        if (number == 5) {
                            l = lblBin1;
                        } else if (number == 4) {
                            l = lblBin6;
                        } else if (number == 3) {
                            l = lblBin2;
                        } else if (number == 2) {
                            l = lblBin7;
                        } else if (number == 1) {
                            l = lblBin3;
                        } else if (number == 0) {
                            l = lblBin8;
                        }
                    } else if (currentPageNumber == 5) {
                        if (number == 4) {
                            l = lblBin1;
                        } else if (number == 3) {
                            l = lblBin2;
                        } else if (number == 2) {
                            l = lblBin3;
                        } else if (number == 1) {
                            l = lblBin4;
                        } else if (number == 0) {
                            l = lblBin5;
                        }
                    } else if (currentPageNumber == 4) {
                        if (number == 3) {
                            l = lblBin1;
                        } else if (number == 2) {
                            l = lblBin2;
                        } else if (number == 1) {
                            l = lblBin3;
                        } else if (number == 0) {
                            l = lblBin4;
                        }
                    } else if (currentPageNumber == 3) {
                        if (number == 2) {
                            l = lblBin1;
                        } else if (number == 1) {
                            l = lblBin2;
                        } else if (number == 0) {
                            l = lblBin3;
                        }
                    } else if (currentPageNumber == 2) {
                        if (number == 1) {
                            l = lblBin1;
                        } else if (number == 0) {
                            l = lblBin2;
                        }
                    } else if (currentPageNumber == 1) {
                        l = lblBin1;
                    }

                } else if (_layoutMode == "bigLandscape") {
                    // In "bigLandscape" layout, slots fill in numeric order, but for 6 to 8 per
                    // page lblBin5 is skipped. For example, 8 per page gives 1, 2, 3, 4, 6, 7, 8,
                    // 9, and 6 per page gives 1, 2, 3, 6, 7, 8.
                    if (currentPageNumber == 10) {
                        if (number == 9) {
                            l = lblBin1;
                        } else if (number == 8) {
                            l = lblBin2;
                        } else if (number == 7) {
                            l = lblBin3;
                        } else if (number == 6) {
                            l = lblBin4;
                        } else if (number == 5) {
                            l = lblBin5;
                        } else if (number == 4) {
                            l = lblBin6;
                        } else if (number == 3) {
                            l = lblBin7;
                        } else if (number == 2) {
                            l = lblBin8;
                        } else if (number == 1) {
                            l = lblBin9;
                        } else if (number == 0) {
                            l = lblBin10;
                        }
                    } else if (currentPageNumber == 9) {
                        if (number == 8) {
                            l = lblBin1;
                        } else if (number == 7) {
                            l = lblBin2;
                        } else if (number == 6) {
                            l = lblBin3;
                        } else if (number == 5) {
                            l = lblBin4;
                        } else if (number == 4) {
                            l = lblBin5;
                        } else if (number == 3) {
                            l = lblBin6;
                        } else if (number == 2) {
                            l = lblBin7;
                        } else if (number == 1) {
                            l = lblBin8;
                        } else if (number == 0) {
                            l = lblBin9;
                        }
                    } else if (currentPageNumber == 8) {
                        if (number == 7) {
                            l = lblBin1;
                        } else if (number == 6) {
                            l = lblBin2;
                        } else if (number == 5) {
                            l = lblBin3;
                        } else if (number == 4) {
                            l = lblBin4;
                        } else if (number == 3) {
                            l = lblBin6;
                        } else if (number == 2) {
                            l = lblBin7;
                        } else if (number == 1) {
                            l = lblBin8;
                        } else if (number == 0) {
                            l = lblBin9;
                        }
                    } else if (currentPageNumber == 7) {
                        if (number == 6) {
                            l = lblBin1;
                        } else if (number == 5) {
                            l = lblBin2;
                        } else if (number == 4) {
                            l = lblBin3;
                        } else if (number == 3) {
                            l = lblBin4;
                        } else if (number == 2) {
                            l = lblBin6;
                        } else if (number == 1) {
                            l = lblBin7;
                        } else if (number == 0) {
                            l = lblBin8;
                        }
                    } else if (currentPageNumber == 6) {
                        if (number == 5) {
                            l = lblBin1;
                        } else if (number == 4) {
                            l = lblBin2;
                        } else if (number == 3) {
                            l = lblBin3;
                        } else if (number == 2) {
                            l = lblBin6;
                        } else if (number == 1) {
                            l = lblBin7;
                        } else if (number == 0) {
                            l = lblBin8;
                        }
                    } else if (currentPageNumber == 5) {
                        if (number == 4) {
                            l = lblBin1;
                        } else if (number == 3) {
                            l = lblBin2;
                        } else if (number == 2) {
                            l = lblBin3;
                        } else if (number == 1) {
                            l = lblBin4;
                        } else if (number == 0) {
                            l = lblBin5;
                        }
                    } else if (currentPageNumber == 4) {
                        if (number == 3) {
                            l = lblBin1;
                        } else if (number == 2) {
                            l = lblBin2;
                        } else if (number == 1) {
                            l = lblBin3;
                        } else if (number == 0) {
                            l = lblBin4;
                        }
                    } else if (currentPageNumber == 3) {
                        if (number == 2) {
                            l = lblBin1;
                        } else if (number == 1) {
                            l = lblBin2;
                        } else if (number == 0) {
                            l = lblBin3;
                        }
                    } else if (currentPageNumber == 2) {
                        if (number == 1) {
                            l = lblBin1;
                        } else if (number == 0) {
                            l = lblBin2;
                        }
                    } else if (currentPageNumber == 1) {
                        l = lblBin1;
                    }

                }
            } else {
                // In number mode the order alternates for every page size from 2 to 10. For
                // example, 3 per page gives lblBin1, lblBin6, lblBin2, and 2 per page gives
                // lblBin1, lblBin6.
                if (currentPageNumber == 10) {
                    if (number == 9) {
                        l = lblBin1;
                    } else if (number == 8) {
                        l = lblBin6;
                    } else if (number == 7) {
                        l = lblBin2;
                    } else if (number == 6) {
                        l = lblBin7;
                    } else if (number == 5) {
                        l = lblBin3;
                    } else if (number == 4) {
                        l = lblBin8;
                    } else if (number == 3) {
                        l = lblBin4;
                    } else if (number == 2) {
                        l = lblBin9;
                    } else if (number == 1) {
                        l = lblBin5;
                    } else if (number == 0) {
                        l = lblBin10;
                    }
                } else if (currentPageNumber == 9) {
                    if (number == 8) {
                        l = lblBin1;
                    } else if (number == 7) {
                        l = lblBin6;
                    } else if (number == 6) {
                        l = lblBin2;
                    } else if (number == 5) {
                        l = lblBin7;
                    } else if (number == 4) {
                        l = lblBin3;
                    } else if (number == 3) {
                        l = lblBin8;
                    } else if (number == 2) {
                        l = lblBin4;
                    } else if (number == 1) {
                        l = lblBin9;
                    } else if (number == 0) {
                        l = lblBin5;
                    }
                } else if (currentPageNumber == 8) {
                    if (number == 7) {
                        l = lblBin1;
                    } else if (number == 6) {
                        l = lblBin6;
                    } else if (number == 5) {
                        l = lblBin2;
                    } else if (number == 4) {
                        l = lblBin7;
                    } else if (number == 3) {
                        l = lblBin3;
                    } else if (number == 2) {
                        l = lblBin8;
                    } else if (number == 1) {
                        l = lblBin4;
                    } else if (number == 0) {
                        l = lblBin9;
                    }
                } else if (currentPageNumber == 7) {
                    if (number == 6) {
                        l = lblBin1;
                    } else if (number == 5) {
                        l = lblBin6;
                    } else if (number == 4) {
                        l = lblBin2;
                    } else if (number == 3) {
                        l = lblBin7;
                    } else if (number == 2) {
                        l = lblBin3;
                    } else if (number == 1) {
                        l = lblBin8;
                    } else if (number == 0) {
                        l = lblBin4;
                    }
                } else if (currentPageNumber == 6) {
                    if (number == 5) {
                        l = lblBin1;
                    } else if (number == 4) {
                        l = lblBin6;
                    } else if (number == 3) {
                        l = lblBin2;
                    } else if (number == 2) {
                        l = lblBin7;
                    } else if (number == 1) {
                        l = lblBin3;
                    } else if (number == 0) {
                        l = lblBin8;
                    }
                } else if (currentPageNumber == 5) {
                    if (number == 4) {
                        l = lblBin1;
                    } else if (number == 3) {
                        l = lblBin6;
                    } else if (number == 2) {
                        l = lblBin2;
                    } else if (number == 1) {
                        l = lblBin7;
                    } else if (number == 0) {
                        l = lblBin3;
                    }
                } else if (currentPageNumber == 4) {
                    if (number == 3) {
                        l = lblBin1;
                    } else if (number == 2) {
                        l = lblBin6;
                    } else if (number == 1) {
                        l = lblBin2;
                    } else if (number == 0) {
                        l = lblBin7;
                    }
                } else if (currentPageNumber == 3) {
                    if (number == 2) {
                        l = lblBin1;
                    } else if (number == 1) {
                        l = lblBin6;
                    } else if (number == 0) {
                        l = lblBin2;
                    }
                } else if (currentPageNumber == 2) {
                    if (number == 1) {
                        l = lblBin1;
                    } else if (number == 0) {
                        l = lblBin6;
                    }
                } else if (currentPageNumber == 1) {
                    l = lblBin1;
                }
            }

            // The chosen label gets the name when it is not blank, otherwise the id drawn by
            // getLottery, fitted with _fontLblBin through autoFitControlText.
            if (currBingleName.Trim() != string.Empty) {
                autoFitControlText(currBingleName, l, _fontLblBin);
            } else {
                autoFitControlText(currBingleID, l, _fontLblBin);
            }
        }
    }
}

/*
 * Partial FormMain code that saves a new participant list, restores the default look and settings,
 * opens the settings and test dialogs from menu items, and swaps array elements in place.
 * saveLotteryPeople runs a chain of checks in a fixed order: the regCode comparison, a DLL call in
 * a separate AppDomain, an MD5 comparison over the running assembly, and row validation. Only then
 * does it pass the table to a decrypted helper DLL, reset the winners, and clear the red list. It
 * returns 1 on success and -1 on any failure, and some failures also close the form.
 * menuItem24_Click applies the appSettings defaults to the controls and writes the same values
 * back into Settings.xml.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using Microsoft.VisualBasic;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Media;
using System.Xml;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace Lottery
{
    /// <summary>
    /// Form for lottery system. Wait for user input List of Participator and number of winners
    /// </summary>
    public partial class FormMain :Form
    {
        /// <summary>
        /// save lottery participator when click "save" in form
        /// </summary>
        /// <param name="myTable">list of participator</param>
        public int saveLotteryPeople(DataTable myTable)
        {
            // i is shared by several loops below, and the MD5 comparison relies on its value after
            // its loop ends; j is declared but not read here.
            int i, j;
            
            XmlDocument xDoc = new XmlDocument();
            // The relative path resolves against the process's current directory, not the
            // executable's folder, so starting the program from another directory makes Load throw
            // before the try block below.
            xDoc.Load("../../Settings.xml");
            string mStr1 = xDoc.SelectSingleNode("//settings/regCode/text()").Value.ToString();
            string neN = "AQAB";
            string neM = "nRjw61F6ef6HX/TRI7ueIyercC2uPfFobC9dK+pAcIP/frOt4hnhAqYgXrdKvoApqzG2enZir0W2LzJ/e2XvWDkdOFUWcDpONCSFMO+4Uw5ou1P4/p9H00eiz6CNsv2bZMFEkqmjjt5WGnHfdIIdj92E0VQgnzmsoN9iooziVw4UZ7GXHhrx0pLBTGAfbnhj5KLBfa2xHU4arzG5VXF8l1vB8k9Hx3ZhnrZsYiUE2P/20G+iLLP6mzvMPv75nwxGJlEYK43lOiTqbEzKmGtACAVib/c/ipbYmjK/nFZkNRcdgxQ87Tn+KuOn/WM8bzF3uqDETiDaAMwGKXVU7RQCqQ==";
            // The value computed from getMcieoe is compared with mcieoeMath02 below; when the two
            // differ, a cap on the participant count applies.
            string mcieoeMath01 = bsDPEncr(new FS_GetMcieoe().getMcieoe());
            // It keeps this initial value whenever anything in the try block throws, because the
            // catch ignores the error.
            string mcieoeMath02 = "";
            try
            {
                // The first two characters are swapped and read as a hex byte. For example, a
                // prefix "A3" gives "3A", which is 58, so the 32-character segment starting at
                // index 58 becomes keyG and is removed from mStr1. The same swapped pair also
                // starts segStr1.
                string segStr1 = mStr1.Substring(1, 1) + mStr1.Substring(0, 1);
                int mInt1 = System.Convert.ToUInt16(segStr1, 16);
                // Two hex digits give a value from 0 to 255, and values below 2 are raised to 2 so
                // that the two characters just read are never used as part of keyG.
                if (mInt1 < 2)
                {
                    mInt1 = 2;
                }
                string keyG = mStr1.Substring(mInt1, 32);
                // If mStr1 is shorter than mInt1 + 32, Substring throws and the catch leaves
                // mcieoeMath02 unchanged.
                mStr1 = mStr1.Substring(0, mInt1) + mStr1.Substring(mInt1 + 32, mStr1.Length - mInt1 - 32);
                // Each pass reads one swapped hex pair from mStr1, XORs it with one byte of keyG,
                // and appends the result as two hex digits. j1 % 8 * 2 cycles through offsets 0,
                // 2, ..., 14, so only the first 16 characters of keyG are used.
                for (int j1 = 1; j1 < 256; j1++)
                {
                    uint aa1 = System.Convert.ToUInt16(mStr1.Substring(j1 * 2 + 1, 1) + mStr1.Substring(j1 * 2, 1), 16), bb1 = System.Convert.ToUInt16(keyG.Substring(j1 % 8 * 2, 2), 16);
                    // Uri.HexEscape returns "%XX" with upper-case hex digits, and Substring(1, 2)
                    // drops the percent sign so that only the two digits are appended.
                    segStr1 += Uri.HexEscape(System.Convert.ToChar(aa1 ^ bb1)).ToString().Substring(1, 2);
                }
                byte[] enM = System.Convert.FromBase64String(neM), enN = System.Convert.FromBase64String(neN);
                // Both Base64 constants become BigInteger values, and encSat takes them with the
                // rebuilt string; the result goes through bsDPEncr so that it matches the form of
                // mcieoeMath01.
                BigInteger m = new BigInteger(enM), n = new BigInteger(enN);
                mcieoeMath02 = bsDPEncr(encSat(segStr1, n, m));
            }
            catch
            {
            }
            // When the two strings match, no count limit applies here; otherwise only rows not
            // marked Deleted are counted against the limit from FormReg.decryptPwd.
            if (mcieoeMath01 != mcieoeMath02)
            {
                int totalCurr1 = 0;
                for (i = 0; i < myTable.Rows.Count; i++)
                {
                    if (myTable.Rows[i].RowState != DataRowState.Deleted)
                    {
                        totalCurr1++;
                    }
                }
                if (totalCurr1 > System.Convert.ToInt32(FormReg.decryptPwd("uGegUpPeo")))
                {
                    // showTips gets the same key that was passed to decryptPwd, and -1 tells the
                    // caller that nothing was saved.
                    showTips("uGegUpPeo", 0);
                    return -1;
                }
            }
            string libPath = Path.GetFullPath("../../dll/compareExe.dll");
            string _funStr1 = "compareExe.LoadCompareExe";
            string _funStr2 = "CalcMainProgram";
            string execFileName = AppDomain.CurrentDomain.FriendlyName;
            // Loading the DLL into its own AppDomain lets AppDomain.Unload release it afterwards,
            // because a .NET Framework assembly cannot be unloaded from the default domain by
            // itself.
            AppDomain domain = AppDomain.CreateDomain("DLL Unload test");
            ProxyObject2 pv = (ProxyObject2)domain.CreateInstanceFromAndUnwrap(Assembly.GetExecutingAssembly().Location, "Lottery.ProxyObject2");
            pv.LoadAssembly(libPath);
            // CalcMainProgram receives the path of this assembly; a false result unloads the
            // domain, closes the form, and aborts the save.
            if (!(bool)pv.Invoke(_funStr1, _funStr2, new Object[] { Assembly.GetExecutingAssembly().Location }))
            {
                AppDomain.Unload(domain);
                pv = null;
                this.Close();
                return -1;
            }
            AppDomain.Unload(domain);
            pv = null;
            // The assembly file is treated as a body followed by 32 trailing bytes that hold an
            // encoded MD5 digest of that body.
            string fileName = this.GetType().Assembly.Location;
            MD5 md5 = MD5.Create();
            try
            {
                FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                // A file of 32 bytes or fewer has no body to hash, so the save is refused and the
                // form is closed.
                if (fileStream.Length > 32)
                {
                    Byte[] desData = new byte[32];
                    fileStream.Seek(-32, SeekOrigin.End);
                    fileStream.Read(desData, 0, 32);
                    // The trailing bytes go through Base64 and bsDPDryp, and Base64 is decoded
                    // again. If the result has fewer than 16 bytes, the indexing below throws and
                    // the catch closes the form.
                    Byte[] realDesData = System.Convert.FromBase64String(this.bsDPDryp(System.Convert.ToBase64String(desData)));
                    for (i = 0; i < 16; i++)
                    {
                        // Each of the first 16 bytes is rotated left by 3 bits. For example, 0x81
                        // gives 0x408 shifted, 0x04 from the right shift, and 0x0C after OR and
                        // the 0xff mask.
                        uint v1 = System.Convert.ToUInt16(realDesData[i]), v2 = v1 >> 5, v3 = (v1 << 3 | v2) & 0xff;
                        realDesData[i] = System.Convert.ToByte(v3);
                    }
                    Byte[] fileData = new byte[fileStream.Length - 32];
                    fileStream.Seek(0, SeekOrigin.Begin);
                    fileStream.Read(fileData, 0, fileData.Length);
                    // The hash covers every byte except the trailing 32, so the stored digest is
                    // not part of its own input.
                    Byte[] targetMd5 = md5.ComputeHash(fileData);
                    // The loop stops at the first mismatching byte, so i reaches 16 only when all
                    // 16 digest bytes match.
                    for (i = 0; i < 16; i++)
                    {
                        if (targetMd5[i] != realDesData[i])
                        {
                            break;
                        }
                    }
                    if (i != 16)
                    {
                        this.Close();
                        return -1;
                    }
                }
                else
                {
                    fileStream.Close();
                    this.Close();
                    return -1;
                }
            }
            catch
            {
                this.Close();
                return -1;
            }
            // Rows.Count also includes rows marked Deleted, so this limit counts more rows than
            // the loop above.
            if (myTable.Rows.Count > _MaxPeople)
            {
                MessageBox.Show(Properties.Resources.mbxTooManyPeople);
                return -1;
            }
            //防止名单中有重复的工号
            ArrayList idList = new ArrayList();
            // Rows marked Deleted are skipped, because reading their fields would throw. Every
            // other row must have a non-blank column 0 and column 1 after trimming.
            for (i = 0; i < myTable.Rows.Count; i++)
            {
                if (myTable.Rows[i].RowState != DataRowState.Deleted)
                {
                    if (string.Compare(myTable.Rows[i][0].ToString().Trim(), "") == 0
                         || string.Compare(myTable.Rows[i][1].ToString().Trim(), "") == 0)
                    {
                        MessageBox.Show(Properties.Resources.mbxMissingInput);
                        return -1;
                    }
                    idList.Add(myTable.Rows[i][0]);
                }
            }
            // Sorting puts equal IDs next to each other, so one pass over neighbouring pairs finds
            // a duplicate. For example, A01, A02, A01 sorts to A01, A01, A02, and the pair at i =
            // 0 triggers the message.
            idList.Sort();
            // With zero or one ID, Count - 1 is at most 0, so the loop does not run and no
            // duplicate is reported.
            for (i = 0; i < idList.Count - 1; i++)
            {
                if (string.Compare(idList[i].ToString().Trim(), idList[i + 1].ToString().Trim()) == 0)
                {
                    MessageBox.Show(Properties.Resources.mbxDuplicateIDStr1 + idList[i].ToString() + Properties.Resources.mbxDuplicateIDStr2);
                    return -1;
                }
            }

            // Both arrays are replaced with fresh arrays sized to all rows, including rows marked
            // Deleted, so earlier contents of these shared fields are discarded.
            int total = myTable.Rows.Count;
            noLotteryList = new string[total];
            lotteryTimes = new int[total];

            string libPath1 = Path.GetFullPath("../../dll/saeLotPeo.dll");
            string _funStr3 = "saeLotPeo.saeLotPeoLottery";
            string _funStr4 = "saePeo";
            Object[] newParams = new Object[] { myTable };
            // The assembly is reopened so that the same trailing 32 bytes can serve as input for
            // the key used to decrypt saeLotPeo.dll.
            FileStream fileStream1 = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            if (fileStream1.Length > 32)
            {
                Byte[] desData = new byte[32];
                fileStream1.Seek(-32, SeekOrigin.End);
                fileStream1.Read(desData, 0, 32);
                fileStream1.Close();
                // MD5 of the 32 trailing bytes gives 16 bytes, and each adjacent pair is folded
                // into one key byte.
                Byte[] datakey = md5.ComputeHash(desData);
                Byte[] keyData = new Byte[8];
                for (i = 0; i < 8; i++)
                {
                    // Each key byte is the sum of two digest bytes modulo 255. For example, 200
                    // and 100 give 300 % 255 = 45, so every key byte lies between 0 and 254.
                    keyData[i] = System.Convert.ToByte(System.Convert.ToChar(System.Convert.ToUInt16(System.Convert.ToChar(datakey[i * 2]) + System.Convert.ToChar(datakey[i * 2 + 1])) % 255));
                }
                // Removing the last 4 characters, ".dll", and appending "_decrypted.dll" places
                // the decrypted copy next to the encrypted file.
                string libPath2 = libPath1.Substring(0, libPath1.Length - 4) + "_decrypted.dll";
                AppDomain domain1 = AppDomain.CreateDomain("DLL Unload");
                ProxyObject_Int pvv = null;
                try
                {                   
                    // DecFS must write libPath2 before LoadAssembly reads it, so the order of
                    // these two calls matters.
                    DecFS(keyData, libPath1, libPath2);
                    pvv = (ProxyObject_Int)domain1.CreateInstanceFromAndUnwrap(Assembly.GetExecutingAssembly().Location, "Lottery.ProxyObject_Int");

                    pvv.LoadAssembly(libPath2);
                    // saePeo receives the table as its only argument, and its int result is
                    // checked after the domain is unloaded; -1 means the update failed.
                    int retVal1 = pvv.Invoke(_funStr3, _funStr4, newParams);
                    AppDomain.Unload(domain1);
                    pvv = null;
                    if(retVal1 == -1)
                    {
                        MessageBox.Show(Properties.Resources.mbxUpdatePeopleFail);
                        return -1;
                    }
                }
                catch
                {
                    // On any exception, the domain is unloaded and the decrypted copy is removed
                    // before the form closes.
                    AppDomain.Unload(domain1);
                    pvv = null;
                    if (File.Exists(libPath2))
                    {
                        File.Delete(libPath2);
                    }
                    this.Close();
                    return -1;
                }
                // After a successful call, the decrypted copy is deleted so that it does not stay
                // on disk.
                if (File.Exists(libPath2))
                {
                    File.Delete(libPath2);
                }
            }
            else
            {
                fileStream1.Close();
                this.Close();
                return -1;
            }
            //2010.3.6 产生新名单之后清除中奖名单

            clearLottery(true, false);

            // In PhotoSwitch mode, the photo array is rebuilt so that it matches the new
            // participant list.
            if (this._openingEffectMode == OpenPhotoEffect.PhotoSwitch)
            {
                this.initPhotoesArray(true, 0);
            }
            DataSet numReds = new DataSet();
            // ReadXml throws if redList.xml is missing, and nothing in this method catches that
            // exception.
            numReds.ReadXml("../../redList.xml");
            // Tables.Count is checked first, because a file with no table would make Tables[0]
            // throw.
            if (numReds.Tables.Count != 0 && numReds.Tables[0].Rows.Count != 0)
            {
                System.Windows.Forms.MessageBox.Show(Properties.Resources.mbxClearRedListWhenLotteryPeopleAdjusted);
                this.clearRedList();
            }
            numReds.Dispose();

            // 1 is the only success value; every failure path above returns -1.
            return 1;
        }

        /// <summary>
        /// Restores the default appearance and behaviour from appSettings, applies it to the
        /// controls, and then writes the same values into Settings.xml.
        /// </summary>
        private void menuItem24_Click(object sender, EventArgs e)
        {
            try
            {
                // Every key read in this handler must exist in appSettings; a missing key or file
                // throws, and the catch shows the failure message.
                Image defaultBinBack = Image.FromFile(System.Configuration.ConfigurationManager.AppSettings["defaultBinBack"], true);
                // The thumbnail is made at lblBin1's size and shared by all ten labels, so the
                // labels are assumed to be the same size. The original image is disposed once the
                // thumbnail exists.
                Image defaultImg = defaultBinBack.GetThumbnailImage(this.lblBin1.Width, this.lblBin1.Height, null, IntPtr.Zero);
                defaultBinBack.Dispose();
                this.lblBin1.Image = defaultImg;
                this.lblBin2.Image = defaultImg;
                this.lblBin3.Image = defaultImg;
                this.lblBin4.Image = defaultImg;
                this.lblBin5.Image = defaultImg;
                this.lblBin6.Image = defaultImg;
                this.lblBin7.Image = defaultImg;
                this.lblBin8.Image = defaultImg;
                this.lblBin9.Image = defaultImg;
                this.lblBin10.Image = defaultImg;
                // The layout of lblID depends on the mode: Photo mode gets a fixed 220×50 size and
                // the image directly, and Number mode goes through adjustLblID_PureMode with
                // 440×100. Any other mode leaves lblID unchanged.
                if (this._lotMode == LotteryMode.Photo)
                {
                    this.lblID.Size = new Size(220, 50);
                    this.lblID.Image = Image.FromFile(System.Configuration.ConfigurationManager.AppSettings["defaultIdBack"], true);
                }
                else if (this._lotMode == LotteryMode.Number)
                {
                    Size defaultSize1 = new Size(440, 100);
                    adjustLblID_PureMode(defaultSize1, System.Configuration.ConfigurationManager.AppSettings["defaultIdBack"].ToString(), 3);
                }
                this.BackgroundImage = Image.FromFile(System.Configuration.ConfigurationManager.AppSettings["defaultFormBack"], true);
                this.picBoxPhotoBack.BackgroundImage = Image.FromFile(System.Configuration.ConfigurationManager.AppSettings["defaultFrameBack"], true);
                this._backGroundFrameImg = Image.FromFile(System.Configuration.ConfigurationManager.AppSettings["defaultFrameBack"], true);
                // The size is parsed as a double and narrowed to float, the style integer is cast
                // to FontStyle, and Color.FromName expects a known colour name.
                this.lblID.Font = new Font(System.Configuration.ConfigurationManager.AppSettings["defaultNumberFontName"], Convert.ToSingle(Convert.ToDouble(System.Configuration.ConfigurationManager.AppSettings["defaultNumberFontSize"])),
                                                (FontStyle)Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["defaultNumberFontStyle"]));
                // The new fonts are cached in _fontLblID and _fontLblBin so that other code can
                // reuse them.
                _fontLblID = this.lblID.Font;
                this.lblID.ForeColor = System.Drawing.Color.FromName(System.Configuration.ConfigurationManager.AppSettings["defaultNumberFontColor"]);
                this.lblTips.Font = new Font(System.Configuration.ConfigurationManager.AppSettings["defaultTipFontName"], Convert.ToSingle(Convert.ToDouble(System.Configuration.ConfigurationManager.AppSettings["defaultTipFontSize"])),
                                                (FontStyle)Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["defaultTipFontStyle"]));
                this.lblTips.ForeColor = System.Drawing.Color.FromName(System.Configuration.ConfigurationManager.AppSettings["defaultTipFontColor"]);
                this.lblCurrLottery.Font = new Font(System.Configuration.ConfigurationManager.AppSettings["defaultCurrLotTypeFontName"], Convert.ToSingle(Convert.ToDouble(System.Configuration.ConfigurationManager.AppSettings["defaultCurrLotTypeFontSize"])),
                                                (FontStyle)Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["defaultCurrLotTypeFontStyle"]));
                this.lblCurrLottery.ForeColor = System.Drawing.Color.FromName(System.Configuration.ConfigurationManager.AppSettings["defaultCurrLotTypeFontColor"]);
                this.lblPartyName_line1.Font = new Font(System.Configuration.ConfigurationManager.AppSettings["defaultLotteryTitleFontName_L1"], Convert.ToSingle(Convert.ToDouble(System.Configuration.ConfigurationManager.AppSettings["defaultLotteryTitleFontSize_L1"])), (FontStyle)Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["defaultLotteryTitleFontStyle_L1"]));
                this.lblPartyName_line1.ForeColor = System.Drawing.Color.FromName(System.Configuration.ConfigurationManager.AppSettings["defaultLotteryTitleFontColor_L1"]);
                this.lblPartyName_line2.Font = new Font(System.Configuration.ConfigurationManager.AppSettings["defaultLotteryTitleFontName_L2"], Convert.ToSingle(Convert.ToDouble(System.Configuration.ConfigurationManager.AppSettings["defaultLotteryTitleFontSize_L2"])), (FontStyle)Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["defaultLotteryTitleFontStyle_L2"]));
                this.lblPartyName_line2.ForeColor = System.Drawing.Color.FromName(System.Configuration.ConfigurationManager.AppSettings["defaultLotteryTitleFontColor_L2"]);
                this.lblBin1.Font = new Font(System.Configuration.ConfigurationManager.AppSettings["defaultWinnerListFontName"], Convert.ToSingle(Convert.ToDouble(System.Configuration.ConfigurationManager.AppSettings["defaultWinnerListFontSize"])),
                                             (FontStyle)Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["defaultWinnerListFontStyle"]));
                this.lblBin1.ForeColor = System.Drawing.Color.FromName(System.Configuration.ConfigurationManager.AppSettings["defaultWinnerListFontColor"]);
                this.lblBin2.Font = new Font(System.Configuration.ConfigurationManager.AppSettings["defaultWinnerListFontName"], Convert.ToSingle(Convert.ToDouble(System.Configuration.ConfigurationManager.AppSettings["defaultWinnerListFontSize"])),
                                             (FontStyle)Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["defaultWinnerListFontStyle"]));
                this.lblBin2.ForeColor = System.Drawing.Color.FromName(System.Configuration.ConfigurationManager.AppSettings["defaultWinnerListFontColor"]);
                this.lblBin3.Font = new Font(System.Configuration.ConfigurationManager.AppSettings["defaultWinnerListFontName"], Convert.ToSingle(Convert.ToDouble(System.Configuration.ConfigurationManager.AppSettings["defaultWinnerListFontSize"])),
                                             (FontStyle)Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["defaultWinnerListFontStyle"]));
                this.lblBin3.ForeColor = System.Drawing.Color.FromName(System.Configuration.ConfigurationManager.AppSettings["defaultWinnerListFontColor"]);
                this.lblBin4.Font = new Font(System.Configuration.ConfigurationManager.AppSettings["defaultWinnerListFontName"], Convert.ToSingle(Convert.ToDouble(System.Configuration.ConfigurationManager.AppSettings["defaultWinnerListFontSize"])),
                                             (FontStyle)Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["defaultWinnerListFontStyle"]));
                this.lblBin4.ForeColor = System.Drawing.Color.FromName(System.Configuration.ConfigurationManager.AppSettings["defaultWinnerListFontColor"]);
                this.lblBin5.Font = new Font(System.Configuration.ConfigurationManager.AppSettings["defaultWinnerListFontName"], Convert.ToSingle(Convert.ToDouble(System.Configuration.ConfigurationManager.AppSettings["defaultWinnerListFontSize"])),
                                             (FontStyle)Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["defaultWinnerListFontStyle"]));
                this.lblBin5.ForeColor = System.Drawing.Color.FromName(System.Configuration.ConfigurationManager.AppSettings["defaultWinnerListFontColor"]);
                this.lblBin6.Font = new Font(System.Configuration.ConfigurationManager.AppSettings["defaultWinnerListFontName"], Convert.ToSingle(Convert.ToDouble(System.Configuration.ConfigurationManager.AppSettings["defaultWinnerListFontSize"])),
                                             (FontStyle)Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["defaultWinnerListFontStyle"]));
                this.lblBin6.ForeColor = System.Drawing.Color.FromName(System.Configuration.ConfigurationManager.AppSettings["defaultWinnerListFontColor"]);
                this.lblBin7.Font = new Font(System.Configuration.ConfigurationManager.AppSettings["defaultWinnerListFontName"], Convert.ToSingle(Convert.ToDouble(System.Configuration.ConfigurationManager.AppSettings["defaultWinnerListFontSize"])),
                                             (FontStyle)Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["defaultWinnerListFontStyle"]));
                this.lblBin7.ForeColor = System.Drawing.Color.FromName(System.Configuration.ConfigurationManager.AppSettings["defaultWinnerListFontColor"]);
                this.lblBin8.Font = new Font(System.Configuration.ConfigurationManager.AppSettings["defaultWinnerListFontName"], Convert.ToSingle(Convert.ToDouble(System.Configuration.ConfigurationManager.AppSettings["defaultWinnerListFontSize"])),
                                             (FontStyle)Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["defaultWinnerListFontStyle"]));
                this.lblBin8.ForeColor = System.Drawing.Color.FromName(System.Configuration.ConfigurationManager.AppSettings["defaultWinnerListFontColor"]);
                this.lblBin9.Font = new Font(System.Configuration.ConfigurationManager.AppSettings["defaultWinnerListFontName"], Convert.ToSingle(Convert.ToDouble(System.Configuration.ConfigurationManager.AppSettings["defaultWinnerListFontSize"])),
                                             (FontStyle)Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["defaultWinnerListFontStyle"]));
                this.lblBin9.ForeColor = System.Drawing.Color.FromName(System.Configuration.ConfigurationManager.AppSettings["defaultWinnerListFontColor"]);
                this.lblBin10.Font = new Font(System.Configuration.ConfigurationManager.AppSettings["defaultWinnerListFontName"], Convert.ToSingle(Convert.ToDouble(System.Configuration.ConfigurationManager.AppSettings["defaultWinnerListFontSize"])),
                                             (FontStyle)Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["defaultWinnerListFontStyle"]));
                this.lblBin10.ForeColor = System.Drawing.Color.FromName(System.Configuration.ConfigurationManager.AppSettings["defaultWinnerListFontColor"]);
                _fontLblBin = this.lblBin1.Font;
                if (this.menuItem_BackgroundMusic.Checked == true)
                {
                    // Calling PlaySound with a null sound stops whatever is playing, before the
                    // default round music starts looping asynchronously.
                    PlaySound(null, null, SND_FILENAME | SND_LOOP | SND_NODEFAULT | SND_ASYNC);
                    PlaySound(System.Configuration.ConfigurationManager.AppSettings["defaultMusicRound"].ToString(), null, SND_FILENAME | SND_LOOP | SND_NODEFAULT | SND_ASYNC);
                }
                string openingEffectWithPhotoesTemp = Convert.ToString(System.Configuration.ConfigurationManager.AppSettings["defaultOpeningEffectWithPhotoes"]);
                // The setting is matched against the enum names; an unmatched value leaves
                // _openingEffectMode as it was.
                if (openingEffectWithPhotoesTemp == OpenPhotoEffect.GIF.ToString())
                {
                    this._openingEffectMode = OpenPhotoEffect.GIF;
                }
                else if (openingEffectWithPhotoesTemp == OpenPhotoEffect.ImageSwitch.ToString())
                {
                    this._openingEffectMode = OpenPhotoEffect.ImageSwitch;
                }
                else if (openingEffectWithPhotoesTemp == OpenPhotoEffect.PhotoSwitch.ToString())
                {
                    this._openingEffectMode = OpenPhotoEffect.PhotoSwitch;
                }
                this._openingEffectSpeed = Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["defaultOpeningEffectSpeed"]);
                this._rollingImgSpeed = Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["defaultRollingImgEffectSpeed"]);
                this._openingLeastPhoto = Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["defaultOpeningLeastPhoto"]);
                this._stopLotteryMode = System.Configuration.ConfigurationManager.AppSettings["defaultStopLotteryMode"].ToString();
                this._spanLotteryMode = System.Configuration.ConfigurationManager.AppSettings["defaultSpanLotteryTypeMode"].ToString();
                // The defaults applied above are written back into Settings.xml so that they
                // persist. defaultLottery, defaultMusicBack and defaultMusicBingle are only saved
                // here, not applied to the controls.
                XmlDocument xDoc = new XmlDocument();
                xDoc.Load("../../Settings.xml");
                XmlNode xNodeInputValue;
                // A missing node makes SelectSingleNode return null and the next assignment throw,
                // which skips Save.
                xNodeInputValue = xDoc.SelectSingleNode("//settings/binBack/text()");
                xNodeInputValue.Value = System.Configuration.ConfigurationManager.AppSettings["defaultBinBack"];
                xNodeInputValue = xDoc.SelectSingleNode("//settings/formBack/text()");
                xNodeInputValue.Value = System.Configuration.ConfigurationManager.AppSettings["defaultFormBack"];
                xNodeInputValue = xDoc.SelectSingleNode("//settings/frameBack/text()");
                xNodeInputValue.Value = System.Configuration.ConfigurationManager.AppSettings["defaultFrameBack"];
                xNodeInputValue = xDoc.SelectSingleNode("//settings/idBack/text()");
                xNodeInputValue.Value = System.Configuration.ConfigurationManager.AppSettings["defaultIdBack"];
                xNodeInputValue = xDoc.SelectSingleNode("//settings/lottery/text()");
                xNodeInputValue.Value = System.Configuration.ConfigurationManager.AppSettings["defaultLottery"];
                xNodeInputValue = xDoc.SelectSingleNode("//settings/tipFontName/text()");
                xNodeInputValue.Value = System.Configuration.ConfigurationManager.AppSettings["defaultTipFontName"];
                xNodeInputValue = xDoc.SelectSingleNode("//settings/tipFontSize/text()");
                xNodeInputValue.Value = System.Configuration.ConfigurationManager.AppSettings["defaultTipFontSize"];
                xNodeInputValue = xDoc.SelectSingleNode("//settings/tipColor/text()");
                xNodeInputValue.Value = System.Configuration.ConfigurationManager.AppSettings["defaultTipFontColor"];
                xNodeInputValue = xDoc.SelectSingleNode("//settings/tipFontStyle/text()");
                xNodeInputValue.Value = System.Configuration.ConfigurationManager.AppSettings["defaultTipFontStyle"];
                xNodeInputValue = xDoc.SelectSingleNode("//settings/numberFontName/text()");
                xNodeInputValue.Value = System.Configuration.ConfigurationManager.AppSettings["defaultNumberFontName"];
                xNodeInputValue = xDoc.SelectSingleNode("//settings/numberFontSize/text()");
                xNodeInputValue.Value = System.Configuration.ConfigurationManager.AppSettings["defaultNumberFontSize"];
                xNodeInputValue = xDoc.SelectSingleNode("//settings/numberColor/text()");
                xNodeInputValue.Value = System.Configuration.ConfigurationManager.AppSettings["defaultNumberFontColor"];
                xNodeInputValue = xDoc.SelectSingleNode("//settings/numberFontStyle/text()");
                xNodeInputValue.Value = System.Configuration.ConfigurationManager.AppSettings["defaultNumberFontStyle"];
                xNodeInputValue = xDoc.SelectSingleNode("//settings/winnerListFontName/text()");
                xNodeInputValue.Value = System.Configuration.ConfigurationManager.AppSettings["defaultWinnerListFontName"];
                xNodeInputValue = xDoc.SelectSingleNode("//settings/winnerListFontSize/text()");
                xNodeInputValue.Value = System.Configuration.ConfigurationManager.AppSettings["defaultWinnerListFontSize"];
                xNodeInputValue = xDoc.SelectSingleNode("//settings/winnerListColor/text()");
                xNodeInputValue.Value = System.Configuration.ConfigurationManager.AppSettings["defaultWinnerListFontColor"];
                xNodeInputValue = xDoc.SelectSingleNode("//settings/winnerListFontStyle/text()");
                xNodeInputValue.Value = System.Configuration.ConfigurationManager.AppSettings["defaultWinnerListFontStyle"];
                xNodeInputValue = xDoc.SelectSingleNode("//settings/currLotteryFontName/text()");
                xNodeInputValue.Value = System.Configuration.ConfigurationManager.AppSettings["defaultCurrLotTypeFontName"];
                xNodeInputValue = xDoc.SelectSingleNode("//settings/currLotteryFontSize/text()");
                xNodeInputValue.Value = System.Configuration.ConfigurationManager.AppSettings["defaultCurrLotTypeFontSize"];
                xNodeInputValue = xDoc.SelectSingleNode("//settings/currLotteryFontStyle/text()");
                xNodeInputValue.Value = System.Configuration.ConfigurationManager.AppSettings["defaultCurrLotTypeFontStyle"];
                xNodeInputValue = xDoc.SelectSingleNode("//settings/currLotteryFontColor/text()");
                xNodeInputValue.Value = System.Configuration.ConfigurationManager.AppSettings["defaultCurrLotTypeFontColor"];
                xNodeInputValue = xDoc.SelectSingleNode("//settings/titleLine1Font/text()");
                xNodeInputValue.Value = System.Configuration.ConfigurationManager.AppSettings["defaultLotteryTitleFontName_L1"];
                xNodeInputValue = xDoc.SelectSingleNode("//settings/titleLine1FontSize/text()");
                xNodeInputValue.Value = System.Configuration.ConfigurationManager.AppSettings["defaultLotteryTitleFontSize_L1"];
                xNodeInputValue = xDoc.SelectSingleNode("//settings/titleLine1FontStyle/text()");
                xNodeInputValue.Value = System.Configuration.ConfigurationManager.AppSettings["defaultLotteryTitleFontStyle_L1"];
                xNodeInputValue = xDoc.SelectSingleNode("//settings/titleLine1FontColor/text()");
                xNodeInputValue.Value = System.Configuration.ConfigurationManager.AppSettings["defaultLotteryTitleFontColor_L1"];
                xNodeInputValue = xDoc.SelectSingleNode("//settings/titleLine2Font/text()");
                xNodeInputValue.Value = System.Configuration.ConfigurationManager.AppSettings["defaultLotteryTitleFontName_L2"];
                xNodeInputValue = xDoc.SelectSingleNode("//settings/titleLine2FontSize/text()");
                xNodeInputValue.Value = System.Configuration.ConfigurationManager.AppSettings["defaultLotteryTitleFontSize_L2"];
                xNodeInputValue = xDoc.SelectSingleNode("//settings/titleLine2FontStyle/text()");
                xNodeInputValue.Value = System.Configuration.ConfigurationManager.AppSettings["defaultLotteryTitleFontStyle_L2"];
                xNodeInputValue = xDoc.SelectSingleNode("//settings/titleLine2FontColor/text()");
                xNodeInputValue.Value = System.Configuration.ConfigurationManager.AppSettings["defaultLotteryTitleFontColor_L2"];
                xNodeInputValue = xDoc.SelectSingleNode("//settings/musicRound/text()");
                xNodeInputValue.Value = System.Configuration.ConfigurationManager.AppSettings["defaultMusicRound"];
                xNodeInputValue = xDoc.SelectSingleNode("//settings/musicBack/text()");
                xNodeInputValue.Value = System.Configuration.ConfigurationManager.AppSettings["defaultMusicBack"];
                xNodeInputValue = xDoc.SelectSingleNode("//settings/musicBingle/text()");
                xNodeInputValue.Value = System.Configuration.ConfigurationManager.AppSettings["defaultMusicBingle"];
                xNodeInputValue = xDoc.SelectSingleNode("//settings/openingEffectWithPhotoes/text()");
                xNodeInputValue.Value = System.Configuration.ConfigurationManager.AppSettings["defaultOpeningEffectWithPhotoes"];
                xNodeInputValue = xDoc.SelectSingleNode("//settings/openingEffectSpeed/text()");
                xNodeInputValue.Value = System.Configuration.ConfigurationManager.AppSettings["defaultOpeningEffectSpeed"];
                xNodeInputValue = xDoc.SelectSingleNode("//settings/rollingImgSpeed/text()");
                xNodeInputValue.Value = System.Configuration.ConfigurationManager.AppSettings["defaultRollingImgEffectSpeed"];
                xNodeInputValue = xDoc.SelectSingleNode("//settings/openingLeastPhoto/text()");
                xNodeInputValue.Value = System.Configuration.ConfigurationManager.AppSettings["defaultOpeningLeastPhoto"];
                xNodeInputValue = xDoc.SelectSingleNode("//settings/stopLotteryMode/text()");
                xNodeInputValue.Value = System.Configuration.ConfigurationManager.AppSettings["defaultStopLotteryMode"];
                xNodeInputValue = xDoc.SelectSingleNode("//settings/spanLotteryTypeMode/text()");
                xNodeInputValue.Value = System.Configuration.ConfigurationManager.AppSettings["defaultSpanLotteryTypeMode"];
                // Save runs only after every node has been set, so a failure leaves the file
                // unchanged. Controls changed earlier keep their new values.
                xDoc.Save("../../Settings.xml");
                MessageBox.Show(Lottery.Properties.Resources.mbxRestoreDefaultSucc);
            }
            catch
            {
                // Any exception in the block above ends here, including bad font, colour or number
                // formats in appSettings.
                MessageBox.Show(Lottery.Properties.Resources.mbxRestoreDefaultFailed);
            }
        }

        private void menuItem15_Click(object sender, EventArgs e)
        {
            // The form receives the sum of totalLotteried and currNoLotteryNum together with a
            // reference to this form, and is shown modally.
            FormSetLotType formSetLotType = new FormSetLotType(totalLotteried + currNoLotteryNum, this);
            formSetLotType.ShowDialog();
        }

        private void menuItem25_Click_1(object sender, EventArgs e)
        {
            // A new Random is seeded from the clock on each click, and Next() % 5 == 0 selects
            // roughly one click in five.
            Random rnd = new Random();
            int rdm = rnd.Next();
            if (rdm % 5 == 0) //20%几率更新
            {
                onlineUpgrade.fspub_OnlineUpgrade onlineUpgrade = new onlineUpgrade.fspub_OnlineUpgrade("Bingo Game", "Bingo Game", _currLang.ToString(), true, this, runUpdate);
                onlineUpgrade.startOnlineUpgrade();
            }

            // The participant dialog opens whether or not the upgrade check ran.
            FormSetLotParticipator formSetLotParticipator = new FormSetLotParticipator(this);
            formSetLotParticipator.ShowDialog();
        }

        private void menuItem26_Click(object sender, EventArgs e)
        {
            // The red-list form gets a reference to this form and blocks until it is closed.
            FormSetRedList formSetRedList = new FormSetRedList(this);
            formSetRedList.ShowDialog();
        }

        private void menuItem29_Click(object sender, EventArgs e)
        {
            // Next() % 3 == 0 selects roughly one click in three, after which the options dialog
            // opens either way.
            Random rnd = new Random();
            int rdm = rnd.Next();
            if (rdm % 3 == 0) //33%几率更新
            {
                onlineUpgrade.fspub_OnlineUpgrade onlineUpgrade = new onlineUpgrade.fspub_OnlineUpgrade("Bingo Game", "Bingo Game", _currLang.ToString(), true, this, runUpdate);
                onlineUpgrade.startOnlineUpgrade();
            }

            FormOptions formOptions = new FormOptions(this);
            formOptions.ShowDialog();
        }

        private void menuItem23_Click(object sender, EventArgs e)
        {
            // The test is refused when the users table has fewer rows than getOnLotteryNum()
            // returns, because the test would need more participants than exist.
            Database dbPhoto = DatabaseFactory.CreateDatabase("lotteryAccess");
            string countSql = "Select count(*) from [users]";
            int countPhoto = Convert.ToInt32(dbPhoto.ExecuteScalar(CommandType.Text, countSql));
            if (countPhoto < this.getOnLotteryNum())
            {
                MessageBox.Show(Properties.Resources.mbxOnLotterOutofParticipators);
                return;
            }
            MessageBoxButtons MsgButtons = MessageBoxButtons.YesNo;
            if (MessageBox.Show(Properties.Resources.mbxTestClearLotteryResult, "", MsgButtons) == DialogResult.Yes)
            {
                // menuItem5_Click is called directly with a new sender and new arguments, so it
                // must not depend on what the sender is.
                this.menuItem5_Click(new Object(), new EventArgs());
            }
            // The screen is cleared even when the user answers No, and then the test form opens
            // modally.
            this.clearScreen();
            FormTestLotteryAlgo formTestLotteryAlgo = new FormTestLotteryAlgo(this);
            formTestLotteryAlgo.ShowDialog();
        }

        /// <summary>
        /// Swaps two entries of a string array in place; left and right must be valid indices, or
        /// an IndexOutOfRangeException is thrown. Equal indices leave the array unchanged.
        /// </summary>
        private void mySwap(string[] list, int left, int right)
        {
            string temp = new string('0', 10);
            temp = list[left];
            list[left] = list[right];
            list[right] = temp;
        }

        /// <summary>
        /// Integer version of the same in-place swap, with the same index rules.
        /// </summary>
        private void mySwap(int[] list, int left, int right)
        {
            int temp;
            temp = list[left];
            list[left] = list[right];
            list[right] = temp;
        }
    }
}

/*
 * Withdraws the most recent winner of a prize draw, either returning the person to the pool or
 * deleting them as an absent guest, and rebuilds the scrolling result labels to match. It also
 * holds the shuffling, font-fitting and title-layout helpers and a few menu handlers.
 * withDrawLatestLotteryResult first checks the display state and a registration check. It then
 * adjusts the round counters according to spanLotteryTypeMode in Settings.xml, sometimes switching
 * to another prize type and redrawing a page through displayLottery. Next it moves on to the next
 * candidate, updates the database, tips, photo and redList.xml, and finally handles the
 * absent-guest removal. The methods share form state such as noLotteryList, currNoLotteryNum,
 * currBingle, currBingleID, currBingleName, _currDisplayNo and currRoundLeftLottery, so changes to
 * it must stay in the order used here.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.VisualBasic;
using System.Security.Cryptography;
using System.Xml;
using System.Media;

namespace Lottery
{
    public partial class FormMain : System.Windows.Forms.Form
    {
        #region withdrawn the latest lottery result
        /// <summary>
        /// Returns true once the latest winner has been withdrawn. Every false return happens
        /// before any counter, list, database row or XML file is changed, though the main menu may
        /// already have been hidden by then.
        /// </summary>
        private bool withDrawLatestLotteryResult()
        {

            // Withdrawal is refused only when both the front photo and the current-prize label are
            // hidden, which the message treats as the waiting state before a draw.
            if (picBoxPhotoFront.Visible == false)
            {
                if(lblCurrLottery.Visible == false)
                {
                    MessageBox.Show(Properties.Resources.mbxRedrawInWaitingLotteryState);
                    return false;
                }
            }

            // Registration check: the regCode text from Settings.xml is transformed and compared
            // with a value built from FS_GetMcieoe through bsDPEncr.
            XmlDocument doc = new XmlDocument();
            doc.Load(@"../../Settings.xml");
            string encryptedBpSBrKey = doc.SelectSingleNode("//settings/regCode/text()").Value.ToString();
            string n = "AQAB";
            string d = "nRjw61F6ef6HX/TRI7ueIyercC2uPfFobC9dK+pAcIP/frOt4hnhAqYgXrdKvoApqzG2enZir0W2LzJ/e2XvWDkdOFUWcDpONCSFMO+4Uw5ou1P4/p9H00eiz6CNsv2bZMFEkqmjjt5WGnHfdIIdj92E0VQgnzmsoN9iooziVw4UZ7GXHhrx0pLBTGAfbnhj5KLBfa2xHU4arzG5VXF8l1vB8k9Hx3ZhnrZsYiUE2P/20G+iLLP6mzvMPv75nwxGJlEYK43lOiTqbEzKmGtACAVib/c/ipbYmjK/nFZkNRcdgxQ87Tn+KuOn/WM8bzF3uqDETiDaAMwGKXVU7RQCqQ==";
            string encryptedmcHnrpShaEoiCRTt = bsDPEncr(new FS_GetMcieoe().getMcieoe());
            string currmcHnrpShaEoiCRTt = "";
            try
            {
                // The first two characters, read in swapped order as hex, give the offset of a
                // 32-character block. For example, a code starting "A0" gives "0A", which is 10.
                // The minimum of 2 keeps the block from overlapping those two characters.
                string hash = encryptedBpSBrKey.Substring(1, 1) + encryptedBpSBrKey.Substring(0, 1);
                int hashByteNum = Convert.ToUInt16(hash, 16);
                if (hashByteNum < 2)
                {
                    hashByteNum = 2;
                }
                string hashV = encryptedBpSBrKey.Substring(hashByteNum, 32);
                // The 32-character block is cut out of the code, so the loop below reads only the
                // characters around it.
                encryptedBpSBrKey = encryptedBpSBrKey.Substring(0, hashByteNum) + encryptedBpSBrKey.Substring(hashByteNum + 32, encryptedBpSBrKey.Length - hashByteNum - 32);
                // For each i from 1 to 255, two characters of the remaining code are read in
                // swapped order as a hex byte and XORed with one of eight bytes of hashV, chosen
                // by i % 8. The result is appended to hash as two hex digits; HexEscape yields
                // "%XX" and the Substring drops the percent sign. A code too short for these reads
                // throws, and the exception is swallowed below.
                for (int i = 1; i < 256; i++)
                {
                    uint pa = Convert.ToUInt16(encryptedBpSBrKey.Substring(i * 2 + 1, 1) + encryptedBpSBrKey.Substring(i * 2, 1), 16);
                    uint pb = Convert.ToUInt16(hashV.Substring(i % 8 * 2, 2), 16);
                    hash += System.Uri.HexEscape(Convert.ToChar(pa ^ pb)).ToString().Substring(1, 2);
                }
                // The two Base64 strings become the BigIntegers passed to encSat together with the
                // assembled hash. The result is then run through bsDPEncr so it can be compared
                // with the value built from FS_GetMcieoe.
                byte[] exp = Convert.FromBase64String(n);
                byte[] mod = Convert.FromBase64String(d);
                BigInteger modb = new BigInteger(mod);
                BigInteger expb = new BigInteger(exp);
                currmcHnrpShaEoiCRTt = bsDPEncr(encSat(hash, expb, modb));
            }
            catch
            { }

            // Withdrawal is blocked only when the two values differ and _withDrawnTimes has
            // reached the count returned by FormReg.decryptPwd. Below that count, withdrawals go
            // ahead whatever the comparison gives.
            if (encryptedmcHnrpShaEoiCRTt != currmcHnrpShaEoiCRTt 
                && _withDrawnTimes >= Convert.ToInt32(FormReg.decryptPwd("")))
            {
                showTips("uGegWDrRes", 0);
                return false;
            }

            //隐藏主菜单
            if (toolStripContainer1.Visible == true)
            {
                toolStripContainer1.Visible = false;
                // The menu toggle text is switched so the right-click item now offers to display
                // the menu again.
                rightMenu_DisplayMenu.Text = Properties.Resources.displayMainMenu;
            }

            // Yes removes the winner as an absent guest and deletes them, No returns them to the
            // pool, and Cancel aborts. currBingleID2 keeps the withdrawn id because currBingleID
            // is replaced by the next candidate further down.
            DialogResult result = MessageBox.Show(Properties.Resources.tipRemoveAbsentGuest, Properties.Resources.tipTitleMessageBox, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Information);
            string currBingleID2 = currBingleID;

            Database db = DatabaseFactory.CreateDatabase("lotteryAccess");

            if (result == DialogResult.Cancel)
            {
                return false;
            }

            // There must be a current winner to withdraw.
            if (currBingleID == null || currBingleID == string.Empty)
            {
                MessageBox.Show(Properties.Resources.mbxRemoveGuestFail);
                return false;
            }

            //删除缺席者前先确认人数足够，此时尚未撤销任何结果
            if (result == DialogResult.Yes)
            {
                DataSet totalLotteryTypeTotalNumSet = db.ExecuteDataSet(CommandType.Text, "Select sum(totalNumber) from [lotteryType]");
                // Refused when the prize total is already covered by the people left. For example,
                // with a prize sum of 10, totalLotteried 4 and currNoLotteryNum 6, 10 >= 10 and
                // the removal is refused.
                if (Convert.ToInt32(totalLotteryTypeTotalNumSet.Tables[0].Rows[0][0].ToString()) >= totalLotteried + currNoLotteryNum)
                {
                    MessageBox.Show(Properties.Resources.mbxNoPeopleToRemoveWhenLottery);
                    return false;
                }
            }


            // Tables[0].Rows[0] of this DataSet holds the global settings, including
            // spanLotteryTypeMode, which decides the branches below and again further down.
            DataSet globalSettingSet = new DataSet();//通过Dataset.readXml()函数用于读寻globle节点
            globalSettingSet.ReadXml(@"../../Settings.xml");
            string strSQL_A = "Select [totalNumber] from [lotteryType] where [id]=" + currentLotteryType.ToString();
            DataSet lotteryTypeInfoSet = db.ExecuteDataSet(CommandType.Text, strSQL_A);
            string temp_currBingleID;
            string temp_currBingleName;
            string strSQLTemp;
            DbCommand userCmd;
            //手动切换模式下，退场一个观众，则转一轮；
            //根据settings里的设置决定是否切换到下一种RewardMode
            if (globalSettingSet.Tables[0].Rows[0]["spanLotteryTypeMode"].ToString() == "manual")
            {
                // The label shows totalNumber/currRoundLeftLottery, and each withdrawal increments
                // the second figure. When it already equals totalNumber, nothing of this prize
                // type is left to withdraw.
                if (Convert.ToInt32(lotteryTypeInfoSet.Tables[0].Rows[0][0].ToString()) == currRoundLeftLottery)
                {
                    MessageBox.Show(Properties.Resources.mbxManulModeRemoveGuest_EmptyCurrLotteryTypeResult);
                    return false;
                }

                // Manual mode refuses when no first winner has been recorded since the lottery
                // started, or when the entry just before currNoLotteryNum is that first winner.
                // The length test keeps the index inside the list.
                if (_firstWinnerAfterStartLottery_ManualMode == string.Empty || noLotteryList.Length <= currNoLotteryNum - 1 || noLotteryList[currNoLotteryNum - 1] == _firstWinnerAfterStartLottery_ManualMode)
                {
                    MessageBox.Show(Properties.Resources.mbxManualModeWithDrawWinnerToEnd);
                    return false;
                }
                // Gives the slot back to the current round and redraws the label with the new
                // figure.
                currRoundLeftLottery++;
                strSQL_A = "Select [id],[name],[totalNumber] from [lotteryType] where [id]=" + currentLotteryType.ToString();

                DataRow drTemp = db.ExecuteDataSet(CommandType.Text, strSQL_A).Tables[0].Rows[0];
                lblCurrLottery.Text = drTemp["name"].ToString() + "(" + drTemp["totalNumber"].ToString() + "/" + currRoundLeftLottery.ToString() + ")";

                lblCurrLottery.Refresh();
                // Clears the withdrawn name from the result labels, or redraws the previous page
                // when the name was the first on its page.
                displayLastPageResult();
            }
            //return prize if current person is the last one in this round
            else if (Convert.ToInt32(lotteryTypeInfoSet.Tables[0].Rows[0][0].ToString()) == currRoundLeftLottery + 1)
            {
                if (globalSettingSet.Tables[0].Rows[0]["spanLotteryTypeMode"].ToString() == "autoInsc")
                {
                    strSQL_A = "Select [id],[name],[pageNumber],[enterNumber],[totalNumber] from [lotteryType] order by [id] desc";
                    lotteryTypeInfoSet = db.ExecuteDataSet(CommandType.Text, strSQL_A);
                }
                else
                {
                    strSQL_A = "Select [id],[name],[pageNumber],[enterNumber],[totalNumber] from [lotteryType] order by [id]";
                    lotteryTypeInfoSet = db.ExecuteDataSet(CommandType.Text, strSQL_A);
                }

                // c ends at the index of the current prize type in the ordered list.
                int c = 0;
                for (; c < lotteryTypeInfoSet.Tables[0].Rows.Count; c++)
                {
                    if (lotteryTypeInfoSet.Tables[0].Rows[c]["id"].ToString() == currentLotteryType.ToString())
                    {
                        break;
                    }
                }
                // When the current type is the last row in this order, the else branch keeps the
                // type and only gives back one slot.
                if (c + 1 != lotteryTypeInfoSet.Tables[0].Rows.Count)
                {
                    currentLotteryType = Convert.ToInt32(lotteryTypeInfoSet.Tables[0].Rows[c + 1]["id"].ToString());
                    currentPageNumber = Convert.ToInt32(lotteryTypeInfoSet.Tables[0].Rows[c + 1]["pageNumber"].ToString());
                    currentEnterNumber = Convert.ToInt32(lotteryTypeInfoSet.Tables[0].Rows[c + 1]["enterNumber"].ToString());
                    int leftLotteryNumber = Convert.ToInt32(lotteryTypeInfoSet.Tables[0].Rows[c + 1]["totalNumber"].ToString());
                    // The new type starts with its enterNumber as the per-hit count and a round
                    // counter of 0.
                    oneHitLeftLottery = currentEnterNumber;
                    currRoundLeftLottery = 0;

                    lblBin1.Visible = false;
                    lblBin1.Text = "";
                    lblBin2.Visible = false;
                    lblBin2.Text = "";
                    lblBin3.Visible = false;
                    lblBin3.Text = "";
                    lblBin4.Visible = false;
                    lblBin4.Text = "";
                    lblBin5.Visible = false;
                    lblBin5.Text = "";
                    lblBin6.Visible = false;
                    lblBin6.Text = "";
                    lblBin7.Visible = false;
                    lblBin7.Text = "";
                    lblBin8.Visible = false;
                    lblBin8.Text = "";
                    lblBin9.Visible = false;
                    lblBin9.Text = "";
                    lblBin10.Visible = false;
                    lblBin10.Text = "";
                    lblID.Visible = false;
                    picBoxPhotoBack.Visible = false;
                    picBoxPhotoFront.Visible = false;

                    // Number of winners on the last page of the new type. For example, a total of
                    // 23 with 10 per page gives 3. A total of 20 gives 0, which becomes a full
                    // page of 10.
                    int last_page_person = leftLotteryNumber % currentPageNumber;

                    if (last_page_person == 0)
                    {
                        last_page_person = currentPageNumber;
                    }

                    // _currDisplayNo is saved and restored around the loop, because displayLottery
                    // uses it as the slot to fill.
                    _currDisplayNo = last_page_person + 1;
                    int temp_currDisplayNo = _currDisplayNo;
                    temp_currBingleName = currBingleName;

                    for (int sti = 0; sti < last_page_person; sti++)
                    {

                        _currDisplayNo = sti + 1;

                        // Slots are filled from the far end of the list back towards
                        // currNoLotteryNum. For example, with currNoLotteryNum 5 and 3 people on
                        // the page, indices 8, 7 and 6 go to slots 1, 2 and 3. Indices past the
                        // end show the unknown-name text.
                        if (currNoLotteryNum + last_page_person - sti < noLotteryList.Length)
                        {
                            temp_currBingleID = noLotteryList[currNoLotteryNum + last_page_person - sti];
                        }
                        else
                        {
                            temp_currBingleID = null;
                        }

                        if (temp_currBingleID != null)
                        {
                            strSQLTemp = "Select [name],[lottery] from [users] where [id]=@id";
                            userCmd = db.GetSqlStringCommand(strSQLTemp);
                            db.AddInParameter(userCmd, "@id", DbType.String, temp_currBingleID);
                            DataRow drTemp = db.ExecuteDataSet(userCmd).Tables[0].Rows[0];

                            // A stored name is shown only while the person's lottery column still
                            // equals the current prize type; otherwise the slot shows
                            // tipUnknownName.
                            if (drTemp["lottery"].ToString() == currentLotteryType.ToString())
                                currBingleName = drTemp["name"].ToString();
                            else
                                currBingleName = Properties.Resources.tipUnknownName;
                        }
                        else
                        {
                            currBingleName = Properties.Resources.tipUnknownName;
                        }
                        displayLottery();
                    }

                    // Restores the saved slot number and current name so the rest of the
                    // withdrawal works on the withdrawn person, not on the redrawn page.
                    _currDisplayNo = temp_currDisplayNo;
                    currBingleName = temp_currBingleName;

                    strSQLTemp = "Select [id],[name],[totalNumber] from [lotteryType] where [id]=" + currentLotteryType.ToString();
                    DataRow drTemp2 = db.ExecuteDataSet(CommandType.Text, strSQLTemp).Tables[0].Rows[0];
                    // The label shows the new type with a round figure of 0.
                    lblCurrLottery.Text = drTemp2["name"].ToString() + "(" + drTemp2["totalNumber"].ToString() + "/" + currRoundLeftLottery.ToString() + ")";
                    lblCurrLottery.Refresh();
                    displayBarsOnLottery();
                }
                else
                {
                    // With no other type to switch to, one slot is given back and all ten result
                    // labels are emptied, while their visibility is left as it is.
                    currRoundLeftLottery++;
                    strSQLTemp = "Select [id],[name],[totalNumber] from [lotteryType] where [id]=" + currentLotteryType.ToString();
                    DataRow drTemp = db.ExecuteDataSet(CommandType.Text, strSQLTemp).Tables[0].Rows[0];
                    lblCurrLottery.Text = drTemp["name"].ToString() + "(" + drTemp["totalNumber"].ToString() + "/" + currRoundLeftLottery.ToString() + ")";
                    lblCurrLottery.Refresh();
                    lblBin1.Text = "";
                    lblBin2.Text = "";
                    lblBin3.Text = "";
                    lblBin4.Text = "";
                    lblBin5.Text = "";
                    lblBin6.Text = "";
                    lblBin7.Text = "";
                    lblBin8.Text = "";
                    lblBin9.Text = "";
                    lblBin10.Text = "";
                }
            }
            else
            {
                // Ordinary case: one slot is given back to the round and the withdrawn name is
                // cleared from the result labels.
                currRoundLeftLottery++;
                strSQLTemp = "Select [id],[name],[totalNumber] from [lotteryType] where [id]=" + currentLotteryType.ToString();
                DataRow drTemp = db.ExecuteDataSet(CommandType.Text, strSQLTemp).Tables[0].Rows[0];
                lblCurrLottery.Text = drTemp["name"].ToString() + "(" + drTemp["totalNumber"].ToString() + "/" + currRoundLeftLottery.ToString() + ")";
                lblCurrLottery.Refresh();
                displayLastPageResult();
            }

            //draw latest lottery one
            int nextBingle = currNoLotteryNum + 1;

            //extreme case
            if (nextBingle >= noLotteryList.Length)
            {
                nextBingle = -1;
                temp_currBingleID = string.Empty;
            }
            else
            {
                temp_currBingleID = noLotteryList[nextBingle];
            }
            if (temp_currBingleID == null)
            {
                nextBingle = -1;
                temp_currBingleID = string.Empty;
            }

            // mySwap receives the pre-increment currNoLotteryNum and the withdrawn person's
            // currBingle, so the increment must come after it.
            mySwap(noLotteryList, currNoLotteryNum, currBingle);
            currNoLotteryNum++;
            totalLotteried--;//重要，抽完此人后的抽到人数为总数减少1
            // currBingleID still holds the withdrawn person here; it is overwritten with the next
            // candidate only afterwards, so this update must stay before that assignment.
            string strSQL = "update [users] set [lottery]=0 where id=@id";
            userCmd = db.GetSqlStringCommand(strSQL);
            db.AddInParameter(userCmd, "@id", DbType.String, currBingleID);
            db.ExecuteNonQuery(userCmd);


            currBingleID = temp_currBingleID;
            currBingle = nextBingle;
            // The name lookup expects the candidate's id to have a row in users.
            if (!currBingleID.Equals(string.Empty))
            {
                strSQL = "Select [name] from [users] where [id]=@id";
                userCmd = db.GetSqlStringCommand(strSQL);
                db.AddInParameter(userCmd, "@id", DbType.String, currBingleID);
                currBingleName = db.ExecuteDataSet(userCmd).Tables[0].Rows[0][0].ToString();
            }
            else
            {
                currBingleName = string.Empty;
            }


            // _currDisplayNo is stepped back one slot but never below 0.
            if (_currDisplayNo != 0)
            {
                _currDisplayNo--;
            }

            temp_currBingleName = currBingleName;
            // The tip uses the candidate's name, falls back to the id when the name is empty, and
            // is cleared when there is no candidate at all.
            if (temp_currBingleName != "")
            {
                lblTips.Text = Properties.Resources.congStr1 + temp_currBingleName + Properties.Resources.congStr2;
            }
            else if (currBingleID != string.Empty)
            {
                temp_currBingleName = currBingleID;
                lblTips.Text = Properties.Resources.congStr1 + temp_currBingleName + Properties.Resources.congStr2;
            }
            else
            {
                lblTips.Text = string.Empty;
            }

            if (globalSettingSet.Tables[0].Rows[0]["spanLotteryTypeMode"].ToString() == "manual")
            {
                // In manual mode no tip is shown when there is no first winner yet, or when the
                // withdrawn person was that first winner.
                if (_firstWinnerAfterStartLottery_ManualMode == string.Empty || currBingleID2 == _firstWinnerAfterStartLottery_ManualMode)
                {
                    lblTips.Text = string.Empty;
                }
            }
            lblTips.Refresh();

            if (temp_currBingleID != string.Empty)
            {
                //手动切换模式下的第一个中奖者未产生前显示的系统图片
                if (globalSettingSet.Tables[0].Rows[0]["spanLotteryTypeMode"].ToString() == "manual")
                {
                    // The same manual-mode condition shows the standby picture instead of the
                    // candidate's photo.
                    if (_firstWinnerAfterStartLottery_ManualMode == string.Empty || currBingleID2 == _firstWinnerAfterStartLottery_ManualMode)
                        picBoxPhotoFront.BackgroundImage = Image.FromFile(@"../../img/standBy.jpg");
                    else
                        displayPhoto(temp_currBingleID);
                }
                else
                    displayPhoto(temp_currBingleID);
            }
            else //最后一个抽奖人，中奖结束还原背景图片
            {
                picBoxPhotoFront.BackgroundImage = Image.FromFile(@"../../img/standBy.jpg");
            }


            // In redList.xml, the entry whose rd:id matches the withdrawn id gets its third child
            // element set to "0"; toXPathLiteral quotes the id for the XPath expression. The file
            // is saved at once, so the reload in the Yes branch sees this change.
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.Load(@"../../redList.xml");
            XmlNamespaceManager xmlnsManager = new XmlNamespaceManager(xmldoc.NameTable);
            xmlnsManager.AddNamespace("rd", "urn:newRedlist-schema");
            XmlElement xmlroot = xmldoc.DocumentElement;

            XmlNode currentNode = xmlroot.SelectSingleNode("descendant::rd:redList[rd:id=" + FormHelp.toXPathLiteral(currBingleID2) + "]", xmlnsManager);
            if (currentNode != null)
            {
                //修改
                currentNode.ChildNodes[2].InnerText = "0";
                xmldoc.Save(@"../../redList.xml");
            }

            //手动切换奖项模式下当前抽到的第一个人中奖者标记为空
            if (globalSettingSet.Tables[0].Rows[0]["spanLotteryTypeMode"].ToString() == "manual")
            {
                // Clears the first-winner marker when the withdrawn person was that winner, so the
                // manual-mode checks start again from the next winner.
                if (currBingleID2 == _firstWinnerAfterStartLottery_ManualMode)
                {
                    _firstWinnerAfterStartLottery_ManualMode = string.Empty;
                }
            }

            if (result == DialogResult.Yes)
            {
                // The absent guest leaves the list entirely, so the earlier increment of
                // currNoLotteryNum is undone before the user row is deleted.
                currNoLotteryNum--;
                strSQL = "delete from [users] where [id]=@id";
                userCmd = db.GetSqlStringCommand(strSQL);
                db.AddInParameter(userCmd, "@id", DbType.String, currBingleID2);
                db.ExecuteNonQuery(userCmd);

                // The list is rebuilt one entry shorter without the withdrawn id. currBingle moves
                // down by one when the removed entry was before it, so it keeps pointing at the
                // same candidate.
                string[] tmpNoLotteryList = new string[noLotteryList.Length - 1];
                int bn = 0;
                for (int i = 0; i < noLotteryList.Length; i++)
                {
                    if (noLotteryList[i] != currBingleID2)
                    {
                        tmpNoLotteryList[bn++] = noLotteryList[i];
                    }
                    else//current index in noLotteryList
                    {
                        if (currBingle > i)
                        {
                            currBingle--;
                        }
                    }
                }
                noLotteryList = tmpNoLotteryList;
                // lotteryTimes is replaced by a shorter array, so every count kept in it starts
                // again from 0.
                lotteryTimes = new int[lotteryTimes.Length - 1];

                for (int i = 0; i < lotteryTimes.Length; i++)
                {
                    lotteryTimes[i] = 0;
                }

                // redList.xml is reloaded from disk, which includes the change saved above, and
                // the guest's entry is removed.
                xmldoc = new XmlDocument();
                xmldoc.Load(@"../../redList.xml");
                xmlnsManager = new XmlNamespaceManager(xmldoc.NameTable);
                xmlnsManager.AddNamespace("rd", "urn:newRedlist-schema");
                xmlroot = xmldoc.DocumentElement;

                currentNode = xmlroot.SelectSingleNode("descendant::rd:redList[rd:id=" + FormHelp.toXPathLiteral(currBingleID2) + "]", xmlnsManager);
                if (currentNode != null)
                {
                    currentNode.ParentNode.RemoveChild(currentNode);
                    xmldoc.Save(@"../../redList.xml");
                }
            }
            else
            {
                // For a returned guest, _photoesID is searched from the end for the withdrawn id.
                // When found, that entry is swapped with the one at _photoesImgNum, the same swap
                // is applied to _photoesImgArray, and _photoesImgNum moves forward by one.
                int j;
                bool isexit = false;
                for (j = _photoesID.Length - 1; j >= 0; j--)
                {
                    if (_photoesID[j] != null)
                        if (_photoesID[j].ToString() == currBingleID2)
                        {
                            isexit = true;
                            break;
                        }
                }
                if (isexit)
                {
                    string photoTemp;
                    photoTemp = _photoesID[_photoesImgNum];
                    _photoesID[_photoesImgNum] = _photoesID[j];
                    _photoesID[j] = photoTemp;
                    _photoesImgArray.SwitchImg(j, _photoesImgNum);
                    _photoesImgNum++;
                }
            }
            // Only successful withdrawals are counted, and this count is the one compared with the
            // registration limit at the start.
            _withDrawnTimes++;

            return true;
        }

        /// <summary>
        /// Called while currBingleName still holds the withdrawn person and before currNoLotteryNum
        /// is advanced.
        /// </summary>
        private void displayLastPageResult()
        {
            //这里需要找出上一页开奖的preC条记录，以便在抽奖结果滚动表中显示
            if (_currDisplayNo == 1)
            {
                // When the withdrawn person filled the first slot of a page, the previous full
                // page is redrawn. _currDisplayNo is set one past the page size so the next winner
                // starts a new page after it.
                _currDisplayNo = currentPageNumber + 1;
                lblBin1.Visible = false;
                lblBin1.Text = "";
                lblBin2.Visible = false;
                lblBin2.Text = "";
                lblBin3.Visible = false;
                lblBin3.Text = "";
                lblBin4.Visible = false;
                lblBin4.Text = "";
                lblBin5.Visible = false;
                lblBin5.Text = "";
                lblBin6.Visible = false;
                lblBin6.Text = "";
                lblBin7.Visible = false;
                lblBin7.Text = "";
                lblBin8.Visible = false;
                lblBin8.Text = "";
                lblBin9.Visible = false;
                lblBin9.Text = "";
                lblBin10.Visible = false;
                lblBin10.Text = "";
                lblID.Visible = false;
                picBoxPhotoBack.Visible = false;
                picBoxPhotoFront.Visible = false;


                int temp_currDisplayNo = _currDisplayNo;
                string temp_currBingleName = currBingleName;

                Database db = DatabaseFactory.CreateDatabase("lotteryAccess");

                // Slot sti+1 takes index currNoLotteryNum + currentPageNumber - sti. For example,
                // with currNoLotteryNum 4 and 10 per page, slot 1 takes index 14 and slot 10 takes
                // index 5. A missing entry, or a person whose lottery column no longer matches the
                // current type, shows the unknown-name text.
                for (int sti = 0; sti < currentPageNumber; sti++)
                {
                    _currDisplayNo = sti + 1;

                    string tempBingleID;
                    if (currNoLotteryNum + currentPageNumber - sti < noLotteryList.Length)
                    {
                        tempBingleID = noLotteryList[currNoLotteryNum + currentPageNumber - sti];
                    }
                    else
                    {
                        tempBingleID = null;
                    }


                    if (tempBingleID != null)
                    {
                        string strSQLTemp = "Select [name],[lottery] from [users] where [id]=@id";
                        DbCommand userCmd = db.GetSqlStringCommand(strSQLTemp);
                        db.AddInParameter(userCmd, "@id", DbType.String, tempBingleID);
                        DataRow drTemp = db.ExecuteDataSet(userCmd).Tables[0].Rows[0];

                        if (drTemp["lottery"].ToString() == currentLotteryType.ToString())
                            currBingleName = drTemp["name"].ToString();
                        else
                            currBingleName = Properties.Resources.tipUnknownName;
                    }
                    else
                    {
                        currBingleName = Properties.Resources.tipUnknownName;
                    }
                    displayLottery();
                }
                // Restores the slot number and name that displayLottery needed changed while
                // redrawing.
                _currDisplayNo = temp_currDisplayNo;
                currBingleName = temp_currBingleName;
                displayBarsOnLottery();
                return;
            }
            else
            {
                // Otherwise only the last label, searched from 10 down to 1, whose text equals the
                // withdrawn name is cleared, so an earlier identical name stays on screen.
                if (lblBin10.Text == currBingleName)
                {
                    lblBin10.Text = "";
                    return;
                }
                if (lblBin9.Text == currBingleName)
                {
                    lblBin9.Text = "";
                    return;
                }
                if (lblBin8.Text == currBingleName)
                {
                    lblBin8.Text = "";
                    return;
                }
                if (lblBin7.Text == currBingleName)
                {
                    lblBin7.Text = "";
                    return;
                }
                if (lblBin6.Text == currBingleName)
                {
                    lblBin6.Text = "";
                    return;
                }
                if (lblBin5.Text == currBingleName)
                {
                    lblBin5.Text = "";
                    return;
                }
                if (lblBin4.Text == currBingleName)
                {
                    lblBin4.Text = "";
                    return;
                }
                if (lblBin3.Text == currBingleName)
                {
                    lblBin3.Text = "";
                    return;
                }
                if (lblBin2.Text == currBingleName)
                {
                    lblBin2.Text = "";
                    return;
                }
                if (lblBin1.Text == currBingleName)
                {
                    lblBin1.Text = "";
                    return;
                }
            }

        }
        #endregion

        /// <summary>
        /// Shuffles in place from the last index down, swapping each element with a random index
        /// from 0 to i inclusive. Each step uses a new Random seeded from cryptographic bytes, and
        /// an empty array is left unchanged.
        /// </summary>
        private void shuffle(int[] indexArray)
        {
            for (int i = indexArray.Length - 1; i >= 0; i--)
            {
                int randomIndex = new Random(getRandomSeed()).Next(i + 1);
                int temp = indexArray[i];
                indexArray[i] = indexArray[randomIndex];
                indexArray[randomIndex] = temp;
            }
        }

        /// <summary>
        /// Same shuffle as the int version, applied to an array of ids.
        /// </summary>
        private void shuffle(string[] indexArray)
        {

            for (int i = indexArray.Length - 1; i >= 0; i--)
            {

                int randomIndex = new Random(getRandomSeed()).Next(i + 1);

                string temp = indexArray[i];

                indexArray[i] = indexArray[randomIndex];

                indexArray[randomIndex] = temp;
            }
        }

        /// <summary>
        /// Builds a seed from four random bytes, so any int value, including a negative one, can be
        /// returned.
        /// </summary>
        private int getRandomSeed()
        {
            byte[] bytes = new byte[4];
            System.Security.Cryptography.RNGCryptoServiceProvider rng = new System.Security.Cryptography.RNGCryptoServiceProvider();
            rng.GetBytes(bytes);
            return BitConverter.ToInt32(bytes, 0);
        }

        #region makeStringInContainerProperForFont
        /// <summary>
        /// Applies preferredFont, then shrinks the size in 0.5-point steps until the text fits the
        /// control width less 8 pixels, with 8 points as the lowest size. For example, 12-point
        /// text that first fits at 10.5 points stops there.
        /// </summary>
        private void autoFitControlText(string content, Control ctl, Font preferredFont)
        {
            ctl.Font = preferredFont;
            Graphics g = this.CreateGraphics();
            Font autoFont = preferredFont;

            float sizeTemp = preferredFont.Size;

            while ((g.MeasureString(content, autoFont)).Width > ctl.Width - 8)
            {
                if (sizeTemp < 8.1)//8f
                {
                    autoFont = new Font(preferredFont.Name.ToString(), (float)8);
                    break;
                }
                else//8f
                {
                    autoFont = new Font(preferredFont.Name.ToString(), sizeTemp - 0.5f);
                    sizeTemp -= 0.5f;
                }

            }

            // If the lowest size was reached, the text is shortened to its first and last four
            // characters around " ... ", which needs at least four characters, and fitted again
            // from the preferred size.
            if (sizeTemp < 8.1)//8f
            {
                content = content.Substring(0, 4) + " ... " + content.Substring(content.Length - 4, 4);

                autoFont = preferredFont;
                sizeTemp = preferredFont.Size;
                while ((g.MeasureString(content, autoFont)).Width > ctl.Width - 8)
                {
                    if (sizeTemp < 8.1)//8f
                    {
                        autoFont = new Font(preferredFont.Name.ToString(), (float)8);
                        break;
                    }
                    else//8f
                    {
                        autoFont = new Font(preferredFont.Name.ToString(), sizeTemp - 0.5f);
                        sizeTemp -= 0.5f;
                    }

                }
            }

            g.Dispose();
            // The control receives the final font together with the possibly shortened text.
            ctl.Font = autoFont;
            ctl.Text = content;
            ctl.Refresh();
        }

        /// <summary>
        /// Lays out the two title labels. Each label is sized to its measured text plus 20 pixels
        /// and centred on the primary monitor. The labels are then fitted vertically between
        /// topLineHeight and bottomLineHeight, with a 3-pixel margin on each side.
        /// </summary>
        private void autoFitLotteryTitlePosAndFont(int topLineHeight, int bottomLineHeight)
        {
            DataSet globalSettingSet = new DataSet();
            globalSettingSet.ReadXml(@"../../Settings.xml");

            int ScreenWidth = SystemInformation.PrimaryMonitorSize.Width;

            Graphics g0 = this.CreateGraphics();
            SizeF tempSize = g0.MeasureString(lblPartyName_line1.Text.ToString(), lblPartyName_line1.Font);

            //15个字内的长度不自动调整lblPartyName_line1的字体
            lblPartyName_line1.Size = new Size(Convert.ToInt32(tempSize.Width) + 20, Convert.ToInt32(tempSize.Height));
            // A label narrower than the screen keeps its font and is only centred; a wider one is
            // stretched to the screen width and its font is shrunk by autoFitControlText, then it
            // is measured again.
            if (lblPartyName_line1.Width < ScreenWidth)
            {
                lblPartyName_line1.Location = new Point(Convert.ToInt32((ScreenWidth - lblPartyName_line1.Width) / 2.0), lblPartyName_line1.Location.Y);
            }
            else//设置得非常长，字体比较大的情况下，依然自动调整lblPartyName_line1的字体
            {
                lblPartyName_line1.Size = new Size(ScreenWidth, lblPartyName_line1.Height);
                lblPartyName_line1.Location = new Point(0, lblPartyName_line1.Location.Y);
                autoFitControlText(lblPartyName_line1.Text.ToString(), lblPartyName_line1, lblPartyName_line1.Font);

                tempSize = g0.MeasureString(lblPartyName_line1.Text.ToString(), lblPartyName_line1.Font);
                lblPartyName_line1.Size = new Size(Convert.ToInt32(tempSize.Width) + 20, Convert.ToInt32(tempSize.Height));
            }
            lblPartyName_line1.Refresh();


            int LblTopBounds;
            int LblBottomBounds;
            int temp;
            int centerline;

            //上下间距各3个单位
            if (globalSettingSet.Tables[0].Rows[0]["gameTitleContentLine2"].ToString().Trim() != "null")
            {
                tempSize = g0.MeasureString(lblPartyName_line2.Text.ToString(), lblPartyName_line2.Font);

                //15个字内的长度不自动调整lblPartyName_line2的字体
                lblPartyName_line2.Size = new Size(Convert.ToInt32(tempSize.Width) + 20, Convert.ToInt32(tempSize.Height));
                if (lblPartyName_line2.Width < ScreenWidth)
                {
                    lblPartyName_line2.Location = new Point(Convert.ToInt32((ScreenWidth - lblPartyName_line2.Width) / 2.0), lblPartyName_line2.Location.Y);
                }
                else//设置得非常长，字体比较大的情况下，依然自动调整lblPartyName_line2的字体
                {
                    lblPartyName_line2.Size = new Size(ScreenWidth, lblPartyName_line2.Height);
                    lblPartyName_line2.Location = new Point(0, lblPartyName_line2.Location.Y);
                    autoFitControlText(lblPartyName_line2.Text.ToString(), lblPartyName_line2, lblPartyName_line2.Font);

                    tempSize = g0.MeasureString(lblPartyName_line2.Text.ToString(), lblPartyName_line2.Font);
                    lblPartyName_line2.Size = new Size(Convert.ToInt32(tempSize.Width) + 20, Convert.ToInt32(tempSize.Height));
                }
                lblPartyName_line2.Refresh();

                // The second line sits 4 pixels below the first.
                lblPartyName_line2.Location = new Point(lblPartyName_line2.Location.X, lblPartyName_line1.Location.Y + lblPartyName_line1.Height + 4);



                if (bottomLineHeight < lblPartyName_line2.Location.Y + lblPartyName_line2.Height + 3)
                {
                    LblTopBounds = lblPartyName_line1.Location.Y - topLineHeight - 3;
                    LblBottomBounds = lblPartyName_line2.Location.Y + lblPartyName_line2.Height + 3 - bottomLineHeight;

                    while (LblTopBounds < LblBottomBounds)
                    {
                        if (lblPartyName_line1.Font.Size >= 8.0)
                        {
                            lblPartyName_line1.Font = new Font(lblPartyName_line1.Font.Name.ToString(), lblPartyName_line1.Font.Size - 0.5f);

                            tempSize = g0.MeasureString(lblPartyName_line1.Text.ToString(), lblPartyName_line1.Font);
                            lblPartyName_line1.Size = new Size(Convert.ToInt32(tempSize.Width) + 20, Convert.ToInt32(tempSize.Height));
                            lblPartyName_line1.Location = new Point(Convert.ToInt32((ScreenWidth - lblPartyName_line1.Width) / 2.0), lblPartyName_line1.Location.Y);
                        }

                        if (lblPartyName_line2.Font.Size >= 8.0)
                        {
                            lblPartyName_line2.Font = new Font(lblPartyName_line2.Font.Name.ToString(), lblPartyName_line2.Font.Size - 0.5f);
                            tempSize = g0.MeasureString(lblPartyName_line2.Text.ToString(), lblPartyName_line2.Font);
                            lblPartyName_line2.Size = new Size(Convert.ToInt32(tempSize.Width) + 20, Convert.ToInt32(tempSize.Height));
                        }

                        lblPartyName_line2.Location = new Point(Convert.ToInt32((ScreenWidth - lblPartyName_line2.Width) / 2.0), lblPartyName_line1.Location.Y + lblPartyName_line1.Height + 4);

                        LblBottomBounds = lblPartyName_line2.Location.Y + lblPartyName_line2.Height + 3 - bottomLineHeight;

                        if (lblPartyName_line1.Font.Size < 8.0 && lblPartyName_line2.Font.Size < 8.0)
                        {
                            lblPartyName_line1.Font = new Font(lblPartyName_line1.Font.Name.ToString(), 8f);
                            lblPartyName_line2.Font = new Font(lblPartyName_line2.Font.Name.ToString(), 8f);

                            tempSize = g0.MeasureString(lblPartyName_line1.Text.ToString(), lblPartyName_line1.Font);
                            lblPartyName_line1.Size = new Size(Convert.ToInt32(tempSize.Width) + 20, Convert.ToInt32(tempSize.Height));

                            tempSize = g0.MeasureString(lblPartyName_line2.Text.ToString(), lblPartyName_line2.Font);
                            lblPartyName_line2.Size = new Size(Convert.ToInt32(tempSize.Width) + 20, Convert.ToInt32(tempSize.Height));

                            MessageBox.Show(Properties.Resources.mbxSuggestToAdjustTitleFont);
                            break;
                        }
                    }

                    // Shifts both lines up by half the difference, so the free space above and
                    // below ends up equal. For example, 20 free above and an overshoot of 10 gives
                    // 15, leaving 5 pixels on each side.
                    temp = LblBottomBounds + Convert.ToInt32((LblTopBounds - LblBottomBounds) / 2.0);
                    lblPartyName_line1.Location = new Point(lblPartyName_line1.Location.X, lblPartyName_line1.Location.Y - temp);
                    lblPartyName_line2.Location = new Point(lblPartyName_line2.Location.X, lblPartyName_line2.Location.Y - temp);
                }
                else
                {
                    LblTopBounds = lblPartyName_line1.Location.Y - topLineHeight - 3;
                    LblBottomBounds = lblPartyName_line2.Location.Y + lblPartyName_line2.Height + 3 - bottomLineHeight;
                    // The same centring when nothing overshoots: for example, 10 free above and
                    // -20 (20 pixels clear below) gives -5, so both lines move down 5 pixels,
                    // leaving 15 on each side.
                    centerline = LblBottomBounds + Convert.ToInt32((LblTopBounds - LblBottomBounds) / 2.0);

                    lblPartyName_line1.Location = new Point(lblPartyName_line1.Location.X, lblPartyName_line1.Location.Y - centerline);
                    lblPartyName_line2.Location = new Point(lblPartyName_line2.Location.X, lblPartyName_line2.Location.Y - centerline);
                }
            }
            g0.Dispose();
            lblPartyName_line1.Refresh();
            lblPartyName_line2.Refresh();
        }
        #endregion
        /// <summary>
        /// Toggles background music. When checked, the musicRound file from Settings.xml is played
        /// asynchronously and looped, and SND_NOSTOP keeps a sound that is already playing from
        /// being cut off. When unchecked, PlaySound is called with a null sound, which stops the
        /// current one.
        /// </summary>
        private void menuItem25_Click(object sender, EventArgs e)
        {
            menuItem_BackgroundMusic.Checked = !menuItem_BackgroundMusic.Checked;
            if (menuItem_BackgroundMusic.Checked == true)
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(@"../../Settings.xml");
                XmlNode singleNode = doc.SelectSingleNode("//settings/musicRound/text()");
                string getMusicFile = singleNode.Value;
                PlaySound(getMusicFile, null, SND_FILENAME | SND_LOOP | SND_NOSTOP | SND_NODEFAULT | SND_ASYNC);
            }
            else
            {
                PlaySound(null, null, SND_FILENAME | SND_LOOP | SND_NODEFAULT | SND_ASYNC);
            }
        }

        /// <summary>
        /// Clears the screen and then the lottery data. The success message appears only when
        /// clearLottery returns true, and any exception shows the failure message instead.
        /// </summary>
        private void menuItem12_Click(object sender, EventArgs e)
        {
            clearScreen();
            try
            {
                if (clearLottery(true, true))
                {
                    MessageBox.Show(Properties.Resources.mbxClearLotteryInfoSucc);

                }
            }
            catch { MessageBox.Show(Properties.Resources.mbxClearLotteryInfoFailed); }
        }

        private void menuItem13_Click(object sender, EventArgs e)
        {
            // The form closes only after the user confirms with Yes.
            if (DialogResult.Yes == MessageBox.Show(Properties.Resources.mbxConfirmQuit, Properties.Resources.tipTitleMessageBox, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                this.Close();
            }
        }

        private void menuItem18_Click(object sender, EventArgs e)
        {
            clearScreen();
            // The winners list is shown modally, so the main form waits until it is closed.
            FormViewWinners formViewWinners = new FormViewWinners();
            formViewWinners.ShowDialog();
        }
        /// <summary>
        /// Deletes every row of the lotteryType table through the lotteryAccess database, with no
        /// confirmation.
        /// </summary>
        public void clearLotteryType()
        {
            Database db = DatabaseFactory.CreateDatabase("lotteryAccess");
            db.ExecuteNonQuery(CommandType.Text, "delete lotteryType");
            return;
        }
    }
}

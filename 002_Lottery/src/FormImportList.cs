/*
 * Imports lottery participants from an Excel sheet into the users table of the lotteryAccess
 * database, but only after the regCode in Settings.xml passes a check against the current machine
 * code. The button handler runs the whole path in order: registration check, user confirmation,
 * file choice and a row count through Jet OLE DB. Two DLL files are then passed through
 * _mainForm.DecFS, compared by MD5, and one is loaded into a separate AppDomain whose readXl call
 * returns the row reader. After inserting, the lottery is re-initialised and any red list is
 * cleared, and any failure in the DLL stage closes the form without importing.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.IO;
using System.Diagnostics;
using Lottery.Properties;
using System.Reflection;
using System.Xml;
using System.Management;
using System.Data.OleDb;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace Lottery
{
    public class FormImportList : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panHead;
        private System.Windows.Forms.LinkLabel linkLblCancel;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ProgressBar progressBar;
        /// <summary>
        /// Main form given to the constructor; bsDPEncr, encSat, DecFS and the clear and init calls
        /// all go through it.
        /// </summary>
        private FormMain _mainForm;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormImportList));
            this.panHead = new System.Windows.Forms.Panel();
            this.linkLblCancel = new System.Windows.Forms.LinkLabel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.panHead.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            this.SuspendLayout();
            // 
            // panHead
            // 
            this.panHead.AccessibleDescription = null;
            this.panHead.AccessibleName = null;
            resources.ApplyResources(this.panHead, "panHead");
            this.panHead.BackColor = System.Drawing.Color.SteelBlue;
            this.panHead.BackgroundImage = null;
            this.panHead.Controls.Add(this.linkLblCancel);
            this.panHead.Controls.Add(this.lblTitle);
            this.panHead.Controls.Add(this.pictureBox6);
            this.panHead.Font = null;
            this.panHead.Name = "panHead";
            // 
            // linkLblCancel
            // 
            this.linkLblCancel.AccessibleDescription = null;
            this.linkLblCancel.AccessibleName = null;
            resources.ApplyResources(this.linkLblCancel, "linkLblCancel");
            this.linkLblCancel.BackColor = System.Drawing.Color.Transparent;
            this.linkLblCancel.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLblCancel.LinkColor = System.Drawing.Color.White;
            this.linkLblCancel.Name = "linkLblCancel";
            this.linkLblCancel.TabStop = true;
            this.linkLblCancel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLblCancel_LinkClicked);
            // 
            // lblTitle
            // 
            this.lblTitle.AccessibleDescription = null;
            this.lblTitle.AccessibleName = null;
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.Name = "lblTitle";
            // 
            // pictureBox6
            // 
            this.pictureBox6.AccessibleDescription = null;
            this.pictureBox6.AccessibleName = null;
            resources.ApplyResources(this.pictureBox6, "pictureBox6");
            this.pictureBox6.Font = null;
            this.pictureBox6.ImageLocation = null;
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.TabStop = false;
            // 
            // linkLabel1
            // 
            this.linkLabel1.AccessibleDescription = null;
            this.linkLabel1.AccessibleName = null;
            resources.ApplyResources(this.linkLabel1, "linkLabel1");
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.TabStop = true;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // button1
            // 
            this.button1.AccessibleDescription = null;
            this.button1.AccessibleName = null;
            resources.ApplyResources(this.button1, "button1");
            this.button1.BackgroundImage = null;
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // progressBar
            // 
            this.progressBar.AccessibleDescription = null;
            this.progressBar.AccessibleName = null;
            resources.ApplyResources(this.progressBar, "progressBar");
            this.progressBar.BackgroundImage = null;
            this.progressBar.Font = null;
            this.progressBar.Name = "progressBar";
            // 
            // FormImportList
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.ControlBox = false;
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.panHead);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = null;
            this.Name = "FormImportList";
            this.panHead.ResumeLayout(false);
            this.panHead.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public FormImportList(FormMain mainForm)
        {
            InitializeComponent();
            this._mainForm = mainForm;
        }

        /// <summary>
        /// Opens the participant template in the default browser, choosing the file by
        /// FormMain._currLang; the path is resolved from the working directory, two levels up.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (FormMain._currLang == FormMain.Lang.CHS)
            {
                CommonLib.visitHypelinkWithDefaultBrowser(Path.GetFullPath("../../excel/导入抽奖人员模板.xls"));
            }
            else
            {
                CommonLib.visitHypelinkWithDefaultBrowser(Path.GetFullPath("../../excel/Import participators template.xls"));
            }
        }

        /// <summary>
        /// Every early return before clearLotteryPeople leaves the participant data as it was; only
        /// the screen may already have been cleared.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            XmlDocument xmlDocXml = new XmlDocument();
            xmlDocXml.Load("../../Settings.xml");
            // The parsing below reads up to character 511 of the string left after 32 characters
            // are removed, so the stored code needs at least 544 characters or Substring throws.
            string strXmlReg = xmlDocXml.SelectSingleNode("//settings/regCode/text()").Value.ToString();

            #region read key
            string KPexStr1 = "AQAB";
            string KPnStr1 = "nRjw61F6ef6HX/TRI7ueIyercC2uPfFobC9dK+pAcIP/frOt4hnhAqYgXrdKvoApqzG2enZir0W2LzJ/e2XvWDkdOFUWcDpONCSFMO+4Uw5ou1P4/p9H00eiz6CNsv2bZMFEkqmjjt5WGnHfdIIdj92E0VQgnzmsoN9iooziVw4UZ7GXHhrx0pLBTGAfbnhj5KLBfa2xHU4arzG5VXF8l1vB8k9Hx3ZhnrZsYiUE2P/20G+iLLP6mzvMPv75nwxGJlEYK43lOiTqbEzKmGtACAVib/c/ipbYmjK/nFZkNRcdgxQ87Tn+KuOn/WM8bzF3uqDETiDaAMwGKXVU7RQCqQ==";
            #endregion

            string strCurMcode = _mainForm.bsDPEncr(new FS_GetMcieoe().getMcieoe());

            // The first two characters, swapped, form a hex offset: a code starting "A0" gives
            // "0A", so _intReg is 10; values below 2 are raised to 2 so the 32-character key never
            // overlaps those two characters.
            string _index1 = strXmlReg.Substring(1, 1) + strXmlReg.Substring(0, 1);
            int _intReg = Convert.ToUInt16(_index1, 16); 
            if (_intReg < 2)
            {
                _intReg = 2;
            }
            // The 32 characters at that offset are taken out as _prihexregcode (16 hex bytes) and
            // the rest is joined back together.
            string _prihexregcode = strXmlReg.Substring(_intReg, 32);
            strXmlReg = strXmlReg.Substring(0, _intReg) + strXmlReg.Substring(_intReg + 32, strXmlReg.Length - _intReg - 32);

            // Pairs 1 to 255 are each read with their two characters swapped, XORed with key byte
            // (xx % 8), so only the first 8 key bytes are used, and appended as two hex digits;
            // pair 0 is skipped because _index1 already starts with it, giving 512 digits.
            // Example: pair "1F" reads as 0xF1, with key byte 0x0A it gives 0xFB and "FB" is
            // appended.
            for (int xx = 1; xx < 256; xx++)
            {
                uint _code = Convert.ToUInt16(strXmlReg.Substring(xx * 2 + 1, 1) + strXmlReg.Substring(xx * 2, 1), 16);
                uint _hexregcode = Convert.ToUInt16(_prihexregcode.Substring((xx % 8) * 2, 2), 16);
                // Uri.HexEscape returns "%XX"; Substring(1, 2) keeps the two hex digits, and the
                // value fits because both operands are at most 0xFF.
                _index1 += Uri.HexEscape(Convert.ToChar(_code ^ _hexregcode)).ToString().Substring(1, 2);
            }
            // Modulus and exponent come from the base64 literals above; encSat is applied to the
            // 512-digit string with them, and its result, like the machine code, goes through
            // bsDPEncr before the two are compared.
            byte[] _nbyte = Convert.FromBase64String(KPnStr1);
            byte[] _expbyte = Convert.FromBase64String(KPexStr1);
            BigInteger _n = new BigInteger(_nbyte);
            BigInteger _exp = new BigInteger(_expbyte);
            string _decKey1 = _mainForm.bsDPEncr(_mainForm.encSat(_index1, _exp, _n));
            // A mismatch shows the "uGeged" tip and stops before anything is cleared or imported.
            if (strCurMcode != _decKey1)
            {
                FormMain.showTips("uGeged", 0);
                return;
            }

            MessageBoxButtons msgbuttons = MessageBoxButtons.YesNo;
            // The user must accept the mbxImportClearLotteryResult prompt before the screen is
            // cleared and a file is chosen; No ends the handler.
            if (MessageBox.Show(Resources.mbxImportClearLotteryResult, "", msgbuttons) == DialogResult.No)
            {
                return;
            }

            _mainForm.clearScreen();
            OpenFileDialog ofDlg = new OpenFileDialog();

            ofDlg.Filter = "Microsoft Office Excel Files (*.xls)|*.xls";
            ofDlg.FilterIndex = 1;
            ofDlg.RestoreDirectory = true;
            // rowNum counts every processed row, blank or inserted, and drives both the progress
            // bar and which message the catch block shows.
            int rowNum=0;
            if (ofDlg.ShowDialog() == DialogResult.OK) //检查用户是否选择了文件
            {
                int onImportNum = 0;
                OleDbConnection cnn = new OleDbConnection();
                OleDbCommand cmd = new OleDbCommand();
                string filename = ofDlg.FileName;
                OleDbDataReader dataReader = null;
        

                #region DLL
                try
                {
                    cmd.Connection = cnn;
                    cmd.CommandType = CommandType.Text;
                    // Jet reads the workbook as a database; HDR=Yes treats the first row as column
                    // names, so the count below excludes it.
                    cnn.ConnectionString = "Provider=Microsoft.Jet.OleDb.4.0;Data Source=" + filename + ";Extended Properties=\"Excel 8.0;HDR=Yes;\"";
                    cnn.Open();
                    cmd.CommandText = "Select count(*) From [Sheet1$]";
                    OleDbDataReader odrCount = cmd.ExecuteReader();
                    odrCount.Read();
                    // totalCount is the progress denominator; the connection is closed again and
                    // handed to the external reader through obj together with the command.
                    int totalCount = Convert.ToInt32(odrCount.GetValue(0));
                    cnn.Close();


                    //external fun parameters
                    object[] obj = new object[] { filename, cnn, cmd };


                    string _path1 = Path.GetFullPath("../../dll/impExls.dll");
                    string _path2 = Path.GetFullPath("./impExls.dll");
                    string _libName = "impExls.impExlsCl";
                    string _funName = "readXl";

                    //md5 check
                    string _fDLL1 = "";
                    string _fDLL2 = "";
                    try
                    {
                        // The last 32 bytes of the running assembly file seed the key for the
                        // first DLL; a file of 32 bytes or less makes the form close.
                        string _pathExe = this.GetType().Assembly.Location;
                        MD5 _md5 = MD5.Create();
                        FileStream _fsEXE = new FileStream(_pathExe, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                        if (_fsEXE.Length > 32)
                        {
                            byte[] _prihex = new byte[32];
                            _fsEXE.Seek(-32, SeekOrigin.End);
                            _fsEXE.Read(_prihex, 0, 32);
                            _fsEXE.Close(); //prikey

                            byte[] _fhex1 = _md5.ComputeHash(_prihex);
                            byte[] _tempKey1 = new byte[8];
                            // Each key byte is the sum of two consecutive MD5 bytes mod 255, e.g.
                            // 0x10 and 0x20 give 48, and 0xFF plus 0xFF gives 0.
                            for (int ii = 0; ii < 8; ii++)
                            {
                                _tempKey1[ii] = Convert.ToByte(Convert.ToChar(Convert.ToUInt16(Convert.ToChar(_fhex1[ii * 2]) + Convert.ToChar(_fhex1[ii * 2 + 1])) % 255));
                            }
                            // The output lies beside the source with "_decrypted.dll" replacing
                            // ".dll", so impExls.dll becomes impExls_decrypted.dll.
                            _fDLL1 = _path1.Substring(0, _path1.Length - 4) + "_decrypted.dll";
                            
                            _mainForm.DecFS(_tempKey1, _path1, _fDLL1);

                            // The second key is built the same way from the MD5 of _prihexregcode
                            // in the system default encoding and applied to the impExls.dll in the
                            // current directory.
                            byte[] _fhex2 = _md5.ComputeHash(System.Text.Encoding.Default.GetBytes(_prihexregcode));
                            byte[] _tempKey2 = new byte[8];
                            for (int ii = 0; ii < 8; ii++)
                            {
                                _tempKey2[ii] = Convert.ToByte(Convert.ToChar(Convert.ToUInt16(Convert.ToChar(_fhex2[ii * 2]) + Convert.ToChar(_fhex2[ii * 2 + 1])) % 255));
                            }

                            _fDLL2 = _path2.Substring(0, _path2.Length - 4) + "_decrypted.dll";
                            
                            _mainForm.DecFS(_tempKey2, _path2, _fDLL2);

                            try
                            {
                                FileStream _fs1 = new FileStream(_fDLL1, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                                FileStream _fs2 = new FileStream(_fDLL2, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

                                // Both outputs must have the same MD5; otherwise the form closes
                                // without importing.
                                if (Convert.ToBase64String(_md5.ComputeHash(_fs1)) == Convert.ToBase64String(_md5.ComputeHash(_fs2)))
                                {
                                    _fs1.Close();
                                    _fs2.Close();
                                    Random _r = new Random();

                                    string _tempFile;
                                    // Since the two files match, either may be loaded; the parity
                                    // of Next(999) picks one.
                                    if (((_r.Next(999)) % 2) == 0)
                                    {
                                        _tempFile = _fDLL1;
                                    }
                                    else
                                    {
                                        _tempFile = _fDLL2;
                                    }

                                    // Loading into a separate AppDomain lets the assembly be
                                    // unloaded afterwards, so both output files can then be
                                    // deleted.
                                    AppDomain ad = System.AppDomain.CreateDomain("DLL Unload");
                                    string _path = System.Reflection.Assembly.GetExecutingAssembly().Location;
                                    ProxyObject3 _pobj = (ProxyObject3)ad.CreateInstanceFromAndUnwrap(_path, "Lottery.ProxyObject3");
                                    _pobj.LoadAssembly(_tempFile);
                                    // ProxyObject3 calls readXl on impExls.impExlsCl with
                                    // filename, cnn and cmd; the returned reader supplies the rows
                                    // read below.
                                    dataReader = _pobj.Invoke(_libName, _funName, obj);

                                    AppDomain.Unload(ad);

                                    _pobj = null;
                                    File.Delete(_fDLL1);
                                    File.Delete(_fDLL2);
                                }
                                else
                                {
                                    _fs1.Close();
                                    _fs2.Close();
                                    this.Close();
                                    return;
                                }
                            }
                            catch
                            {
                                this.Close();
                                return;
                            }
                            _fsEXE.Close();
                        }
                        else
                        {
                            this.Close();
                            return;
                        }
                    }
                    catch
                    {
                        // Any exception in the DLL stage removes whichever output files exist and
                        // closes the form.
                        if (File.Exists(_fDLL1))
                        {
                            File.Delete(_fDLL1);
                        }
                        if (File.Exists(_fDLL2))
                        {
                            File.Delete(_fDLL2);
                        }
                        this.Close();
                        return;
                    }


                   // This runs only after the reader was obtained, so earlier failures leave the
                   // current participants in place.
                   _mainForm.clearLotteryPeople();



                    #endregion

                    #region db processing

                    // Inserts go through the Enterprise Library database configured as
                    // lotteryAccess, apart from the Excel connection.
                    Database db = DatabaseFactory.CreateDatabase("lotteryAccess");//创建database组件
                    

                    // The button is hidden during the loop so it cannot be clicked again; the loop
                    // end and the catch block both restore it.
                    button1.Visible = false;
                    progressBar.Visible = true;
                    
                    while (dataReader.Read())
                    {

                        // Column 0 holds the id and column 1 the name. Rows with neither are
                        // skipped silently; a name without an id asks the user, where Yes skips
                        // the row and No stops the import, keeping rows already inserted.
                        if (dataReader.GetValue(0).ToString().Trim() == string.Empty)
                        {
                            if (dataReader.GetValue(1).ToString().Trim() == string.Empty)
                            {
                                rowNum++;
                                // Progress is the share of rows counted so far, e.g. 3 of 12 rows
                                // gives 25.
                                progressBar.Value = Convert.ToInt32(rowNum * 100.0 / totalCount);        
                            }
                            else
                            {
                                if (MessageBox.Show(Resources.mbxBlankIdInImportExcel1 + dataReader.GetValue(1).ToString().Trim()
                                    +Resources.mbxBlankIdInImportExcel2, "", msgbuttons) != DialogResult.Yes)
                                {
                                    break;
                                }
                                else
                                {
                                    rowNum++;
                                    progressBar.Value = Convert.ToInt32(rowNum * 100.0 / totalCount);       
                                }  
                            }
                            
                        }
                        else
                        {
                            // Reaching FormMain._MaxPeople inserted rows shows mbxTooManyPeople
                            // and stops; later rows are not read.
                            if (onImportNum >= FormMain._MaxPeople)
                            {
                                MessageBox.Show(Resources.mbxTooManyPeople);
                                break;
                            }
                            // The third column is 0 for every new row; id and name bind to the two
                            // placeholders by position.
                            string strSQL = "insert into [users] values(?,?,0)";
                            DbCommand cmdInsert = db.GetSqlStringCommand(strSQL);
                            db.AddInParameter(cmdInsert, "@id", DbType.String, dataReader.GetValue(0).ToString());
                            db.AddInParameter(cmdInsert, "@name", DbType.String, dataReader.GetValue(1).ToString());
                            db.ExecuteNonQuery(cmdInsert);
                            onImportNum++;
                            rowNum++;
                            progressBar.Value = Convert.ToInt32(rowNum * 100.0 / totalCount);    
                            
                        }
                    }

                    button1.Visible = true;
                    progressBar.Visible = false;
                    dataReader.Close();

                    cmd.Dispose();
                    cnn.Close();
                    cnn.Dispose();

                    // The lottery is rebuilt from the new participant list before the red list
                    // check.
                    _mainForm.initLottery(false, 0);

                    //清除拒绝命中名单
                    DataSet dsRejHit = new DataSet();
                    // Once the participants have changed, any row in redList.xml leads to a notice
                    // and clearRedList.
                    dsRejHit.ReadXml("../../redList.xml");
                    if (dsRejHit.Tables.Count != 0 && dsRejHit.Tables[0].Rows.Count != 0)
                    {

                        MessageBox.Show(Resources.mbxClearRedListWhenLotteryPeopleAdjusted);
                        _mainForm.clearRedList();

                    }
                    dsRejHit.Dispose();


                    // The count reported is onImportNum, which leaves out skipped blank rows.
                    MessageBox.Show(Resources.mbxImportPeopleSuccStr1 + onImportNum.ToString() +
                        Resources.mbxImportPeopleSuccStr2);
                    Close();
                    #endregion
                }
                catch (Exception ex)
                {
                    button1.Visible = true;
                    progressBar.Visible = false;
                    // An OleDbException after at least one processed row is reported as a
                    // duplicate of the id in the reader's current row; with no rows processed or
                    // no reader it is reported as a wrong Excel format.
                    if (ex.GetType().Name == "OleDbException")
                    {
                        if (!(rowNum==0 || dataReader == null))
                        { 
                            MessageBox.Show(Resources.mbxDuplicateImportStr + dataReader.GetValue(0).ToString());
                        }
                        else
                        {
                            MessageBox.Show(Resources.mbxWrongImportExcelFormat);
                        }
                        
                    }
                    else
                    {
                        // Other exceptions show their message; the reader and Excel connection are
                        // closed, while rows already inserted stay.
                        MessageBox.Show(Resources.mbxImportPeopleFail + ex.Message);
                    }
                    if (dataReader != null)
                    {
                        dataReader.Close();
                    }
                    cnn.Close();
                }

            }
        }

        /// <summary>
        /// The cancel link closes the dialog without importing.
        /// </summary>
        private void linkLblCancel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.Close();
        }
    }
}

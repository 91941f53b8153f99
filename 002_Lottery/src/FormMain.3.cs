/*
 * Runs one lottery session on the form. menuItem10_Click checks the totals, picks a lottery type
 * that still has prizes left and loads the title from Settings.xml. Except in manual mode, it then
 * decrypts a DLL and calls its setup method inside a temporary AppDomain. startLotterying starts a
 * rolling effect on a delegate worker thread and loops the background music. timer1_Tick ends each
 * draw through displayLotteriedResult and repeats the draw until the type's enterNumber hits are
 * used up. The workers poll the shared _displayingLotteryEffect flag and hand every control update
 * to the UI thread with BeginInvoke.
 */
using System;
using System.IO;
using System.Data;
using System.Threading;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Xml;

namespace Lottery
{
	public partial class FormMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Handles one draw: shows its result, then either starts the next draw of the same press
		/// or resets the counter and restores the start button.
		/// </summary>
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			displayLotteriedResult();
			// Disabling the timer keeps each draw to a single tick; the next draw has to enable it
			// again.
			timer1.Enabled = false;

			// Each tick uses one hit of the press until one remains. For example, with enterNumber
			// 3 the count goes 3 to 2 and 2 to 1, each time starting another draw, and at 1 it
			// falls through, so one press yields three draws. It stops earlier if
			// currRoundLeftLottery reaches 0.
			if( oneHitLeftLottery != 1 && currRoundLeftLottery != 0 )
			{
				oneHitLeftLottery -- ;
				// Holds the current result on screen for one second before the simulated 'F' key
				// press runs the next draw through the key handler.
				Thread.Sleep( new TimeSpan( 0, 0, 1 ) );
				FormMain_KeyPress( new object(), new KeyPressEventArgs( 'F' ) );
				return ;
			}

			// Refills oneHitLeftLottery from the current type's enterNumber, so the next press
			// again yields that many draws.
			Database lotteryAccess = DatabaseFactory.CreateDatabase( "lotteryAccess" );
			DataSet enterNumberDataSet = lotteryAccess.ExecuteDataSet( CommandType.Text, "Select [enterNumber] from [lotteryType] where [id]=" + currentLotteryType );
			oneHitLeftLottery = Convert.ToInt32( enterNumberDataSet.Tables[0].Rows[0][0] );

			btnControlLottery.Enabled = true ;
			if( _currLang == Lang.CHS )
			{
				btnControlLottery.BackgroundImage = Image.FromFile( "../../img/btnStartLotteryCHS.png" );
			}
			else
			{
				btnControlLottery.BackgroundImage = Image.FromFile( "../../img/btnStartLotteryEN.png" );
			}
			btnControlLottery.Refresh();

			// In photo mode this polls every 100 ms until the rolling delegate has returned, then
			// calls EndInvoke to finish the asynchronous call. GIF mode starts no worker, so there
			// is nothing to wait for.
			if( _lotMode == LotteryMode.Photo )
			{
				if( _openingEffectMode == OpenPhotoEffect.PhotoSwitch )
				{
					while( ! _rollingPhotoesAsync.IsCompleted )
					{
						Thread.Sleep( 100 );
					}
					_rollingPhotoesCaller.EndInvoke( out _threadID , _rollingPhotoesAsync );
				}
				else if( _openingEffectMode == OpenPhotoEffect.ImageSwitch )
				{
					while( ! _rollingImgAsync.IsCompleted )
					{
						Thread.Sleep( 100 );
					}
					_rollingImgsCaller.EndInvoke( out _threadID , _rollingImgAsync );
				}
			}
		}

		/// <summary>
		/// Prepares a session: validates the counts, picks the lottery type and title, and runs the
		/// DLL setup before the start button is shown.
		/// </summary>
		private void menuItem10_Click(object sender, System.EventArgs e)
		{
			Database lotteryAccess = DatabaseFactory.CreateDatabase( "lotteryAccess" );
			DataSet lotteryTypeDataSet = lotteryAccess.ExecuteDataSet( CommandType.Text, "Select sum(totalNumber) from [lotteryType]" );
			// The sum of all types' totalNumber must not exceed the people already drawn plus
			// those not yet drawn; a NULL sum from an empty table counts as 0. For example, totals
			// of 50 against 10 drawn and 30 left gives 50 > 40, so the message is shown.
			if( ( lotteryTypeDataSet.Tables[0].Rows[0].IsNull( 0 ) ? 0 : Convert.ToInt32( lotteryTypeDataSet.Tables[0].Rows[0][0].ToString() ) ) > totalLotteried + currNoLotteryNum )
			{
				MessageBox.Show( Properties.Resources.mbxOnLotterOutofParticipators );
				return ;
			}

			clearScreen();
			toolStripContainer1.Visible = false ;
			_mainMenuHeight = 15 ;

			// Manual mode lets the user choose the type in FormTypeSel, and FormTypeSel_OnClick
			// runs when that form is disposed. It returns here, before the type scan and the DLL
			// setup below.
			if( _spanLotteryMode == "manual" )
			{
				this.FormTypeSel = new FormTypeSel();
				this.FormTypeSel.Disposed += new EventHandler( FormTypeSel_OnClick );
				this.FormTypeSel.Show();

				DataSet manualSettings = new DataSet();
				manualSettings.ReadXml( "../../Settings.xml" );
				lblPartyName_line1.Text = manualSettings.Tables[0].Rows[0]["gameTitleContent"].ToString();
				string manualTitleLine2 = manualSettings.Tables[0].Rows[0]["gameTitleContentLine2"].ToString();
				// The literal text "null" in the settings means there is no second title line.
				if( manualTitleLine2.Trim() != "null" )
				{
					lblPartyName_line2.Text = manualTitleLine2 ;
				}
				waitingForLottery = true ;
				return ;
			}

			lotteryTypeDataSet = lotteryAccess.ExecuteDataSet( CommandType.Text, "Select [id],[name],[pageNumber],[enterNumber],[totalNumber] from [lotteryType] order by [id]" );
			DataTable lotteryTypeTable = lotteryTypeDataSet.Tables[0];
			if( lotteryTypeTable.Rows.Count == 0 )
			{
				MessageBox.Show( Properties.Resources.mbxEmptyLotteryTypeInLottery );
				return ;
			}

			int totalNumber = 0 ;
			for( int i=0; i<lotteryTypeTable.Rows.Count; i++ )
			{
				totalNumber += Convert.ToInt32( lotteryTypeTable.Rows[i]["totalNumber"].ToString() );
			}

			// When nobody is left to draw or every prize is given, "Yes" clears the results with
			// clearLottery and continues, while "No" hands over to menuItem18_Click and stops.
			if( currNoLotteryNum == 0 || totalLotteried == totalNumber )
			{
				if( MessageBox.Show( Properties.Resources.mbxFinishLottery, "", MessageBoxButtons.YesNo ) == DialogResult.Yes )
				{
					clearLottery( true, false );
				}
				else
				{
					menuItem18_Click( new object(), new EventArgs() );
					return ;
				}
			}

			lblPartyName_line1.Visible = true ;
			DataSet settings = new DataSet();
			settings.ReadXml( "../../Settings.xml" );
			lblPartyName_line1.Text = settings.Tables[0].Rows[0]["gameTitleContent"].ToString();
			string titleLine2 = settings.Tables[0].Rows[0]["gameTitleContentLine2"].ToString();
			if( titleLine2.Trim() != "null" )
			{
				lblPartyName_line2.Visible = true ;
				lblPartyName_line2.Text = titleLine2 ;
			}
			waitingForLottery = true ;

			int selectedId ;
			// "autoInsc" scans types by ascending id and any other mode by descending id, stopping
			// at the first type whose totalNumber minus the already drawn count is non-zero.
			// setCurrLotteryType runs on each row tried, so currentLotteryType ends on the chosen
			// row.
			if( _spanLotteryMode == "autoInsc" )
			{
				for( selectedId = 0; selectedId<lotteryTypeTable.Rows.Count; selectedId++ )
				{
					//set current lottery type
					setCurrLotteryType( lotteryTypeDataSet.Tables[0].Rows[selectedId]["name"].ToString() );
					currRoundLeftLottery = Convert.ToInt32( lotteryTypeDataSet.Tables[0].Rows[selectedId]["totalNumber"] ) - getCurrLotteried( currentLotteryType ) ;
					if( currRoundLeftLottery != 0 )break;
				}
			}
			else
			{
				for( selectedId = lotteryTypeTable.Rows.Count-1; selectedId>=0; selectedId-- )
				{
					//set current lottery type
					setCurrLotteryType( lotteryTypeDataSet.Tables[0].Rows[selectedId]["name"].ToString() );
					currRoundLeftLottery = Convert.ToInt32( lotteryTypeDataSet.Tables[0].Rows[selectedId]["totalNumber"] ) - getCurrLotteried( currentLotteryType ) ;
					if( currRoundLeftLottery != 0 )break;
				}
			}

			currentPageNumber = Convert.ToInt32( lotteryTypeDataSet.Tables[0].Rows[ selectedId ]["pageNumber"] ) ;
			currentEnterNumber = Convert.ToInt32( lotteryTypeDataSet.Tables[0].Rows[ selectedId ]["enterNumber"] ) ;
			oneHitLeftLottery = currentEnterNumber ;

			lblCurrLottery.Visible = true ;
			// The label has the form name(total/left), for example "First(5/3)";
			// displayLotteriedResult later rewrites only the part after the last '/'.
			lblCurrLottery.Text = lotteryTypeDataSet.Tables[0].Rows[selectedId]["name"] + "(" + Convert.ToInt32(lotteryTypeDataSet.Tables[0].Rows[selectedId]["totalNumber"]).ToString() + "/" + currRoundLeftLottery.ToString() + ")";

			displayBarsOnLottery();

			string encryptedDllPath = Path.GetFullPath( "../../dll/stdB.dll" );
			string setupTypeName = "stdB.stdBLottery";
			string setupMethodName = "setCon";
			// Hands the DLL's setCon the photo box, the first bin label, the ID label and the
			// lottery mode as an int.
			object[] setupArgs = new object[] { picBoxPhotoBack, lblBin1, lblID, Convert.ToInt32( _lotMode ) };
			string assemblyLocation = this.GetType().Assembly.Location;
			MD5 md5 = MD5.Create();

			lblBin1.Visible = false ;
			if( _lotMode == LotteryMode.Photo )
			{
				picBoxPhotoBack.Visible = false ;
			}
			else
			{
				lblID.Visible = false ;
			}

			// Reads the running assembly itself. A file of 32 bytes or less has no tail to hash,
			// so the form closes.
			FileStream assemblyStream = new FileStream( assemblyLocation, FileMode.Open, FileAccess.Read, FileShare.ReadWrite );
			if( assemblyStream.Length <= 32 )
			{
				assemblyStream.Close();
				Close();
				return ;
			}

			byte[] assemblyTail = new byte[32];
			assemblyStream.Seek( -32, SeekOrigin.End );
			assemblyStream.Read( assemblyTail, 0, 32 );
			assemblyStream.Close();

			// The key depends only on the assembly's last 32 bytes. MD5 gives 16 bytes, and each
			// of the 8 key bytes is the sum of one adjacent pair mod 255; a pair of 200 and 100
			// gives 300 % 255 = 45. Changing those tail bytes changes the key.
			byte[] tailHash = md5.ComputeHash( assemblyTail );
			byte[] decryptKey = new byte[8];
			for( int i=0; i<8; i++ )
			{
				decryptKey[i] = (byte)( ( tailHash[i * 2] + tailHash[i * 2 + 1] ) % 255 );
			}

			// Replaces ".dll" with "_decrypted.dll", so stdB.dll is decrypted next to itself as
			// stdB_decrypted.dll.
			string decryptedDllPath = encryptedDllPath.Substring( 0, encryptedDllPath.Length - 4 ) + "_decrypted.dll";
			// The assembly is loaded in its own domain, so unloading that domain releases it
			// before the decrypted file is deleted.
			AppDomain unloadDomain = AppDomain.CreateDomain( "DLL Unload" );
			try
			{
				DecFS( decryptKey, encryptedDllPath, decryptedDllPath );
				string executingLocation = Assembly.GetExecutingAssembly().Location;
				// ProxyObject is created inside the new domain from this executable, so
				// LoadAssembly and Invoke run there rather than in the form's domain.
				ProxyObject proxy = (ProxyObject)unloadDomain.CreateInstanceFromAndUnwrap( executingLocation, "Lottery.ProxyObject" );
				proxy.LoadAssembly( decryptedDllPath );
				proxy.Invoke( setupTypeName, setupMethodName, setupArgs );
				AppDomain.Unload( unloadDomain );
			}
			catch
			{
				AppDomain.Unload( unloadDomain );
				if( File.Exists( decryptedDllPath ) )
				{
					File.Delete( decryptedDllPath );
				}
				Close();
				return ;
			}

			// On success the decrypted copy is deleted as well.
			if( File.Exists( decryptedDllPath ) )
			{
				File.Delete( decryptedDllPath );
			}

			lblCurrLottery.Visible = true ;
			btnControlLottery.Visible = true ;
			_currDisplayNo = 0 ;
			this.Focus();
		}

	    #region 实现实时抽奖效果
	
		/// <summary>
		/// Starts the rolling effect for the current mode. PhotoSwitch, ImageSwitch and number mode
		/// each set _displayingLotteryEffect before BeginInvoke, so the worker loop is running from
		/// its first check. GIF mode only swaps in a picture on the UI thread.
		/// </summary>
		private void displayLotteryShow()
		{
			if( _lotMode == LotteryMode.Photo )
			{
				if( _openingEffectMode == OpenPhotoEffect.PhotoSwitch )
				{
					//产生新线程运行                
					_rollingPhotoesCaller = new DeleDisplayPhotoes( displayingPhotoes );                                 
                    _displayingLotteryEffect = true ;
					_rollingPhotoesAsync = _rollingPhotoesCaller.BeginInvoke( out _threadID , null , null ); 
				}
				else if( _openingEffectMode == OpenPhotoEffect.GIF )
				{
					// Each "lottery" element's text is an image path. The inner Read moves from
					// the element to its text node, which holds the value.
					XmlTextReader reader = new XmlTextReader( "../../Settings.xml" ) ;
                    while (reader.Read())
                    {
                        if (reader.NodeType == XmlNodeType.Element && reader.Name.ToString() == "lottery")
                        {
                            reader.Read();
                            picBoxPhotoBack.Image = Image.FromFile(reader.Value, true);
                            picBoxPhotoFront.Visible = false;
							
						}						
                    }
					reader.Close();
					
				}
				else if( _openingEffectMode == OpenPhotoEffect.ImageSwitch )
				{
					//产生新线程运行                
					_rollingImgsCaller = new DeleDisplayImgs( displayingImgs );                                                 					
					_displayingLotteryEffect = true ;
					_rollingImgAsync = _rollingImgsCaller.BeginInvoke( out _threadID , null , null ); 
				}		
			}
			else //number mode
			{
				//产生新线程运行                
				_rollingIDsCaller = new DeleDisplayIDs( displayingIDs );                                 
				
				_displayingLotteryEffect = true ;
				_rollingIDsAsync = _rollingIDsCaller.BeginInvoke( out _threadID , null , null ); 
			}
		}

		/// <summary>
		/// Runs on the delegate's worker thread, and its out parameter returns the thread id to
		/// EndInvoke.
		/// </summary>
		public void displayingPhotoes( out int threadId )
		{
			threadId = Thread.CurrentThread.ManagedThreadId ;
			
            // With fewer photos than _openingLeastPhoto, this shows the "lottery" image from the
            // settings once and returns instead of rolling.
            if( _photoesImgNum < _openingLeastPhoto )
			{
                XmlTextReader reader = new XmlTextReader( "../../Settings.xml" ) ;
                while (reader.Read())
                {
                    if (reader.NodeType == XmlNodeType.Element && reader.Name.ToString() == "lottery" )
                    {
                        reader.Read();
                        Image gif = Image.FromFile(reader.Value, true);
                        // 控件只在窗体自己的线程中修改；抽奖已停止则不再显示
                        this.BeginInvoke( (MethodInvoker)delegate { if( _displayingLotteryEffect ) { picBoxPhotoBack.Image = gif; picBoxPhotoFront.Visible = false; } } );
						
					}
                }
				reader.Close();
				waitingForLottery = true;
				return ;
			}

			//random list of photoes
			int[] photoDisplayList = new int[_photoesImgNum];
			for( int i=0; i<_photoesImgNum; i++ )
			{
				photoDisplayList[i] = i ;
			}
			shuffle( photoDisplayList );
			int j = 0;

			// Loops until the flag is cleared, waiting _openingEffectSpeed milliseconds per frame.
			// Each queued update checks the flag again, so no frame lands after the roll stops.
			while( _displayingLotteryEffect )
			{				
				Image img = _photoesImgArray.GetImg( photoDisplayList[j%_photoesImgNum] );
                // 控件只在窗体自己的线程中修改；抽奖已停止则不再显示
                this.BeginInvoke( (MethodInvoker)delegate { if( _displayingLotteryEffect ) picBoxPhotoFront.BackgroundImage = img; } );
                Thread.Sleep(_openingEffectSpeed);
				j ++ ;
			}
			waitingForLottery = true ;
		}

		/// <summary>
		/// Works the same way as displayingPhotoes, but rolls the _rollingImgArray images at
		/// _rollingImgSpeed and has no minimum-count fallback.
		/// </summary>
		public void displayingImgs( out int threadId )
		{
			threadId = Thread.CurrentThread.ManagedThreadId ;
			
			//random list of images
			int[] imgDisplayList = new int[ _rollingImgArray.GetArrayLength() ];
			for( int i=0; i<imgDisplayList.Length; i++ )
			{
				imgDisplayList[i] = i ;
			}
			shuffle( imgDisplayList );
			
			int j = 0;

			while( _displayingLotteryEffect )
			{
                Image img = _rollingImgArray.GetImg(imgDisplayList[j % _rollingImgArray.GetArrayLength()]);
                this.BeginInvoke( (MethodInvoker)delegate { if( _displayingLotteryEffect ) picBoxPhotoFront.BackgroundImage = img; } );
                Thread.Sleep(_rollingImgSpeed);
				j ++ ;
			}
			waitingForLottery = true ;
		}

		/// <summary>
		/// Copies the first currNoLotteryNum entries of noLotteryList before shuffling, so the
		/// rolling order never changes the source list.
		/// </summary>
		public void displayingIDs( out int threadId )
		{
			threadId = Thread.CurrentThread.ManagedThreadId ;
			
			//random list of ids
			string [] numberDisplayList = new string[ currNoLotteryNum ];
			for( int i=0; i<numberDisplayList.Length; i++ )
			{
				numberDisplayList[i] = noLotteryList[i] ;
			}
			shuffle( numberDisplayList );
			
			int j = 0;

			// Cycles the shuffled IDs into lblID every _pureModeRollingNumSpeed milliseconds until
			// _displayingLotteryEffect is cleared.
			while( _displayingLotteryEffect )
			{
                string id = numberDisplayList[j % numberDisplayList.Length];
                this.BeginInvoke( (MethodInvoker)delegate { if( _displayingLotteryEffect ) lblID.Text = id; } );
                Thread.Sleep(_pureModeRollingNumSpeed);
				j ++ ;
			}
			waitingForLottery = true ;
		}
		#endregion 

        #region 实现抽取当前奖项的功能

		/// <summary>
		/// Returns -1 when no draw can start and 1 after the effect and music have started.
		/// </summary>
		private int startLotterying()
		{
			// When the current type is exhausted, manual mode shows the menu again, reports that
			// the type is full and resets the draw state. Automatic modes try the next type first.
			if( currRoundLeftLottery == 0 )
			{	
				if( _spanLotteryMode == "manual" )
				{
					if( ! toolStripContainer1.Visible )
					{
						toolStripContainer1.Visible = true ;
						_mainMenuHeight = 15 ;
					}

					MessageBox.Show( Properties.Resources.mbxLotteryFull );
					oneHitLeftLottery = currentEnterNumber;
					_displayingLotteryEffect = false ;
					waitingForLottery = false ;
					this.Focus();
					return -1;
				}
				else
				{
					if( autoSwitchToNextLotteryType() == -1 )
					{
						oneHitLeftLottery = currentEnterNumber;
						_displayingLotteryEffect = false ;
						waitingForLottery = false ;
						return -1;
					}
				}
			}

			displayLotteryShow();

			//display back groud music
			XmlDocument xmldoc = new XmlDocument();
			xmldoc.Load( "../../Settings.xml");

			XmlNode xmlNode = xmldoc.SelectSingleNode("//settings/musicBack/text()");  
			string strMusicBack = xmlNode.Value ;                                                                               
            
            // A null sound name with the Win32 PlaySound stops any sound in progress. The second
            // call then loops the background file asynchronously until another PlaySound replaces
            // it.
            PlaySound(null, null, SND_FILENAME | SND_NODEFAULT | SND_ASYNC);
            PlaySound(strMusicBack, null, SND_FILENAME | SND_LOOP | SND_NODEFAULT | SND_ASYNC);

			return 1 ;

		}

		/// <summary>
		/// Ends one draw: it stops the number roll, records the winner through getLottery and shows
		/// the result on the current page.
		/// </summary>
		private void displayLotteriedResult()
		{
			if( _lotMode == LotteryMode.Number )
			{
				try
				{
					_displayingLotteryEffect = false ;
					// Joins the number-mode worker after clearing the flag that ends its loop; any
					// exception from EndInvoke is ignored.
					_rollingIDsCaller.EndInvoke( out _threadID , _rollingIDsAsync );
				}
				catch
				{}
			}

			// -1 from getLottery means no result, so the display, sound and label updates are
			// skipped.
			if( getLottery() == -1 )
			{
				return ;
			}

			if( _lotMode == LotteryMode.Photo )
			{
				picBoxPhotoFront.Visible = true ;
				picBoxPhotoFront.Refresh();

				picBoxPhotoBack.Image = _backGroundFrameImg ;
			}
			
			//display lottery result
			if( _currDisplayNo == currentPageNumber )
			{
				lblBin1.Text = ""; lblBin1.Refresh(); lblBin2.Text = ""; lblBin2.Refresh(); lblBin3.Text = ""; lblBin3.Refresh(); lblBin4.Text = ""; lblBin4.Refresh();
				lblBin5.Text = ""; lblBin5.Refresh(); lblBin6.Text = ""; lblBin6.Refresh(); lblBin7.Text = ""; lblBin7.Refresh(); lblBin8.Text = ""; lblBin8.Refresh();
				lblBin9.Text = ""; lblBin9.Refresh(); lblBin10.Text = ""; lblBin10.Refresh();
				_currDisplayNo=0;
			}

			_currDisplayNo ++ ;
			displayLottery();

			//display back groud music
			XmlDocument xmldoc = new XmlDocument();
			xmldoc.Load( "../../Settings.xml");
			XmlNode xmlNode = xmldoc.SelectSingleNode("//settings/musicBingle/text()");  
			string strMusicBingle = xmlNode.Value ;                                                                               
            
            // The result sound is played without SND_LOOP, so it replaces the looping background
            // music and plays once.
            PlaySound(null, null, SND_FILENAME | SND_NODEFAULT | SND_ASYNC);
            PlaySound(strMusicBingle, null, SND_FILENAME | SND_NODEFAULT | SND_ASYNC);

			String strLotteryContent = lblCurrLottery.Text.ToString();			
			// Keeps everything up to the last '/' and appends the new remaining count, so
			// "First(5/3)" becomes "First(5/2)" after currRoundLeftLottery drops to 2.
			lblCurrLottery.Text = strLotteryContent.Substring( 0, strLotteryContent.LastIndexOf('/')+1 ) + currRoundLeftLottery.ToString() + ")" ;

			if( _layoutMode == "normal" )
			{
				lblID.Visible = true ;
			}
			lblTips.Refresh();
		}

		/// <summary>
		/// Moves on to the next type that still has prizes, in the same direction as the initial
		/// scan, and returns -1 if there is none.
		/// </summary>
		private int autoSwitchToNextLotteryType()
		{
			// With no participants left there is nothing to switch to.
			if( currNoLotteryNum == 0 )
			{
				MessageBox.Show( Properties.Resources.mbxFinishLotteryInProcess ) ;
				return -1;
			}

			Database lotteryAccess = DatabaseFactory.CreateDatabase( "lotteryAccess" );            
			DataSet lotteryTypeDataSet = lotteryAccess.ExecuteDataSet(CommandType.Text, "Select [id],[name],[pageNumber],[enterNumber],[totalNumber] from [lotteryType] order by [id]");
			DataTable lotteryTypeTable = lotteryTypeDataSet.Tables[0];
			
			int i;
			int selectedId = 0;

			if( _spanLotteryMode == "autoInsc" )
			{
				for( i =0; i<lotteryTypeTable.Rows.Count; i++ )
				{
					if( currentLotteryType == Convert.ToInt32( lotteryTypeTable.Rows[i]["id"].ToString() ) )
					{
						// If the current type is the last one in ascending order, this returns -1
						// without a message. Otherwise it takes the first later type with prizes
						// left. For example, with ids 1, 2 and 3, current type 1 and type 2 full,
						// it picks 3.
						if( i != lotteryTypeTable.Rows.Count-1 )
						{
							selectedId = i + 1 ;
							for( ; selectedId<lotteryTypeTable.Rows.Count; selectedId++ )
							{
								//set current lottery type
								setCurrLotteryType( lotteryTypeDataSet.Tables[0].Rows[selectedId]["name"].ToString() );
								currRoundLeftLottery = Convert.ToInt32( lotteryTypeDataSet.Tables[0].Rows[selectedId]["totalNumber"] ) - getCurrLotteried( currentLotteryType ) ;
								if( currRoundLeftLottery != 0 )break;
							}
							if( selectedId == lotteryTypeTable.Rows.Count )
							{
								MessageBox.Show( Properties.Resources.mbxFinishLotteryInProcess ) ;
								return -1;
							}
							else break;
						}
						else
						{
							return -1;
						}
					}
				}
				// The scan ran off the end without finding the current type's id in the table.
				if( i == lotteryTypeTable.Rows.Count )
				{
					return -1;
				}
			}
			else
			{
				for( i=lotteryTypeTable.Rows.Count-1; i>=0; i-- )
				{
					if( currentLotteryType == Convert.ToInt32( lotteryTypeTable.Rows[i]["id"].ToString() ) )
					{
						if( i != 0 )
						{
							selectedId = i - 1 ;
							for( ; selectedId>=0; selectedId-- )
							{
								//set current lottery type
								setCurrLotteryType( lotteryTypeDataSet.Tables[0].Rows[selectedId]["name"].ToString() );
								currRoundLeftLottery = Convert.ToInt32( lotteryTypeDataSet.Tables[0].Rows[selectedId]["totalNumber"] ) - getCurrLotteried( currentLotteryType ) ;
								if( currRoundLeftLottery != 0 )break;
							}
							// selectedId reaching -1 means every earlier type is full, which
							// mirrors the Rows.Count check in the ascending branch.
							if( selectedId == -1 )
							{
								MessageBox.Show( Properties.Resources.mbxFinishLotteryInProcess ) ;
								return -1 ;
							}
							else break;
						}
						else
						{
							return -1 ;
						}
					}
				}
				if( i == -1 )
				{
					return -1 ;
				}
			}
			       

			// Clears and hides the ten bin labels so the new type starts with an empty result
			// page.
			lblBin1.Visible = false ; lblBin1.Text = "" ;
			lblBin2.Visible = false ; lblBin2.Text = "" ;
			lblBin3.Visible = false ; lblBin3.Text = "" ;
			lblBin4.Visible = false ; lblBin4.Text = "" ;
			lblBin5.Visible = false ; lblBin5.Text = "" ;
			lblBin6.Visible = false ; lblBin6.Text = "" ;
			lblBin7.Visible = false ; lblBin7.Text = "" ;
			lblBin8.Visible = false ; lblBin8.Text = "" ;
			lblBin9.Visible = false ; lblBin9.Text = "" ;
			lblBin10.Visible = false ; lblBin10.Text = "" ;

			lblID.Text = "";
			currentPageNumber = Convert.ToInt32( lotteryTypeDataSet.Tables[0].Rows[ selectedId ]["pageNumber"] ) ;
			currentEnterNumber = Convert.ToInt32( lotteryTypeDataSet.Tables[0].Rows[ selectedId ]["enterNumber"] ) ;

			oneHitLeftLottery = currentEnterNumber ;

			lblCurrLottery.Visible = true ;
            lblCurrLottery.Text = lotteryTypeDataSet.Tables[0].Rows[selectedId]["name"] + "(" + Convert.ToInt32(lotteryTypeDataSet.Tables[0].Rows[selectedId]["totalNumber"]).ToString() + "/" + currRoundLeftLottery.ToString() + ")";
            


			displayBarsOnLottery();
			
			// Resets the page counter so the new type's first result goes to the first slot.
			_currDisplayNo = 0 ;

			return 1;
		}

        #endregion
    }

}

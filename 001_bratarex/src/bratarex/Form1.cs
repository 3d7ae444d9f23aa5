/*
 * A Windows Forms window downloads data files to an Android phone, a PDA or an iPhone-family
 * device. The constructor keeps only one copy of the program running and starts an update check,
 * whose callback can launch a new installer. Pressing Start builds a DataFileDownloadManager,
 * wires its events to this form's handlers, saves the chosen options and starts it for the
 * destination picked from a four-entry radio array. The manager then reports start, progress, copy
 * progress, status lines, remaining time, account data and completion back. Each handler checks
 * InvokeRequired and marshals to the UI thread through Invoke when needed, and options persist in
 * Properties.Settings between runs.
 */
using System;
using System.IO;
using System.Reflection;
using System.Diagnostics;
using System.Windows.Forms;
using System.Text;
using System.Threading;
using System.Media;
using System.ComponentModel;
using System.Collections.Generic;

namespace bratarex
{
	public class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// A new manager is created on each Start. The field stays null until the first Start, and
		/// closing or Exit only stops it when it is set.
		/// </summary>
		private DataFileDownloader.DataFileDownloadManager downloader = null;
		/// <summary>
		/// Set by StartProgress from the manager's total. UpdateDownloadSpeed subtracts the bytes
		/// received so far from it to estimate the time left.
		/// </summary>
		private long totalDownloadSize = 0;
		/// <summary>
		/// Running total across every file of one download. It grows by the per-file delta each
		/// progress report adds.
		/// </summary>
		private long downloadedBytes = 0;
		/// <summary>
		/// Byte count last seen for the current file. It is reset to 0 when the count drops or is
		/// zero, which marks the start of a new file.
		/// </summary>
		private long lastCurrentBytes = 0;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MainMenu mainMenu;
		private System.Windows.Forms.MenuItem mnuMenu;
		private System.Windows.Forms.MenuItem mnuBlank;
		private System.Windows.Forms.MenuItem mnuAbout;
		private System.Windows.Forms.GroupBox _groupBox1;
		private System.Windows.Forms.RadioButton _rbFromPDA;
		private System.Windows.Forms.RadioButton _rbFromSDCard;
		private System.Windows.Forms.GroupBox _groupBox3;
		private System.Windows.Forms.Label _lblTime;
		private System.Windows.Forms.Label _lblStatus;
		private System.Windows.Forms.ListBox _lstStatus;
		private System.Windows.Forms.Button _btnDownload;
		private System.Windows.Forms.ProgressBar _proStatus;
		private System.Windows.Forms.MenuItem mnuExit;
		private System.Windows.Forms.GroupBox _groupAndroid;
		private System.Windows.Forms.RadioButton _rbAndroidMTP;
		private System.Windows.Forms.GroupBox _groupPDA;
		private System.Windows.Forms.Button _btnImport;
		private System.Windows.Forms.Label _label2;
		private System.Windows.Forms.TextBox _txtPassword;
		private System.Windows.Forms.Label _label1;
		private System.Windows.Forms.TextBox _txtUserID;
		private System.Windows.Forms.Label _label3;
		private System.Windows.Forms.TextBox _txtLicense;
		private System.Windows.Forms.GroupBox _groupiPhone;
		private System.Windows.Forms.RadioButton _rbAndroidUSBMassStorage;
		private System.Windows.Forms.Label _lblName;
		private System.Windows.Forms.TextBox _txtUSBMassStorage;
		private System.Windows.Forms.CheckBox _chkCopySDCard;
		private System.Windows.Forms.GroupBox _groupBox2;
		private System.Windows.Forms.RadioButton _rbAndroid;
		private System.Windows.Forms.RadioButton _rbPDA;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox chkTitleSearch;
		private System.Windows.Forms.CheckBox chkNonMedia;
		private System.Windows.Forms.CheckBox chkMedia;
		private System.Windows.Forms.RadioButton _rbiPhone;

		/// <summary>
		/// The index chosen in DoDownload is cast straight to DestinationType, so this order must
		/// match that enum. The array is built in RestoreUserSettings, so Load must run before a
		/// download starts.
		/// </summary>
		private System.Windows.Forms.RadioButton[] _rbDestinations;

        /// <summary>
        /// Private, so only Main creates the form.
        /// </summary>
        private Form1()
		{
            InitializeComponent();

			// Finds every process whose name matches the entry executable. A count above one means
			// another copy is already running, so this one ends itself.
			Process[] processes = Process.GetProcessesByName( Path.GetFileNameWithoutExtension( Assembly.GetEntryAssembly().Location ));

			if( processes.Length > 1 )
			{
				Process.GetCurrentProcess().Kill();
			}

            // The callback is registered before StartCheck, so it is in place once the check
            // begins.
            AppUpdate.UpdateStarter.RegisterNewInstallerCallback( new AppUpdate.UpdateStarter.NewInstallerCallback(HandleNewInstallCB) );
            AppUpdate.UpdateStarter.StartCheck();
		}

        /// <summary>
        /// Asks the user about the installer the update check found. On No, the file is deleted. On
        /// Yes, it is started and this form closes. If the launch throws, the error is logged and
        /// shown, and deleting the file is tried, with its own failure only logged.
        /// </summary>
        private void HandleNewInstallCB(string newInstallerPath, string newVersion)
        {
            DialogResult diagResult = MessageBox.Show("Do you want to install the new version " + newVersion + "?", "Install", MessageBoxButtons.YesNo);

            if (diagResult == DialogResult.No)
            {
                try
                {
                    File.Delete(newInstallerPath);
                }
                catch (Exception ex)
                {
                    Log.LogError("Error: HandleNewInstallCB", ex);
                }
            }
            else
            {
                try
                {
                    Process.Start(newInstallerPath);
                    Close();
                }
                catch (Exception ex)
                {
                    Log.LogError("error HandleNewInstallCB 1", ex);
                    MessageBox.Show("Error while running the installer." + ex.Message);
                    try
                    {
                        File.Delete(newInstallerPath);
                    }
                    catch (Exception ex2)
                    {
                        Log.LogError("error HandleNewInstallCB 2", ex2);
                    }
                }
            }
            
        }

        /// <summary>
        /// Brings the form back from hidden or minimized before a download starts.
        /// </summary>
        private void ShowMainWindow()
        {
            this.Visible = true;
            this.ShowInTaskbar = true;
            this.WindowState = FormWindowState.Normal;
            this.Show();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main() 
		{
			try
			{
                // The handler logs unhandled exceptions raised on the UI thread. Exceptions that
                // escape Application.Run are logged in the catch, and the process then waits two
                // seconds before Main returns.
                Application.ThreadException += new System.Threading.ThreadExceptionEventHandler( MyCommonExceptionHandlingMethod );
                Application.Run( new Form1() );
            }
			catch ( Exception ex )
			{
				Log.LogError( "Main", ex );
                System.Threading.Thread.Sleep(2000);

            }

			
		}

        private static void MyCommonExceptionHandlingMethod(object sender, System.Threading.ThreadExceptionEventArgs t)
        {
            Log.LogError("MyCommonExceptionHandlingMethod", t.Exception);
        }

        /// <summary>
        /// Carries one status line to the UI thread for AddStatus.
        /// </summary>
        private delegate void NewStatus(string output);
		private void AddStatus(string status)
		{
			_lstStatus.Items.Add( status );
			// Selecting the last item scrolls the list to the newest line.
			_lstStatus.SelectedIndex = _lstStatus.Items.Count - 1;
		}

		/// <summary>
		/// Handler for the manager's start event. It resets the byte counters and writes the start
		/// time and a summary line. With 3 files and 1234567 bytes in an en-US culture, the list
		/// gets "Start to download 3 files. Total size is 1,234,567 bytes."
		/// </summary>
		private void StartProgress(long TotalSize, int TotalFileCount)
		{
			totalDownloadSize = TotalSize;
			downloadedBytes = 0;

			string output = "Time: " + DateTime.Now.ToShortTimeString();

			if( this._lblTime.InvokeRequired == true)
			{
				object[] args = {true, output};
				this.Invoke( new StatusResult( SetTimeLabel ), args );
			}
			else
			{
				SetTimeLabel(true, output);
			}

			StringBuilder msg = new StringBuilder( "Start to download ");
			msg.Append(TotalFileCount);
			msg.Append(" files.");
			msg.Append(" Total size is ");
			msg.Append(TotalSize.ToString("n0"));
			msg.Append(" bytes.");

			if( this._lstStatus.InvokeRequired == true)
			{
				object[] args = {msg.ToString()};
				this.Invoke( new NewStatus( AddStatus ), args );
			}
			else
			{
				AddStatus( msg.ToString() );
			}
		}

		/// <summary>
		/// Bool plus text. SetTimeLabel and FinishStatus both match it, and SetTimeLabel ignores
		/// the flag.
		/// </summary>
		private delegate void StatusResult(bool OK, string output);

		private void SetTimeLabel(bool OK, string output)
		{
			_lblTime.Text = output;
		}

		private delegate void singleProgress(string action, string name, long curr, long total, int kbps);

		/// <summary>
		/// Only the file name is shown, because the directory part is stripped first.
		/// </summary>
		private void OnDownloadProgress(long currentSize, long totalSize, string name, int kbps)
		{
			name = Path.GetFileName(name);
			if(this._lblStatus.InvokeRequired == true)
			{
				object[] args = {"Download ", name, currentSize, totalSize, kbps};
				this.Invoke( new singleProgress( UpdateSingleProgress ), args );
			}
			else
			{
				UpdateSingleProgress("Download ", name, currentSize, totalSize, kbps);
			}
		}

		/// <summary>
		/// Shared by download and copy progress. Percent is curr*100/total, capped at 100. For
		/// 512000 of 2048000 bytes the bar shows 25.
		/// </summary>
		private void UpdateSingleProgress(string action, string name, long curr, long total, int kbps)
		{
			_lblStatus.Text = action + name + " (" + curr.ToString("n0") + "/" + total.ToString("n0") + ")";
			_proStatus.Maximum = 100;
			int percent = (int)(curr * _proStatus.Maximum / total);
			if( percent > _proStatus.Maximum )
				percent = _proStatus.Maximum;
			_proStatus.Value = percent;

			// A smaller or zero count starts a new file, so the baseline is reset and the next
			// delta is measured from 0. Otherwise the speed and time label is updated only for
			// downloads that report a nonzero rate. Copy reports always pass 0.
			if( lastCurrentBytes > curr || curr == 0 )
			{
				lastCurrentBytes = 0;
			}
			else if( string.Compare( action.Trim(), "Copy", StringComparison.OrdinalIgnoreCase ) != 0 && kbps != 0 )
			{
				UpdateDownloadSpeed( curr, kbps );
			}
			Invalidate();
		}

		private delegate void RemainingTimeHandler(long remainingSeconds);

		/// <summary>
		/// Zero or negative values leave the label unchanged. 125 seconds shows as 00:02:05.
		/// </summary>
		private void ShowRemainingTime(long remainingSeconds)
        {
			if( remainingSeconds > 0 )
			{
				_lblTime.Text = "Remaining Update Time: " + new TimeSpan(0, 0, (int)remainingSeconds);
				Invalidate();
			}
		}

		/// <summary>
		/// Adds the growth since the last report to the running total, then estimates the seconds
		/// left. Any exception raised here, such as a zero rate, is shown in the time label
		/// instead.
		/// </summary>
		private void UpdateDownloadSpeed(long curr, int kbps)
        {
			try
			{
				long currentDataTransfered = curr - lastCurrentBytes;
				downloadedBytes += currentDataTransfered;
				lastCurrentBytes = curr;

				long remainingBytes = totalDownloadSize - downloadedBytes;
				// Integer division that treats one rate unit as 1000 bytes per second. With
				// 10,000,000 total, 4,000,000 received and a rate of 200, the result is 6,000,000
				// / 200,000 = 30 seconds.
				int remainingSeconds = (int)(remainingBytes / (kbps*1000));
				TimeSpan ts = new TimeSpan( 0, 0, remainingSeconds );
				
				// A fixed allowance per method is added on top of the transfer estimate: 5 minutes
				// for SD card, 35 for direct-to-PDA, 10 for either Android mode. With 60 seconds
				// left on SD card the label shows 00:06:00. One PDA option is always checked, so
				// the PDA allowances are only taken when Android is not the device.
				if( _rbAndroid.Checked == false && _rbFromSDCard.Checked == true )//download by PC first
				{
					ts = ts.Add( new TimeSpan( 0, 5, 0 ));
				}
				else if( _rbAndroid.Checked == false && _rbFromPDA.Checked == true )//download to device directly
				{
					ts = ts.Add( new TimeSpan( 0, 35, 0 ));
				}
				else if( _rbAndroidMTP.Checked == true || _rbAndroidUSBMassStorage.Checked == true )//Android
				{
					ts = ts.Add( new TimeSpan( 0, 10, 0 ));
				}

				// Writes the speed and the padded time on two lines of the same label.
				_lblTime.Text = "Download Speed: " + kbps + " KB/Sec" + "\nRemaining Update Time: " + ts;
			}
			catch( Exception ex )
			{
				_lblTime.Text = ex.Message;
			}
		}

		/// <summary>
		/// Sends "Copy " and a rate of 0, so copy reports move the bar but never change the speed
		/// estimate. The name keeps its directory, unlike download reports.
		/// </summary>
		private void OnCopyProgress(long curr, long total, string name)
		{
			if(this._lblStatus.InvokeRequired == true)
			{
				object[] args = {"Copy ", name, curr, total, 0};
				this.Invoke( new singleProgress( UpdateSingleProgress ), args );
			}
			else
			{
				UpdateSingleProgress("Copy ", name, curr, total, 0);
			}
		}

		/// <summary>
		/// Marshals the manager's remaining-time estimate to ShowRemainingTime.
		/// </summary>
		private void OnRemainingTime(long remainingSeconds)
		{
			if(this._lblStatus.InvokeRequired == true)
			{
				object[] args = { remainingSeconds };
				this.Invoke( new RemainingTimeHandler( ShowRemainingTime ), args );
			}
			else
			{
				ShowRemainingTime(remainingSeconds);
			}
		}

		/// <summary>
		/// Completion handler. It plays a sound, adds hint lines on failure by matching message
		/// prefixes, and writes the hints and then a one-line summary to the list. Last, it shows a
		/// box. For a failure starting "Can not detect your SD card", the list gets that message,
		/// the soft reset hint and "Download data file fail!", and the box shows the two lines,
		/// each after a CRLF.
		/// </summary>
		private void StatusDownloadComplete(bool OK, string output)
		{
			List<string> listOutputItems = new List<string>();
			if( !string.IsNullOrEmpty( output ) )
				listOutputItems.Add( output );
			else
				output = string.Empty;

            try
            {
                // Sound errors are swallowed so that reporting the result still runs.
                SoundPlayer player = OK ? new SoundPlayer(bratarex.Properties.Resources.finished_work) : new SoundPlayer(bratarex.Properties.Resources.Beep);
                player.Play();
            }
            catch(Exception)
            {
            }
            if ( !OK )
			{
				if( output.StartsWith("This license code is invalid" ) )
				{
					listOutputItems.Add( "You are using a different PDA for user ID: " + downloader.UserID);
				}
				else if( output.StartsWith( "Please go to \"License\"") )
				{
					// This case drops the original message and lists the account values the
					// manager holds instead.
					listOutputItems.Clear();
					listOutputItems.Add( "We can not verify your account." );
					listOutputItems.Add( "User ID: " + downloader.UserID);
					listOutputItems.Add( "Password: " + downloader.Password);
					listOutputItems.Add( "Device Key: " + downloader.GetDeviceKey() );
					listOutputItems.Add( "Please check your PDA to make sure your user id and password above are correct and your account is active" );
					listOutputItems.Add( "If you switch to a new PDA, please contact us so we can move your account to your new PDA" );
				}
                else if (output.StartsWith("Can not detect your SD card"))
                {
                    listOutputItems.Add(" Please soft reset your PDA and try again");
                }
                output = "Download data file fail!";
			}
			else
			{
				output = "Download data file complete. Soft reset your PDA and do a test scan!";
			}

			foreach( string item in listOutputItems )
			{
				NewStatus2( item );
			}

			if( this._lstStatus.InvokeRequired == true)
			{
				object[] args = {output};
				this.Invoke( new NewStatus( StatusFinished ), args );
			}
			else
			{
				StatusFinished( output );
			}
			StringBuilder sb = new StringBuilder();
			foreach( string item in listOutputItems )
			{
				sb.Append("\r\n");
				sb.Append(item);
			}

			// With no hint lines, the box shows the summary line alone.
			if( !string.IsNullOrEmpty(sb.ToString()) )
			{
				output = sb.ToString();
			}

			TopMostMessageBox.Show( output );
		}

		/// <summary>
		/// Always passes true. FinishStatus re-enables the Start button and the method group that
		/// DoDownload disabled.
		/// </summary>
		private void StatusFinished(string output)
		{
			if( this._lstStatus.InvokeRequired == true)
			{
				object[] args = { true, output };
				this.Invoke( new StatusResult( FinishStatus ), args );
			}
			else
			{
				FinishStatus( true, output );
			}
		}

		/// <summary>
		/// Adds the final line, selects it, copies it to the status label and unlocks the controls
		/// for the next run.
		/// </summary>
		private void FinishStatus(bool OK, string output)
		{
			_lstStatus.Items.Add( output );
			_lstStatus.SelectedIndex = _lstStatus.Items.Count - 1;
			_lblStatus.Text = output;

			_btnDownload.Enabled = true;
			_groupBox1.Enabled = true;
		}

		/// <summary>
		/// Restores saved options and appends the assembly version to the title. On the first three
		/// runs it also shows a pricing notice.
		/// </summary>
		private void Form1_Load(object sender, System.EventArgs e)
		{
			RestoreUserSettings();

            this.Text += " v " + Assembly.GetExecutingAssembly().GetName().Version.Major + "." + Assembly.GetExecutingAssembly().GetName().Version.Minor + " Build: " + Assembly.GetExecutingAssembly().GetName().Version.Build + "." + Assembly.GetExecutingAssembly().GetName().Version.Revision;

            // The counter is stored as text and increments until it reaches 3. int.Parse throws if
            // the stored value is not a number.
            int nFirstRun = int.Parse(Properties.Settings.Default["FirstRun"].ToString());
            if (nFirstRun < 3)
            {
                ++nFirstRun;
                Properties.Settings.Default["FirstRun"] = nFirstRun.ToString();
                Properties.Settings.Default.Save();

                StringBuilder sb = new StringBuilder("Amazon now allows seller to set his own shipping cost or free shipping other than $3.99.\r\n ");
                sb.Append("So the list price alone from old database will NOT give you the full picture without adding its actual shipping rate.\r\n");
                sb.Append("You need to use LANDED price (Listing Price + Shipping Cost) to scout reliably.");
                sb.Append("This new PC Downloader will download LANDED price.");
                sb.Append("Please make sure Menu -> Program Settings ->  'Use Landed Price' is UNCHECKED. This setting is now redundant, and must be unchecked, or otherwise it will display the WRONG landed price.");
                MessageBox.Show(sb.ToString(), "!!!!!!PLEASE READ FIRST!!!!!!", MessageBoxButtons.OK);
            }
        }
        /// <summary>
        /// Builds the destination array, clears all four options, then checks one Android option
        /// and one PDA option. They sit in separate group boxes, so both can be checked at once,
        /// and DoDownload tells them apart through Enabled.
        /// </summary>
        private void RestoreUserSettings()
		{
			_rbDestinations = new RadioButton[ 4 ];
			_rbDestinations[ 0 ] = _rbFromPDA;
			_rbDestinations[ 1 ] = _rbFromSDCard;
			_rbDestinations[ 2 ] = _rbAndroidMTP;
			_rbDestinations[ 3 ] = _rbAndroidUSBMassStorage;

			foreach( var rb in _rbDestinations )
				rb.Checked = false;

			if( Properties.Settings.Default.AndroidSetting == 0 )
				_rbAndroidMTP.Checked = true;
			else
				_rbAndroidUSBMassStorage.Checked = true;

			if( Properties.Settings.Default.PDASetting == 0 )
				_rbFromSDCard.Checked = true;
			else
				_rbFromPDA.Checked = true;

			_txtUserID.Text = Properties.Settings.Default.UserID;
			_txtPassword.Text = Properties.Settings.Default.Password;
			_txtLicense.Text = Properties.Settings.Default.License;
			_txtUSBMassStorage.Text = Properties.Settings.Default.USBMassStorage;
			_chkCopySDCard.Checked = Properties.Settings.Default.CopySDCard;
			chkMedia.Checked = Properties.Settings.Default.DownloadMedia;
			chkNonMedia.Checked = Properties.Settings.Default.DownloadNonMedia;
		    chkTitleSearch.Checked = Properties.Settings.Default.DownloadTitleSearch;
			
			// Checking a device radio fires its CheckedChanged handler, and RefreshDeviceBox then
			// enables that device's group. A stored value outside 0 to 2 leaves no device checked.
			switch( Properties.Settings.Default.Device )
			{
				case 0:
				{
					_rbAndroid.Checked = true;
					break;
				}
				case 1:
				{
					_rbPDA.Checked = true;
					break;
				}
				case 2:
				{
					_rbiPhone.Checked = true;
					break;
				}
			}
		}

        /// <summary>
        /// Status handler given to the manager. It marshals each line to AddStatus.
        /// </summary>
        private void NewStatus2(string output)
		{
			if( this._lstStatus.InvokeRequired == true)
			{
				object[] args = {output};
				this.Invoke( new NewStatus( AddStatus ), args );
			}
			else
			{
				AddStatus( output );
			}
		}

        /// <summary>
        /// Shows the assembly version and build numbers.
        /// </summary>
        private void mnuAbout_Click(object sender, System.EventArgs e)
		{
			TopMostMessageBox.Show( "Data Downloader " 
				+ "Version: " 
				+ Assembly.GetExecutingAssembly().GetName().Version.Major 
				+ "." 
				+ Assembly.GetExecutingAssembly().GetName().Version.Minor 
				+ "\r\nBuild: " 
				+ Assembly.GetExecutingAssembly().GetName().Version.Build 
				+ "." 
				+ Assembly.GetExecutingAssembly().GetName().Version.Revision 
				+ "\r\nCopyright 2005-2013 SyvoVia Inc. All Rights Reserved.");
		}

        private void btnDownload_Click(object sender, System.EventArgs e)
		{
			Console.WriteLine("BtnDownloadClick");
			
            DoDownload();
		}

        /// <summary>
        /// Runs one download. It returns at once while a run is active, because the Start button is
        /// then disabled.
        /// </summary>
        private void DoDownload()
        {
            
            ShowMainWindow();

            if (!_btnDownload.Enabled)
                return;

            downloader = new DataFileDownloader.DataFileDownloadManager();

            try
            {
                // The phone is probed only while Media Device is in use (enabled and checked). If
                // the probe throws, the form switches to USB mass storage and disables MTP for the
                // rest of the session, and no download starts.
                if( _rbAndroidMTP.Enabled && _rbAndroidMTP.Checked )
                {
                    DataFileDownloader.DataFileDownloadManager.InitializeMtpDevice();
                }
            }
            catch( Exception )
            {
                MessageBox.Show("Can not connect Android by media device");
                _rbAndroidUSBMassStorage.Checked = true;
                _rbAndroidMTP.Enabled = false;
                return;
            }

            // All handlers are attached before Start, so events raised as soon as the run begins
            // still reach the form.
            downloader.AddDownloadStartedHandler( new DataFileDownloader.DataFileDownloadManager.DownloadStartedHandler( StartProgress ) );
            downloader.AddDownloadProgressHandler( new DownloadEvents.DownloaderCallbacks.ProgressHandler( OnDownloadProgress ) );
            downloader.AddStatusMessageHandler( new DownloadEvents.DownloaderCallbacks.StatusHandler( NewStatus2 ) );
            downloader.AddCompletedHandler( new DownloadEvents.DownloaderCallbacks.FinishedHandler( StatusDownloadComplete ) );
            downloader.AddAccountInformationHandler( new DownloadEvents.DownloaderCallbacks.StartDownloadHandler( UpdateAccountInfo ) );
            downloader.AddRemainingTimeHandler( new DataFileDownloader.DataFileDownloadManager.RemainingTimeHandler( OnRemainingTime ) );
            downloader.AddCopyProgressHandler( new DataFileDownloader.DataFileDownloadManager.CopyProgressHandler( OnCopyProgress ) );

            //save user setting
            Properties.Settings.Default.USBMassStorage = _txtUSBMassStorage.Text.Trim();
            Properties.Settings.Default.Save();

            // 4 means no automatic destination was chosen. iPhone mode skips the search and passes
            // 4 as the DestinationType.
            int nSelected = 4;
            Properties.Settings.Default.ManualInput = _rbiPhone.Checked;
            if( _rbiPhone.Checked == false )//Automatic
            {
                // Takes the first option that is both Enabled and Checked. A radio inside a
                // disabled group reports Enabled false, so only the chosen device's option counts.
                // For example, with Android as the device and USB mass storage checked, indexes 0
                // and 1 sit in the disabled PDA group and 2 is unchecked, so the result is 3.
                for( nSelected = 0; nSelected < 4; ++nSelected )
                {
                    if( this._rbDestinations[ nSelected ].Enabled && this._rbDestinations[ nSelected ].Checked )
                        break;
                }

                //no option is selected
                if( nSelected == 4 )
                {
                    TopMostMessageBox.Show("Please choose a data location.");
                    return;
                }
            }

            // Settings are saved before the controls are locked. If Start throws, the controls are
            // unlocked, the error is logged, and the manager is stopped with the message.
            try
			{
				SaveUserSettings();
			
				_groupBox1.Enabled = false;
				_btnDownload.Enabled = false;

                downloader.Start( (DestinationType) nSelected );
            }
            catch( Exception ex )
			{
				_btnDownload.Enabled = true;
				_groupBox1.Enabled = true;
                Log.LogError("DoDownload", ex);
                downloader.Stop(false, ex.Message);
            }
        }

        /// <summary>
        /// Account handler. It fills the three read-only boxes and persists the values, along with
        /// the title-search permission the manager reports.
        /// </summary>
        private void UpdateAccountInfo(string sUserID, string sPassword, string sLic, bool allowTitleSearch )
		{
			_txtUserID.Text = sUserID;
			_txtPassword.Text = sPassword;
			_txtLicense.Text = sLic;

			Properties.Settings.Default.UserID = sUserID;
			Properties.Settings.Default.Password = sPassword;
			Properties.Settings.Default.License = sLic;
			Properties.Settings.Default.TitleSearch = allowTitleSearch;
			Properties.Settings.Default.Save();
		}

        //Save user settings
        private void SaveUserSettings()
		{
			// Writes the same 0/1 codes that RestoreUserSettings reads back. Device falls to 2
			// when neither Android nor PDA is checked.
			Properties.Settings.Default.AndroidSetting = _rbAndroidMTP.Checked == true ? 0 : 1;

			Properties.Settings.Default.PDASetting = _rbFromSDCard.Checked == true ? 0 : 1;
			
			Properties.Settings.Default.UserID = _txtUserID.Text;
			Properties.Settings.Default.Password = _txtPassword.Text;
			Properties.Settings.Default.License = _txtLicense.Text;
			Properties.Settings.Default.CopySDCard = _chkCopySDCard.Checked;
			Properties.Settings.Default.DownloadMedia = chkMedia.Checked;
			Properties.Settings.Default.DownloadNonMedia = chkNonMedia.Checked;
			Properties.Settings.Default.DownloadTitleSearch = chkTitleSearch.Checked;

			if( _rbAndroid.Checked == true )
				Properties.Settings.Default.Device = 0;
			else if( _rbPDA.Checked == true )
				Properties.Settings.Default.Device = 1;
			else
				Properties.Settings.Default.Device = 2;

			Properties.Settings.Default.Save();
		}

        /// <summary>
        /// Stops a running manager when the window closes, passing true with a shutdown message.
        /// </summary>
        private void On_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if( downloader != null )
				downloader.Stop(true, "Shutdown application");
		}

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
			this.mnuMenu = new System.Windows.Forms.MenuItem();
			this.mnuAbout = new System.Windows.Forms.MenuItem();
			this.mnuExit = new System.Windows.Forms.MenuItem();
			this.mnuBlank = new System.Windows.Forms.MenuItem();
			this._groupBox1 = new System.Windows.Forms.GroupBox();
			this._groupBox2 = new System.Windows.Forms.GroupBox();
			this._rbiPhone = new System.Windows.Forms.RadioButton();
			this._rbAndroid = new System.Windows.Forms.RadioButton();
			this._rbPDA = new System.Windows.Forms.RadioButton();
			this._groupiPhone = new System.Windows.Forms.GroupBox();
			this._chkCopySDCard = new System.Windows.Forms.CheckBox();
			this._btnImport = new System.Windows.Forms.Button();
			this._label3 = new System.Windows.Forms.Label();
			this._txtUserID = new System.Windows.Forms.TextBox();
			this._txtLicense = new System.Windows.Forms.TextBox();
			this._label1 = new System.Windows.Forms.Label();
			this._txtPassword = new System.Windows.Forms.TextBox();
			this._label2 = new System.Windows.Forms.Label();
			this._groupAndroid = new System.Windows.Forms.GroupBox();
			this._txtUSBMassStorage = new System.Windows.Forms.TextBox();
			this._lblName = new System.Windows.Forms.Label();
			this._rbAndroidUSBMassStorage = new System.Windows.Forms.RadioButton();
			this._rbAndroidMTP = new System.Windows.Forms.RadioButton();
			this._groupPDA = new System.Windows.Forms.GroupBox();
			this._rbFromSDCard = new System.Windows.Forms.RadioButton();
			this._rbFromPDA = new System.Windows.Forms.RadioButton();
			this._groupBox3 = new System.Windows.Forms.GroupBox();
			this._lblTime = new System.Windows.Forms.Label();
			this._lblStatus = new System.Windows.Forms.Label();
			this._lstStatus = new System.Windows.Forms.ListBox();
			this._btnDownload = new System.Windows.Forms.Button();
			this._proStatus = new System.Windows.Forms.ProgressBar();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.chkTitleSearch = new System.Windows.Forms.CheckBox();
			this.chkNonMedia = new System.Windows.Forms.CheckBox();
			this.chkMedia = new System.Windows.Forms.CheckBox();
			this._groupBox1.SuspendLayout();
			this._groupBox2.SuspendLayout();
			this._groupiPhone.SuspendLayout();
			this._groupAndroid.SuspendLayout();
			this._groupPDA.SuspendLayout();
			this._groupBox3.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuMenu,
            this.mnuBlank});
			// 
			// mnuMenu
			// 
			this.mnuMenu.Index = 0;
			this.mnuMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuAbout,
            this.mnuExit});
			this.mnuMenu.Text = "Menu";
			// 
			// mnuAbout
			// 
			this.mnuAbout.Index = 0;
			this.mnuAbout.Text = "About";
			this.mnuAbout.Click += new System.EventHandler(this.mnuAbout_Click);
			// 
			// mnuExit
			// 
			this.mnuExit.Index = 1;
			this.mnuExit.Text = "Exit";
			this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
			// 
			// mnuBlank
			// 
			this.mnuBlank.Index = 1;
			this.mnuBlank.Text = "";
			// 
			// _groupBox1
			// 
			this._groupBox1.Controls.Add(this._groupBox2);
			this._groupBox1.Controls.Add(this._groupiPhone);
			this._groupBox1.Controls.Add(this._groupAndroid);
			this._groupBox1.Controls.Add(this._groupPDA);
			this._groupBox1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._groupBox1.Location = new System.Drawing.Point(8, 2);
			this._groupBox1.Name = "_groupBox1";
			this._groupBox1.Size = new System.Drawing.Size(1085, 196);
			this._groupBox1.TabIndex = 16;
			this._groupBox1.TabStop = false;
			this._groupBox1.Text = "Step 1: Choose Download Method";
			// 
			// _groupBox2
			// 
			this._groupBox2.Controls.Add(this._rbiPhone);
			this._groupBox2.Controls.Add(this._rbAndroid);
			this._groupBox2.Controls.Add(this._rbPDA);
			this._groupBox2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._groupBox2.Location = new System.Drawing.Point(24, 21);
			this._groupBox2.Name = "_groupBox2";
			this._groupBox2.Size = new System.Drawing.Size(126, 156);
			this._groupBox2.TabIndex = 53;
			this._groupBox2.TabStop = false;
			this._groupBox2.Text = "Device";
			// 
			// _rbiPhone
			// 
			this._rbiPhone.AutoSize = true;
			this._rbiPhone.Location = new System.Drawing.Point(6, 95);
			this._rbiPhone.Name = "_rbiPhone";
			this._rbiPhone.Size = new System.Drawing.Size(68, 18);
			this._rbiPhone.TabIndex = 51;
			this._rbiPhone.TabStop = true;
			this._rbiPhone.Text = "iPhone";
			this._rbiPhone.UseVisualStyleBackColor = true;
			this._rbiPhone.CheckedChanged += new System.EventHandler(this.rbiPhone_CheckedChanged);
			// 
			// _rbAndroid
			// 
			this._rbAndroid.Font = new System.Drawing.Font("Verdana", 9.75F);
			this._rbAndroid.Location = new System.Drawing.Point(6, 21);
			this._rbAndroid.Name = "_rbAndroid";
			this._rbAndroid.Size = new System.Drawing.Size(92, 39);
			this._rbAndroid.TabIndex = 50;
			this._rbAndroid.Text = "Android";
			this._rbAndroid.CheckedChanged += new System.EventHandler(this.rbAndroid_CheckedChanged);
			// 
			// _rbPDA
			// 
			this._rbPDA.Font = new System.Drawing.Font("Verdana", 9.75F);
			this._rbPDA.Location = new System.Drawing.Point(6, 51);
			this._rbPDA.Name = "_rbPDA";
			this._rbPDA.Size = new System.Drawing.Size(92, 42);
			this._rbPDA.TabIndex = 49;
			this._rbPDA.Text = "PDA";
			this._rbPDA.CheckedChanged += new System.EventHandler(this.rbPDA_CheckedChanged);
			// 
			// _groupiPhone
			// 
			this._groupiPhone.Controls.Add(this._chkCopySDCard);
			this._groupiPhone.Controls.Add(this._btnImport);
			this._groupiPhone.Controls.Add(this._label3);
			this._groupiPhone.Controls.Add(this._txtUserID);
			this._groupiPhone.Controls.Add(this._txtLicense);
			this._groupiPhone.Controls.Add(this._label1);
			this._groupiPhone.Controls.Add(this._txtPassword);
			this._groupiPhone.Controls.Add(this._label2);
			this._groupiPhone.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._groupiPhone.Location = new System.Drawing.Point(728, 15);
			this._groupiPhone.Name = "_groupiPhone";
			this._groupiPhone.Size = new System.Drawing.Size(351, 162);
			this._groupiPhone.TabIndex = 52;
			this._groupiPhone.TabStop = false;
			this._groupiPhone.Text = "iPhone/iPod/iPad";
			// 
			// _chkCopySDCard
			// 
			this._chkCopySDCard.AutoSize = true;
			this._chkCopySDCard.Location = new System.Drawing.Point(214, 33);
			this._chkCopySDCard.Name = "_chkCopySDCard";
			this._chkCopySDCard.Size = new System.Drawing.Size(113, 18);
			this._chkCopySDCard.TabIndex = 62;
			this._chkCopySDCard.Text = "Copy SD Card";
			this._chkCopySDCard.UseVisualStyleBackColor = true;
			// 
			// _btnImport
			// 
			this._btnImport.Location = new System.Drawing.Point(6, 28);
			this._btnImport.Name = "_btnImport";
			this._btnImport.Size = new System.Drawing.Size(146, 23);
			this._btnImport.TabIndex = 58;
			this._btnImport.Text = "Import lic.txt";
			this._btnImport.UseVisualStyleBackColor = true;
			this._btnImport.Click += new System.EventHandler(this.btnImport_Click);
			// 
			// _label3
			// 
			this._label3.AutoSize = true;
			this._label3.Location = new System.Drawing.Point(6, 134);
			this._label3.Name = "_label3";
			this._label3.Size = new System.Drawing.Size(59, 14);
			this._label3.TabIndex = 60;
			this._label3.Text = "License:";
			// 
			// _txtUserID
			// 
			this._txtUserID.Location = new System.Drawing.Point(90, 67);
			this._txtUserID.Name = "_txtUserID";
			this._txtUserID.ReadOnly = true;
			this._txtUserID.Size = new System.Drawing.Size(159, 22);
			this._txtUserID.TabIndex = 54;
			// 
			// _txtLicense
			// 
			this._txtLicense.Location = new System.Drawing.Point(90, 126);
			this._txtLicense.Name = "_txtLicense";
			this._txtLicense.ReadOnly = true;
			this._txtLicense.Size = new System.Drawing.Size(237, 22);
			this._txtLicense.TabIndex = 59;
			// 
			// _label1
			// 
			this._label1.AutoSize = true;
			this._label1.Location = new System.Drawing.Point(6, 71);
			this._label1.Name = "_label1";
			this._label1.Size = new System.Drawing.Size(59, 14);
			this._label1.TabIndex = 55;
			this._label1.Text = "User ID:";
			// 
			// _txtPassword
			// 
			this._txtPassword.Location = new System.Drawing.Point(90, 97);
			this._txtPassword.Name = "_txtPassword";
			this._txtPassword.ReadOnly = true;
			this._txtPassword.Size = new System.Drawing.Size(159, 22);
			this._txtPassword.TabIndex = 56;
			// 
			// _label2
			// 
			this._label2.AutoSize = true;
			this._label2.Location = new System.Drawing.Point(6, 101);
			this._label2.Name = "_label2";
			this._label2.Size = new System.Drawing.Size(74, 14);
			this._label2.TabIndex = 57;
			this._label2.Text = "Password:";
			// 
			// _groupAndroid
			// 
			this._groupAndroid.Controls.Add(this._txtUSBMassStorage);
			this._groupAndroid.Controls.Add(this._lblName);
			this._groupAndroid.Controls.Add(this._rbAndroidUSBMassStorage);
			this._groupAndroid.Controls.Add(this._rbAndroidMTP);
			this._groupAndroid.Location = new System.Drawing.Point(169, 21);
			this._groupAndroid.Name = "_groupAndroid";
			this._groupAndroid.Size = new System.Drawing.Size(230, 156);
			this._groupAndroid.TabIndex = 52;
			this._groupAndroid.TabStop = false;
			this._groupAndroid.Text = "Android";
			// 
			// _txtUSBMassStorage
			// 
			this._txtUSBMassStorage.Location = new System.Drawing.Point(9, 128);
			this._txtUSBMassStorage.Name = "_txtUSBMassStorage";
			this._txtUSBMassStorage.Size = new System.Drawing.Size(203, 22);
			this._txtUSBMassStorage.TabIndex = 60;
			// 
			// _lblName
			// 
			this._lblName.AutoSize = true;
			this._lblName.Location = new System.Drawing.Point(6, 108);
			this._lblName.Name = "_lblName";
			this._lblName.Size = new System.Drawing.Size(186, 14);
			this._lblName.TabIndex = 58;
			this._lblName.Text = "App Path (Ex: K:\\syvovia)";
			// 
			// _rbAndroidUSBMassStorage
			// 
			this._rbAndroidUSBMassStorage.Font = new System.Drawing.Font("Verdana", 9.75F);
			this._rbAndroidUSBMassStorage.Location = new System.Drawing.Point(12, 61);
			this._rbAndroidUSBMassStorage.Name = "_rbAndroidUSBMassStorage";
			this._rbAndroidUSBMassStorage.Size = new System.Drawing.Size(173, 33);
			this._rbAndroidUSBMassStorage.TabIndex = 52;
			this._rbAndroidUSBMassStorage.Text = "USB Mass Storage";
			this._rbAndroidUSBMassStorage.CheckedChanged += new System.EventHandler(this.rbAndroidUSBMassStorage_CheckedChanged);
			// 
			// _rbAndroidMTP
			// 
			this._rbAndroidMTP.Font = new System.Drawing.Font("Verdana", 9.75F);
			this._rbAndroidMTP.Location = new System.Drawing.Point(12, 21);
			this._rbAndroidMTP.Name = "_rbAndroidMTP";
			this._rbAndroidMTP.Size = new System.Drawing.Size(194, 24);
			this._rbAndroidMTP.TabIndex = 51;
			this._rbAndroidMTP.Text = "Media Device/PC Mode";
			this._rbAndroidMTP.CheckedChanged += new System.EventHandler(this.rbAndroidMTP_CheckedChanged);
			// 
			// _groupPDA
			// 
			this._groupPDA.Controls.Add(this._rbFromSDCard);
			this._groupPDA.Controls.Add(this._rbFromPDA);
			this._groupPDA.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._groupPDA.Location = new System.Drawing.Point(405, 21);
			this._groupPDA.Name = "_groupPDA";
			this._groupPDA.Size = new System.Drawing.Size(317, 156);
			this._groupPDA.TabIndex = 51;
			this._groupPDA.TabStop = false;
			this._groupPDA.Text = "PDA";
			// 
			// _rbFromSDCard
			// 
			this._rbFromSDCard.Font = new System.Drawing.Font("Verdana", 9.75F);
			this._rbFromSDCard.Location = new System.Drawing.Point(6, 21);
			this._rbFromSDCard.Name = "_rbFromSDCard";
			this._rbFromSDCard.Size = new System.Drawing.Size(299, 39);
			this._rbFromSDCard.TabIndex = 50;
			this._rbFromSDCard.Text = "Download to SD Card (Recommended)";
			this._rbFromSDCard.CheckedChanged += new System.EventHandler(this.rbFromSDCard_CheckedChanged);
			// 
			// _rbFromPDA
			// 
			this._rbFromPDA.Font = new System.Drawing.Font("Verdana", 9.75F);
			this._rbFromPDA.Location = new System.Drawing.Point(6, 80);
			this._rbFromPDA.Name = "_rbFromPDA";
			this._rbFromPDA.Size = new System.Drawing.Size(275, 42);
			this._rbFromPDA.TabIndex = 49;
			this._rbFromPDA.Text = "Download to PDA (Slower Method)";
			this._rbFromPDA.CheckedChanged += new System.EventHandler(this.rbFromPDA_CheckedChanged);
			// 
			// _groupBox3
			// 
			this._groupBox3.Controls.Add(this._lblTime);
			this._groupBox3.Controls.Add(this._lblStatus);
			this._groupBox3.Controls.Add(this._lstStatus);
			this._groupBox3.Controls.Add(this._btnDownload);
			this._groupBox3.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._groupBox3.Location = new System.Drawing.Point(12, 283);
			this._groupBox3.Name = "_groupBox3";
			this._groupBox3.Size = new System.Drawing.Size(961, 272);
			this._groupBox3.TabIndex = 18;
			this._groupBox3.TabStop = false;
			this._groupBox3.Text = "Step 3: Download";
			// 
			// _lblTime
			// 
			this._lblTime.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._lblTime.Location = new System.Drawing.Point(554, 191);
			this._lblTime.Name = "_lblTime";
			this._lblTime.Size = new System.Drawing.Size(369, 65);
			this._lblTime.TabIndex = 19;
			this._lblTime.Text = "Time:";
			// 
			// _lblStatus
			// 
			this._lblStatus.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._lblStatus.Location = new System.Drawing.Point(22, 191);
			this._lblStatus.Name = "_lblStatus";
			this._lblStatus.Size = new System.Drawing.Size(456, 65);
			this._lblStatus.TabIndex = 18;
			// 
			// _lstStatus
			// 
			this._lstStatus.Font = new System.Drawing.Font("Verdana", 9.75F);
			this._lstStatus.HorizontalScrollbar = true;
			this._lstStatus.ItemHeight = 16;
			this._lstStatus.Location = new System.Drawing.Point(24, 56);
			this._lstStatus.Name = "_lstStatus";
			this._lstStatus.Size = new System.Drawing.Size(899, 132);
			this._lstStatus.TabIndex = 17;
			// 
			// _btnDownload
			// 
			this._btnDownload.Font = new System.Drawing.Font("Verdana", 9.75F);
			this._btnDownload.Location = new System.Drawing.Point(25, 21);
			this._btnDownload.Name = "_btnDownload";
			this._btnDownload.Size = new System.Drawing.Size(172, 29);
			this._btnDownload.TabIndex = 16;
			this._btnDownload.Text = "Start";
			this._btnDownload.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this._btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
			// 
			// _proStatus
			// 
			this._proStatus.Location = new System.Drawing.Point(12, 568);
			this._proStatus.Name = "_proStatus";
			this._proStatus.Size = new System.Drawing.Size(961, 27);
			this._proStatus.TabIndex = 20;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.chkTitleSearch);
			this.groupBox1.Controls.Add(this.chkNonMedia);
			this.groupBox1.Controls.Add(this.chkMedia);
			this.groupBox1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBox1.Location = new System.Drawing.Point(14, 213);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(1072, 57);
			this.groupBox1.TabIndex = 21;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Step 2: Select Download Options";
			// 
			// chkTitleSearch
			// 
			this.chkTitleSearch.AutoSize = true;
			this.chkTitleSearch.Location = new System.Drawing.Point(430, 25);
			this.chkTitleSearch.Name = "chkTitleSearch";
			this.chkTitleSearch.Size = new System.Drawing.Size(99, 18);
			this.chkTitleSearch.TabIndex = 22;
			this.chkTitleSearch.Text = "Title Search";
			this.chkTitleSearch.UseVisualStyleBackColor = true;
			// 
			// chkNonMedia
			// 
			this.chkNonMedia.AutoSize = true;
			this.chkNonMedia.Location = new System.Drawing.Point(256, 25);
			this.chkNonMedia.Name = "chkNonMedia";
			this.chkNonMedia.Size = new System.Drawing.Size(92, 18);
			this.chkNonMedia.TabIndex = 1;
			this.chkNonMedia.Text = "Non Media";
			this.chkNonMedia.UseVisualStyleBackColor = true;
			// 
			// chkMedia
			// 
			this.chkMedia.AutoSize = true;
			this.chkMedia.Location = new System.Drawing.Point(18, 25);
			this.chkMedia.Name = "chkMedia";
			this.chkMedia.Size = new System.Drawing.Size(166, 18);
			this.chkMedia.TabIndex = 0;
			this.chkMedia.Text = "Book and Other Media";
			this.chkMedia.UseVisualStyleBackColor = true;
			// 
			// Form1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 15);
			this.ClientSize = new System.Drawing.Size(1105, 618);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this._proStatus);
			this.Controls.Add(this._groupBox3);
			this.Controls.Add(this._groupBox1);
			this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ForeColor = System.Drawing.Color.Black;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Menu = this.mainMenu;
			this.Name = "Form1";
			this.Text = "Data Downloader";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.On_Closing);
			this.Load += new System.EventHandler(this.Form1_Load);
			this.Resize += new System.EventHandler(this.Form1_Resize);
			this._groupBox1.ResumeLayout(false);
			this._groupBox2.ResumeLayout(false);
			this._groupBox2.PerformLayout();
			this._groupiPhone.ResumeLayout(false);
			this._groupiPhone.PerformLayout();
			this._groupAndroid.ResumeLayout(false);
			this._groupAndroid.PerformLayout();
			this._groupPDA.ResumeLayout(false);
			this._groupBox3.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}

        /// <summary>
        /// Stops the manager the same way as closing, then closes the form.
        /// </summary>
        private void mnuExit_Click(object sender, System.EventArgs e )
		{
			if( downloader != null )
				downloader.Stop( true, "Shutdown Application" );

			Close();
		}

        private void Form1_Resize(object sender, System.EventArgs e)
		{
	
		}

        /// <summary>
        /// Reads the first three lines of the chosen file as user ID, password and license. A
        /// missing line gives null, which leaves that box empty. Multiselect is on, but only
        /// FileName, the first selection, is read. The values are then saved at once.
        /// </summary>
        private void btnImport_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog openFileDialog1 = new OpenFileDialog();

			openFileDialog1.Filter = "license File (lic.txt)|lic.txt";
			openFileDialog1.FilterIndex = 1 ;
			openFileDialog1.Multiselect = true ;

			if( openFileDialog1.ShowDialog() == DialogResult.OK )
			{
				string selectFile = openFileDialog1.FileName;
				StreamReader sr = new StreamReader( selectFile );
				try
				{
					this._txtUserID.Text = sr.ReadLine();
					this._txtPassword.Text = sr.ReadLine();
					this._txtLicense.Text = sr.ReadLine();
				}
				finally
				{
					if (sr != null)
					{
						sr.Dispose();
					}
				}
				SaveUserSettings();
			}
		}

        private void rbAndroidMTP_CheckedChanged(object sender, System.EventArgs e)
		{
			SetWizardOptions(DestinationType.AndroidMTP);
		}

        /// <summary>
        /// Has no body, so the destination CheckedChanged handlers that call it have no effect
        /// through it.
        /// </summary>
        private void SetWizardOptions( DestinationType step)
		{

		}

        private void rbFromSDCard_CheckedChanged(object sender, System.EventArgs e)
		{
			SetWizardOptions(DestinationType.SDCard);
		}

        private void rbFromPDA_CheckedChanged(object sender, System.EventArgs e)
		{
			SetWizardOptions(DestinationType.PDA);
		}

        private void rbAndroidUSBMassStorage_CheckedChanged(object sender, System.EventArgs e)
		{
			// The app path box is editable only while USB mass storage is checked.
			_txtUSBMassStorage.Enabled = _rbAndroidUSBMassStorage.Checked;
            SetWizardOptions( DestinationType.AndroidUSBMassStorage );
		}

        private void rbAndroid_CheckedChanged(object sender, System.EventArgs e)
		{
			RefreshDeviceBox();
		}

        /// <summary>
        /// Enables only the group of the checked device. That Enabled state is what the destination
        /// search in DoDownload relies on.
        /// </summary>
        private void RefreshDeviceBox()
        {
            this._groupAndroid.Enabled = this._rbAndroid.Checked;
			this._groupPDA.Enabled = this._rbPDA.Checked;
			this._groupiPhone.Enabled = this._rbiPhone.Checked;
        }

        private void rbPDA_CheckedChanged(object sender, System.EventArgs e)
		{
			RefreshDeviceBox();
		}

        private void rbiPhone_CheckedChanged(object sender, System.EventArgs e)
		{
			RefreshDeviceBox();
		}
	}
}

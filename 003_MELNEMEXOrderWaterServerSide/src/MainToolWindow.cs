/*
 * A docked tool window with two jobs: it hosts a navigation bar of grouped items, and it drives a
 * hidden USB caller-ID control. A clicked item is matched by its text and opens a document through
 * Portal.gc.MainDialog.ShowContent; some items also preset an operation type and rebind the opened
 * form. On Load, a config flag decides whether the device events are wired and the device opened.
 * Device events are matched by uboxHandle to Channel objects in ChannelArray, which PLugIn adds to
 * and PlugOut removes from. Ring and CallId answer calls, HookOff starts recording to a date-based
 * path and HangUp stops it; CListItem is a text/value pair that displays its text.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using WeifenLuo.WinFormsUI.Docking;
using AxPHONIC_USBLib;

namespace MELNEMEX.OrderWater.ServerSide
{
	/// <summary>
	/// MainToolWindow 的摘要说明。
	/// </summary>
	public class MainToolWindow : WeifenLuo.WinFormsUI.Docking.DockContent
	{		
		/// <summary>
		/// Built in InitializeOutlookbar rather than the designer, and put into panel1 only after
		/// all its bands are added.
		/// </summary>
		private UtilityLibrary.WinControls.OutlookBar outlookBar1 = null;	
		/// <summary>
		/// One Channel per plugged box, in plug-in order. It stays null until InitPhonicDevice
		/// runs, and each open attempt replaces it with a fresh empty list. DialUpNumber always
		/// uses entry 0.
		/// </summary>
		private ArrayList ChannelArray;	
		
		private System.Windows.Forms.ImageList imageList;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.ImageList imageList_BasicInfo;
		/// <summary>
		/// Created and placed in panel1 by InitializeComponent; InitCallControl hides it and
		/// attaches its event handlers.
		/// </summary>
		private AxPhonic_usb axPhonic_usb1;
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// Read on Load for the UseCallDevice flag, and again on every sound cue for SoundFilePath,
        /// so a changed sound path takes effect without a restart.
        /// </summary>
        MELNEMEX.OrderWater.Commons.AppConfig config = new MELNEMEX.OrderWater.Commons.AppConfig();

        string host = "127.0.0.1";
        string channel = "1";
        /// <summary>
        /// Set only on Load from config; when false, the device events are never wired and the
        /// device is never opened.
        /// </summary>
        bool UseCallDevice =false;
        /// <summary>
        /// True only between a successful OpenDevice and CloseDevice; both InitPhonicDevice and
        /// ClosePhonicDevice check it.
        /// </summary>
        bool phonicOpen = false;
        Int32 handle1 = -1;
        Int32 handle2 = -1;


        /// <summary>
        /// Written by CallId and read by RingCancel for the missed-call text, so it keeps the
        /// previous caller's number until a new caller ID arrives.
        /// </summary>
        string lastPhoneNumber = "";//最后一个来电显示号码

        #region 初始化
		/// <summary>
		/// Order matters: InitializeComponent creates panel1 and imageList, and
		/// InitializeOutlookbar needs both, so swapping the two calls would fail on null
		/// references.
		/// </summary>
		public MainToolWindow()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();		
			InitializeOutlookbar();
		}


        /// <summary>
        /// Called only from Load, before InitPhonicDevice, so the PLugIn handler is attached when
        /// opening the device reports the boxes. Each call adds every handler again with +=, so a
        /// second call would run each handler twice per event.
        /// </summary>
        void InitCallControl()
        {
            //初使化来电设显控件
            this.axPhonic_usb1.Visible = false;
            this.axPhonic_usb1.PLugIn += new AxPHONIC_USBLib._DPhonic_usbEvents_PLugInEventHandler(axPhonic_usb1_PLugIn);
            this.axPhonic_usb1.Ring += new AxPHONIC_USBLib._DPhonic_usbEvents_RingEventHandler(axPhonic_usb1_Ring);
            this.axPhonic_usb1.RingCancel += new AxPHONIC_USBLib._DPhonic_usbEvents_RingCancelEventHandler(axPhonic_usb1_RingCancel);
            this.axPhonic_usb1.PlugOut += new AxPHONIC_USBLib._DPhonic_usbEvents_PlugOutEventHandler(axPhonic_usb1_PlugOut);
            this.axPhonic_usb1.CallId += new AxPHONIC_USBLib._DPhonic_usbEvents_CallIdEventHandler(axPhonic_usb1_CallId);
            this.axPhonic_usb1.HangUp += new AxPHONIC_USBLib._DPhonic_usbEvents_HangUpEventHandler(axPhonic_usb1_HangUp);
            this.axPhonic_usb1.HookOff += new AxPHONIC_USBLib._DPhonic_usbEvents_HookOffEventHandler(axPhonic_usb1_HookOff);
            this.axPhonic_usb1.DtmfKey += new AxPHONIC_USBLib._DPhonic_usbEvents_DtmfKeyEventHandler(axPhonic_usb1_DtmfKey);
            this.axPhonic_usb1.DeviceAlarm += new AxPHONIC_USBLib._DPhonic_usbEvents_DeviceAlarmEventHandler(axPhonic_usb1_DeviceAlarm);
            this.axPhonic_usb1.DeviceError += new AxPHONIC_USBLib._DPhonic_usbEvents_DeviceErrorEventHandler(axPhonic_usb1_DeviceError);
        }

        /// <summary>
        /// Events for handles not in ChannelArray are dropped; a known box gets a modal message
        /// naming its line ID.
        /// </summary>
        private void axPhonic_usb1_DeviceError(object sender, AxPHONIC_USBLib._DPhonic_usbEvents_DeviceErrorEvent e)
        {
            Channel channel = GetChannel(e.uboxHandle);
            if (channel != null)
            {
                string strStatus = "UBOX ";
                strStatus += channel._lineID.ToString();
                strStatus += " 设备错误!";
                MessageBox.Show(strStatus);
            }
        }

        /// <summary>
        /// Same lookup rule as DeviceError: unknown handles are ignored and a known box gets a
        /// modal message.
        /// </summary>
        private void axPhonic_usb1_DeviceAlarm(object sender, AxPHONIC_USBLib._DPhonic_usbEvents_DeviceAlarmEvent e)
        {
            Channel channel = GetChannel(e.uboxHandle);
            if (channel != null)
            {
                string strStatus = "UBOX ";
                strStatus += channel._lineID.ToString();
                switch (e.param)
                {
                    case 1: strStatus += "未能找到ubox 的MIC 设备!"; break;
                    case 2: strStatus += "未能打开ubox 的MIC 设备!"; break;
                    case 3: strStatus += "未能打开ubox 的放音设备!"; break;
                    case 4: strStatus += "设备故障!"; break;
                }

                MessageBox.Show(strStatus);
            }
        }

       
		/// <summary>
		/// 初使化OutlookBar
		/// </summary>
		void InitializeOutlookbar()
		{
			outlookBar1 = new UtilityLibrary.WinControls.OutlookBar();

            #region 销售管理

            // Every band uses the same imageList for small and large icons. The number given with
            // each item is an index into that list, whose keys InitializeComponent sets in order
            // from 0 to 11.
            UtilityLibrary.WinControls.OutlookBarBand bandSales = new UtilityLibrary.WinControls.OutlookBarBand("销售管理");
			bandSales.SmallImageList = this.imageList;
			bandSales.LargeImageList = this.imageList;
            
            // The item captions must match the case labels in OnOutlookBarItemClicked exactly;
            // renaming one here without the switch leaves the item doing nothing.
            bandSales.Items.Add(new UtilityLibrary.WinControls.OutlookBarItem("订单管理", 0));
            bandSales.Items.Add(new UtilityLibrary.WinControls.OutlookBarItem("客户管理", 1));
            bandSales.Items.Add(new UtilityLibrary.WinControls.OutlookBarItem("水票管理", 2));
            bandSales.Items.Add(new UtilityLibrary.WinControls.OutlookBarItem("套餐管理", 3));
            bandSales.Items.Add(new UtilityLibrary.WinControls.OutlookBarItem("今日盘点", 5));
			bandSales.Items.Add(new UtilityLibrary.WinControls.OutlookBarItem("来电记录", 6));
			bandSales.Items.Add(new UtilityLibrary.WinControls.OutlookBarItem("送货记录", 7));

            bandSales.Background = SystemColors.AppWorkspace;
			bandSales.TextColor = Color.White;
            this.outlookBar1.Bands.Add(bandSales);
            #endregion


            #region 产品库存管理
            UtilityLibrary.WinControls.OutlookBarBand bandProductStock = new UtilityLibrary.WinControls.OutlookBarBand("产品库存管理");
            bandProductStock.SmallImageList = this.imageList;
            bandProductStock.LargeImageList = this.imageList;
            bandProductStock.Items.Add(new UtilityLibrary.WinControls.OutlookBarItem("产品管理", 2));
            bandProductStock.Items.Add(new UtilityLibrary.WinControls.OutlookBarItem("库存管理", 3));

            bandProductStock.Background = SystemColors.AppWorkspace;
            bandProductStock.TextColor = Color.White;
            this.outlookBar1.Bands.Add(bandProductStock);
            #endregion


            #region 基本信息管理
            UtilityLibrary.WinControls.OutlookBarBand bandBasicInfo = new UtilityLibrary.WinControls.OutlookBarBand("基本信息管理");
			bandBasicInfo.SmallImageList = this.imageList;
			bandBasicInfo.LargeImageList = this.imageList;
			bandBasicInfo.Items.Add(new UtilityLibrary.WinControls.OutlookBarItem("基本信息管理", 0));
			bandBasicInfo.Items.Add(new UtilityLibrary.WinControls.OutlookBarItem("权限管理", 8));
            bandBasicInfo.Items.Add(new UtilityLibrary.WinControls.OutlookBarItem("操作员登录记录", 9));

            bandBasicInfo.Background = SystemColors.AppWorkspace;
			bandBasicInfo.TextColor = Color.White;
			this.outlookBar1.Bands.Add(bandBasicInfo);

            #endregion


            #region 财务
            UtilityLibrary.WinControls.OutlookBarBand bandFinance = new UtilityLibrary.WinControls.OutlookBarBand("财务管理");
			bandFinance.SmallImageList = this.imageList;
			bandFinance.LargeImageList = this.imageList;
            bandFinance.Items.Add(new UtilityLibrary.WinControls.OutlookBarItem("回款登记", 0));
            bandFinance.Items.Add(new UtilityLibrary.WinControls.OutlookBarItem("其他支出款", 2));
			bandFinance.Items.Add(new UtilityLibrary.WinControls.OutlookBarItem("其他收入款", 3));

            bandFinance.Background = SystemColors.AppWorkspace;
			bandFinance.TextColor = Color.White;
			this.outlookBar1.Bands.Add(bandFinance);
            #endregion


            UtilityLibrary.WinControls.OutlookBarBand bandStatic = new UtilityLibrary.WinControls.OutlookBarBand("报表管理");
			bandStatic.SmallImageList = this.imageList;
			bandStatic.LargeImageList = this.imageList;

			bandStatic.Items.Add(new UtilityLibrary.WinControls.OutlookBarItem("客户分析报表", 1));
			bandStatic.Items.Add(new UtilityLibrary.WinControls.OutlookBarItem("产品销售报表", 5));		
			bandStatic.Background = SystemColors.AppWorkspace;
			bandStatic.TextColor = Color.White;

            #region 售后管理
            UtilityLibrary.WinControls.OutlookBarBand bandAfterSale = new UtilityLibrary.WinControls.OutlookBarBand("售后管理");
            bandAfterSale.SmallImageList = this.imageList;
            bandAfterSale.LargeImageList = this.imageList;
            
            bandAfterSale.Items.Add(new UtilityLibrary.WinControls.OutlookBarItem("清洗记录", 0));
            bandAfterSale.Items.Add(new UtilityLibrary.WinControls.OutlookBarItem("设备维修", 1));
            bandAfterSale.Items.Add(new UtilityLibrary.WinControls.OutlookBarItem("客户反馈", 2));
            bandAfterSale.Background = SystemColors.AppWorkspace;
            bandAfterSale.TextColor = Color.White;

            this.outlookBar1.Bands.Add(bandAfterSale);
            #endregion




            // SetCurrentBand(0) opens the first band added, the sales band. The bar then joins
            // panel1 next to the hidden device control and fills it.
            this.outlookBar1.Dock = DockStyle.Fill;
			this.outlookBar1.SetCurrentBand(0);
			this.outlookBar1.ItemClicked += new UtilityLibrary.WinControls.OutlookBarItemClickedHandler(OnOutlookBarItemClicked);
			this.outlookBar1.ItemDropped +=new UtilityLibrary.WinControls.OutlookBarItemDroppedHandler(OnOutlookBarItemDropped);
			this.panel1.Controls.AddRange(new Control[]{this.outlookBar1});
		}
        #endregion


        #region 点击OurBar事件
        /// <summary>
		/// 点击OutlookBar事件
		/// </summary>
		private void OnOutlookBarItemClicked(UtilityLibrary.WinControls.OutlookBarBand band,UtilityLibrary.WinControls.OutlookBarItem item)
		{
			// Dispatch is by caption text alone, not by band, so two items with the same caption
			// in different bands would act the same. Captions with no case, or with an empty case,
			// do nothing.
			switch (item.Text)
			{
                case "订单管理":
                    {
                        // ShowContent takes a document title and a form type and returns the
                        // DockContent it shows, which some cases below cast and adjust.
                        Portal.gc.MainDialog.ShowContent("订单管理", typeof(FrmOrder));
                        break;
                    }
                case "客户管理":
                    {
                        Portal.gc.MainDialog.ShowContent("客户管理", typeof(FrmCustomer));
                        break;
                    }
                case "水票管理":
                    {
                        Portal.gc.MainDialog.ShowContent("水票管理", typeof(FrmTicketHistory));
                        break;
                    }
                case "套餐管理":
                    {
                        // Opened modally and not docked, so this handler blocks until that dialog
                        // closes.
                        FrmYouhui frmyouhui = new FrmYouhui();

                        frmyouhui.ShowDialog();  



                        break;
                    }
                case "赠品管理":
                    {
                        break;
                    }
                case "今日盘点":
                    {
                        break;
                    }
                case "来电记录":
                    {
                        Portal.gc.MainDialog.ShowContent("来电记录", typeof(FrmComingCall));
                        break;
                    }
                case "送货记录":
                    {
                        Portal.gc.MainDialog.ShowContent("送货记录", typeof(FrmDeliving));
                        break;
                    }
                case "产品管理":
                    {
                        Portal.gc.MainDialog.ShowContent("产品管理", typeof(FrmProduct));
                        break;
                    }
                case "库存管理":
                    {
                        Portal.gc.MainDialog.ShowContent("库存管理", typeof(FrmStock));
                        break;
                    }
                case "回款登记":
                    {
                        Portal.gc.MainDialog.ShowContent("回款登记", typeof(FrmBizIncome));
                        break;
                    }
                case "押金管理":
                    {
                        break;
                    }
                case "其他支出款":
                    {
                        // The two finance items share one title and form type and differ only in
                        // the operation type they preset. The as-cast gives null if the returned
                        // content is another type, and then no preset or rebinding happens.
                        // BindData runs after setting the combo text so the list reloads for the
                        // chosen type.
                        WeifenLuo.WinFormsUI.Docking.DockContent ct = Portal.gc.MainDialog.ShowContent("其他款项登记", typeof(FrmOtherIncome));

                        FrmOtherIncome page = ct as FrmOtherIncome;
                        if (page != null)
                        {
                            page.cmbOperateType.Text = "其他支出款";
                            page.BindData();
                        }
                        break;
                    }
                case "其他收入款":
                    {
                        WeifenLuo.WinFormsUI.Docking.DockContent ct = Portal.gc.MainDialog.ShowContent("其他款项登记", typeof(FrmOtherIncome));

                        FrmOtherIncome page = ct as FrmOtherIncome;
                        if (page != null)
                        {
                            page.cmbOperateType.Text = "其他收入款";
                            page.BindData();
                        }
                        break;
                    }
                case "客户分析报表":
                    {
                        break;
                    }
                case "产品销售报表":
                    {
                        break;
                    }
                case "清洗记录":
                    {
                        // The three after-sale items share one document and form in the same way,
                        // presetting the operation type before rebinding.
                        WeifenLuo.WinFormsUI.Docking.DockContent ct = Portal.gc.MainDialog.ShowContent("维护记录", typeof(FrmMaintenance));

                        FrmMaintenance page = ct as FrmMaintenance;
                        if (page != null)
                        {
                            page.cmbOperateType.Text = "清洗记录";
                            page.BindData();
                        }
                        break;
                    }
                case "客户反馈":
                    {
                        WeifenLuo.WinFormsUI.Docking.DockContent ct = Portal.gc.MainDialog.ShowContent("维护记录", typeof(FrmMaintenance));

                        FrmMaintenance page = ct as FrmMaintenance;
                        if (page != null)
                        {
                            page.cmbOperateType.Text = "客户反馈";
                            page.BindData();
                        }
                        break;
                    }
                case "设备维修":
                    {
                        WeifenLuo.WinFormsUI.Docking.DockContent ct = Portal.gc.MainDialog.ShowContent("维护记录", typeof(FrmMaintenance));

                        FrmMaintenance page = ct as FrmMaintenance;
                        if (page != null)
                        {
                            page.cmbOperateType.Text = "设备维修";
                            page.BindData();
                        }
                        break;
                    }
                case "基本信息管理":
                    {
                        Portal.gc.MainDialog.ShowContent("基本信息管理", typeof(FrmParameters));
                        break;
                    }
                case "权限管理":
                    {
                        try
                        {
                            // Starts a separate executable by a relative file name, so finding it
                            // depends on the process's current directory. Any failure to start,
                            // such as a missing file, shows an error box instead of escaping the
                            // click handler.
                            string path = @"RealWorld.OrderWater.SecurityTool.exe";
                            System.Diagnostics.Process.Start(path);
                        }
                        catch (Exception ex)
                        {
                            MELNEMEX.OrderWater.Commons.MessageUtil.ShowError("文件打开失败");
                        }
                        break;
                    }
                case "操作员登录记录":
                    {
                        Portal.gc.MainDialog.ShowContent("操作人员登录记录", typeof(FrmLogHistroy));
                        break;
                    }               
			}
		}
        #endregion

     
        /// <summary>
		/// 拖动OutlookItem事件
		/// </summary>
		private void OnOutlookBarItemDropped(UtilityLibrary.WinControls.OutlookBarBand band,UtilityLibrary.WinControls.OutlookBarItem item)
		{
			
		}

        #region MainToolWindow_Load

        /// <summary>
        /// Runs once on form Load. Any exception in reading the flag, wiring events or opening the
        /// device is logged and shown as an error status, so the window still loads.
        /// </summary>
        private void MainToolWindow_Load(object sender, EventArgs e)
        {
            string strCallStatus;
            //初使化usb来电
            try
            {
                // If the config value cannot convert to a boolean, Convert.ToBoolean throws and
                // the catch below reports the error status.
                UseCallDevice = Convert.ToBoolean(config.AppConfigGet("UseCallDevice"));
                if (UseCallDevice)
                {
                    InitCallControl();

                    // The ready status is set before the device opens. InitPhonicDevice then
                    // replaces it on success or failure, but if it throws inside its own try, this
                    // status stays shown.
                    strCallStatus = "来电显示设备已就绪";
                    Portal.gc.MainDialog.RefreshComingCallStatus(strCallStatus);
                    InitPhonicDevice();
                }
                else
                {
                    strCallStatus = "来电设备未启用";
                    Portal.gc.MainDialog.RefreshComingCallStatus(strCallStatus);
                }
            }
            catch (Exception ex)
            {
                Commons.LogHelper.Error(ex);
                strCallStatus = "设备未链接(错误)";
                Portal.gc.MainDialog.RefreshComingCallStatus(strCallStatus);
            }
        }
        #endregion


        #region UBOX控制方法
        /// <summary>
		/// 初始化USB设备
		/// </summary>
		public void InitPhonicDevice()
		{
			// The phonicOpen guard makes repeat calls do nothing while the device is open. The
			// channel list is made before OpenDevice, since the boxes raise PLugIn while it opens;
			// the handles are reset on a successful open, and OpenDevice returns 0 on success.
			if ( phonicOpen == false )
			{
				try
				{											
					this.ChannelArray = new ArrayList();
					if ( this.axPhonic_usb1.OpenDevice(0) == 0 )
					{											
					
						this.axPhonic_usb1.OpenLogFile(0);
			
						this.handle1 = -1;
						this.handle2 = -1;
						phonicOpen = true;

                        Commons.LogHelper.Info("USB来电显示打开设备正常!!");
                        string strStatus = "来电显示设备已就绪";
                        Portal.gc.MainDialog.RefreshComingCallStatus(strStatus);
						
					}
                    else
                    {
                        // phonicOpen stays false, so a later InitPhonicDevice call tries the open
                        // again with a new empty channel list.
                        Commons.LogHelper.Info("USB来电显示打开设备失败!!");
                       
                        string strStatus = "来电显示设备未连接";
                        Portal.gc.MainDialog.RefreshComingCallStatus(strStatus);
                    }
				}						
				catch(Exception ex)
                {
                    // Exceptions are only logged here; the status text is left as it was.
                    Commons.LogHelper.Error(ex);
                }
			}
		}
		/// <summary>
		/// 关闭USB设备
		/// </summary>
		public void ClosePhonicDevice()
		{		
			// CloseLogFile runs whether or not the device was open, and any exception is logged
			// rather than thrown.
			try
			{											
				if ( phonicOpen == true )
				{								
					this.axPhonic_usb1.CloseDevice();
					phonicOpen = false;
				}
				this.axPhonic_usb1.CloseLogFile();
			}						
			catch(Exception ex)
            {
                Commons.LogHelper.Error(ex);
            }
		}

		
		/// <summary>
		/// 拨通对方电话
		/// </summary>
		/// <param name="phoneNumber"></param>
		public void DialUpNumber(string phoneNumber)
		{

            // Does nothing when no box is plugged in, the number is null or empty, or the device
            // was never opened (ChannelArray null). Otherwise the digits are sent as DTMF on the
            // first channel only.
            if (this.ChannelArray != null && this.ChannelArray.Count > 0 && !string.IsNullOrEmpty(phoneNumber))
            {
                Channel channel = (Channel)this.ChannelArray[0];

                this.axPhonic_usb1.SendDtmf(channel._handle, phoneNumber);
            }

		}

        /// <summary>
        /// 播放来电音频
        /// </summary>
        private void PlaySound()
        {
            // The path comes from config on each call, and the whole event handler waits until
            // AudioHelper.Play returns.
            string soundFile = config.AppConfigGet("SoundFilePath");
            Commons.AudioHelper.Play(soundFile);
        }

        #endregion


        #region USBPhonic event handlers


		/// <summary>
		/// 获取声道对象
		/// </summary>
		/// <param name="handle"></param>
		/// <returns></returns>
		private Channel GetChannel(int handle)
		{
			// ChannelArray is created just before OpenDevice. Every handler looks up
			// channels here, so a handle that is not in the list gives null and the event is
			// ignored.
			foreach( Channel channel in this.ChannelArray )
			{
				if ( channel._handle == handle )
				{
					return channel;
				}
			}

			return null;
		}
		/// <summary>
		/// 振铃事件
		/// </summary>
		private void axPhonic_usb1_Ring(object sender, AxPHONIC_USBLib._DPhonic_usbEvents_RingEvent e)
		{
            // The sound plays before the handle lookup, so it plays even for a box not in
            // ChannelArray.
            PlaySound();

            Channel channel = GetChannel(e.uboxHandle);

            if (channel != null )
            {
                // The ring count decides when to answer: rings 1 and 2 only count, and at ring 3
                // the line is soft-hooked off and _step set to 1. RingCancel and HangUp reset the
                // count to 0, so the next call starts again at 1.
                channel._ringCount++;

                string strStatus = "振铃 ";
                strStatus += channel._ringCount.ToString();

                    if (channel._ringCount >= 3)
                    {
                        this.axPhonic_usb1.SoftHookoff(channel._handle);
                        channel._step = 1;
                    }
                

            }
		}

		/// <summary>
		/// 来电显示事件
		/// </summary>
		private void axPhonic_usb1_CallId(object sender, AxPHONIC_USBLib._DPhonic_usbEvents_CallIdEvent e)
		{
			// A caller-ID event answers at once, without waiting for three rings. The status line
			// and Portal.gc.DealWithComingCall get the number before the hook-off, and the number
			// is kept for a later missed-call message.
			Channel channel = GetChannel(e.uboxHandle);
			if ( channel != null )
			{
                PlaySound();
               
                lastPhoneNumber = e.callerNumber;

                string strStatus = string.Format("来电号码:{0} 时间:{1}", e.callerNumber, e.callerTime);
                Portal.gc.MainDialog.RefreshComingCallStatus(strStatus);

                Portal.gc.DealWithComingCall(e.callerNumber);
				
				this.axPhonic_usb1.SoftHookoff( channel._handle );
				channel._step = 1;
                
			}

		}

		/// <summary>
		/// 來電插入事件
		/// </summary>
		private void axPhonic_usb1_PLugIn(object sender, AxPHONIC_USBLib._DPhonic_usbEvents_PLugInEvent e)
		{
            PlaySound();

			// The line ID is the list position when the box is plugged in: the first box gets 0
			// and the next gets 1.
			Channel channel = new Channel();			
			channel.Inital( e.uboxHandle, this.ChannelArray.Count );

			int I = this.axPhonic_usb1.GetProductID(e.uboxHandle);
			string status = "";

			// Product IDs 1 to 4 each select a model string, and any other value falls to the
			// default text.
			switch(I)
			{
				case 1:
					status = "FI3102A";
					break;
				case 2:
					status = "FI3002B";
					break;
				case 3:
					status = "FI3001B";
					break;
				case 4:
					status = "FI3101A";
					break;
				default:
					status="unkown product";
					break;
			}

			// Added last, so GetChannel finds this box for every later event on its handle.
			this.ChannelArray.Add(channel);
			
		}


		/// <summary>
		/// 来电拔出事件
		/// </summary>
		private void axPhonic_usb1_PlugOut(object sender, AxPHONIC_USBLib._DPhonic_usbEvents_PlugOutEvent e)
		{
            PlaySound();

			// After removal, further events from this handle are ignored by every handler that
			// uses GetChannel.
			Channel channel = GetChannel(e.uboxHandle);
			if ( channel != null )
			{
				this.ChannelArray.Remove(channel);
			}

		}
		/// <summary>
		/// 来电取消事件
		/// </summary>
		private void axPhonic_usb1_RingCancel(object sender, AxPHONIC_USBLib._DPhonic_usbEvents_RingCancelEvent e)
		{
			// Shows the last stored caller number with the current time as a missed call, then
			// clears the ring count.
			Channel channel = GetChannel(e.uboxHandle);
			if ( channel != null )
			{
                string strStatus = string.Format("未接来电:{0} 时间:{1}", lastPhoneNumber,DateTime.Now.ToShortTimeString());
                Portal.gc.MainDialog.RefreshComingCallStatus(strStatus);

				channel._ringCount=0;					
			}

		}
		/// <summary>
		/// 话机摘机事件
		/// </summary>
		private void axPhonic_usb1_HookOff(object sender, AxPHONIC_USBLib._DPhonic_usbEvents_HookOffEvent e)
		{
			// Sets _bRecording before recording starts, so HangUp knows to stop it. The file path
			// comes from GetFileName, which also creates its folder.
			Channel channel = GetChannel(e.uboxHandle);
			if ( channel != null )
			{
				channel._bRecording = true;		
				String FileName =GetFileName(channel._lineID);
				this.axPhonic_usb1.RecordFile(channel._handle, FileName, 0);//通道录音		
			}
		}
		/// <summary>
		/// 产生录音文件名
		/// </summary>
		/// <param name="lineID"></param>
		/// <returns></returns>
		private String GetFileName(int lineID)
		{
			   
			// Builds two parts from one timestamp. The folder is year\month\day\line, relative to
			// the current directory, and CreateDirectory makes any missing levels and does nothing
			// if it exists. The file name is
			// year-month-day-hour-minute-second-millisecond-line.wav, and the folder path ends
			// with a backslash before the two are joined. Line ID 5 gives "005"; millisecond 7
			// gives "07" and 345 gives "345", since d2 sets only a minimum width.
			String Path, Path1;
			Path = "";
			Path1= "";
			System.DateTime dt = System.DateTime.Now;
			Path  = dt.Year.ToString("d4");
			Path1 = Path;
			Path = Path + "-";			
			Path = Path + dt.Month.ToString("d2");
			Path1 = Path1 + "\\"; 
			Path1 = Path1 + dt.Month.ToString("d2");
			Path = Path + "-";			
			Path = Path + dt.Day.ToString("d2");
			Path1 = Path1 + "\\"; 
			Path1 = Path1 + dt.Day.ToString("d2");
			Path1 = Path1 + "\\"; 
			Path1 = Path1 + lineID.ToString("d3");
			System.IO.Directory.CreateDirectory(Path1);
			Path1 = Path1 + "\\"; 
			Path = Path + "-";			
			Path = Path + dt.Hour.ToString("d2");//小时
			Path = Path + "-";			
			Path = Path + dt.Minute.ToString("d2");
			Path = Path + "-";			
			Path = Path + dt.Second.ToString("d2");
			Path = Path + "-";			
			Path = Path + dt.Millisecond.ToString("d2");
			Path = Path + "-";			
			Path = Path + lineID.ToString("d3");//通道号
			Path = Path + ".wav";				
			
			return( Path1 + Path );
		}
		/// <summary>
		/// 拍机机事件
		/// </summary>
		private void axPhonic_usb1_HangUp(object sender, AxPHONIC_USBLib._DPhonic_usbEvents_HangUpEvent e)
		{
			// The ring count is always reset, but StopRecord runs only if HookOff started a
			// recording, and the flag is cleared so a repeat hang-up does not stop it twice.
			Channel channel = GetChannel(e.uboxHandle);
			if ( channel != null )
			{
				channel._ringCount=0;
								
				if (channel._bRecording == true)
				{
					this.axPhonic_usb1.StopRecord(channel._handle);//通道录音结束挂机时停止
					channel._bRecording = false;
				}
			}
		}
		/// <summary>
		/// 按键事件
		/// </summary>
		private void axPhonic_usb1_DtmfKey(object sender, AxPHONIC_USBLib._DPhonic_usbEvents_DtmfKeyEvent e)
		{
			// Each key code is cast to a char and appended to the channel's _strDTMF string, so it
			// grows with every key pressed on that line.
			Channel channel = GetChannel(e.uboxHandle);
			if ( channel != null )
			{
				channel._strDTMF = channel._strDTMF + (char) e.dtmfCode;
			}
		}
        #endregion

        #region 引用的代码
        /// <summary>
        /// components owns the two image lists. The device control is a child of panel1, so
        /// base.Dispose disposes it with the control tree.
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
		/// Designer setup. It loads icons and the device control's state from resources and makes
		/// the window dockable on any side or floating. HideOnClose means closing the window only
		/// hides it, so the device and channel list stay alive. It also attaches Load, where device
		/// setup begins.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainToolWindow));
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.axPhonic_usb1 = new AxPHONIC_USBLib.AxPhonic_usb();
            this.imageList_BasicInfo = new System.Windows.Forms.ImageList(this.components);
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axPhonic_usb1)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "Writing.ico");
            this.imageList.Images.SetKeyName(1, "Customer2.png");
            this.imageList.Images.SetKeyName(2, "Product.png");
            this.imageList.Images.SetKeyName(3, "Stock2.ICO");
            this.imageList.Images.SetKeyName(4, "Computer.GIF");
            this.imageList.Images.SetKeyName(5, "Statics.gif");
            this.imageList.Images.SetKeyName(6, "emergency.ico");
            this.imageList.Images.SetKeyName(7, "clock.ico");
            this.imageList.Images.SetKeyName(8, "Security2.ICO");
            this.imageList.Images.SetKeyName(9, "note.ico");
            this.imageList.Images.SetKeyName(10, "dollar.ico");
            this.imageList.Images.SetKeyName(11, "0045.ICO");
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.axPhonic_usb1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(192, 493);
            this.panel1.TabIndex = 0;
            // 
            // axPhonic_usb1
            // 
            this.axPhonic_usb1.Enabled = true;
            this.axPhonic_usb1.Location = new System.Drawing.Point(21, 56);
            this.axPhonic_usb1.Name = "axPhonic_usb1";
            this.axPhonic_usb1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axPhonic_usb1.OcxState")));
            this.axPhonic_usb1.Size = new System.Drawing.Size(64, 52);
            this.axPhonic_usb1.TabIndex = 0;
            // 
            // imageList_BasicInfo
            // 
            this.imageList_BasicInfo.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_BasicInfo.ImageStream")));
            this.imageList_BasicInfo.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_BasicInfo.Images.SetKeyName(0, "resource1.ico");
            this.imageList_BasicInfo.Images.SetKeyName(1, "resource2.ico");
            this.imageList_BasicInfo.Images.SetKeyName(2, "53.ico");
            this.imageList_BasicInfo.Images.SetKeyName(3, "meeting.ico");
            this.imageList_BasicInfo.Images.SetKeyName(4, "User.gif");
            this.imageList_BasicInfo.Images.SetKeyName(5, "0045.ICO");
            this.imageList_BasicInfo.Images.SetKeyName(6, "Setting.ico");
            this.imageList_BasicInfo.Images.SetKeyName(7, "on-hold.ico");
            // 
            // MainToolWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(192, 493);
            this.Controls.Add(this.panel1);
            this.DockAreas = ((WeifenLuo.WinFormsUI.Docking.DockAreas)(((((WeifenLuo.WinFormsUI.Docking.DockAreas.Float | WeifenLuo.WinFormsUI.Docking.DockAreas.DockLeft) 
            | WeifenLuo.WinFormsUI.Docking.DockAreas.DockRight) 
            | WeifenLuo.WinFormsUI.Docking.DockAreas.DockTop) 
            | WeifenLuo.WinFormsUI.Docking.DockAreas.DockBottom)));
            this.HideOnClose = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainToolWindow";
            this.ShowHint = WeifenLuo.WinFormsUI.Docking.DockState.DockLeft;
            this.TabText = "工具窗口";
            this.Text = "工具窗口";
            this.Load += new System.EventHandler(this.MainToolWindow_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.axPhonic_usb1)).EndInit();
            this.ResumeLayout(false);

		}

        #endregion
       
	}

    










    #region CListItem示列
    /// <summary>
    /// 示列
    /// </summary>
    public class CListItem
    {
        /// <summary>
        /// Holds the shown text, which ToString returns, so list controls that show ToString
        /// display it.
        /// </summary>
        private string text;
        private string value;

        public CListItem(string text, string value)
        {
            this.text = text;
            this.value = value;
        }
        /// <summary>
        /// With a single argument, the text is used for the value too, so Text and Value start out
        /// equal.
        /// </summary>
        public CListItem(string text)
        {
            this.text = text;
            this.value = text;
        }

        /// <summary>
        /// 环境
        /// </summary>
        public string Text
        {
            set { this.text = value; }
            get { return text; }
        }

        /// <summary>
        /// 环境值
        /// </summary>
        public string Value
        {
            set { this.value = value; }
            get { return this.value; }
        }

        /// <summary>
        /// 获取环境
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Throws NullReferenceException if Text is null, e.g. after new CListItem(null).
            return Text.ToString();
        }

    }
    #endregion
}

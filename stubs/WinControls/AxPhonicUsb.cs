// Stand-in for AxPHONIC_USBLib.AxPhonic_usb, the ActiveX wrapper of the "UBOX" USB caller-ID box,
// which no registry serves (and whose device cannot be had here). Only the members the ServerSide
// files use (MainToolWindow.cs): the designer's OcxState and ISupportInitialize calls, the device
// methods, and the box's events with their handler delegates and event classes.
//
// It is a plain, invisible Control. With no device, every method reports failure: OpenDevice
// returns -1 (MainToolWindow treats anything but 0 as "not connected"), the others return -1 and
// do nothing. Tests can stand in for the box: SimulateDevice makes OpenDevice and the other
// methods succeed (returning 0), CallLog records the method calls, AttachedBoxes lists the boxes
// that OpenDevice announces with PLugIn while it opens, and the Raise... methods raise each event
// as the box would.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace AxPHONIC_USBLib
{
    public delegate void _DPhonic_usbEvents_PLugInEventHandler(object sender, _DPhonic_usbEvents_PLugInEvent e);

    public delegate void _DPhonic_usbEvents_PlugOutEventHandler(object sender, _DPhonic_usbEvents_PlugOutEvent e);

    public delegate void _DPhonic_usbEvents_RingEventHandler(object sender, _DPhonic_usbEvents_RingEvent e);

    public delegate void _DPhonic_usbEvents_RingCancelEventHandler(object sender, _DPhonic_usbEvents_RingCancelEvent e);

    public delegate void _DPhonic_usbEvents_CallIdEventHandler(object sender, _DPhonic_usbEvents_CallIdEvent e);

    public delegate void _DPhonic_usbEvents_HangUpEventHandler(object sender, _DPhonic_usbEvents_HangUpEvent e);

    public delegate void _DPhonic_usbEvents_HookOffEventHandler(object sender, _DPhonic_usbEvents_HookOffEvent e);

    public delegate void _DPhonic_usbEvents_DtmfKeyEventHandler(object sender, _DPhonic_usbEvents_DtmfKeyEvent e);

    public delegate void _DPhonic_usbEvents_DeviceAlarmEventHandler(object sender, _DPhonic_usbEvents_DeviceAlarmEvent e);

    public delegate void _DPhonic_usbEvents_DeviceErrorEventHandler(object sender, _DPhonic_usbEvents_DeviceErrorEvent e);

    /// <summary>A box was plugged in.</summary>
    public class _DPhonic_usbEvents_PLugInEvent
    {
        public int uboxHandle;

        public _DPhonic_usbEvents_PLugInEvent(int uboxHandle)
        {
            this.uboxHandle = uboxHandle;
        }
    }

    /// <summary>A box was unplugged.</summary>
    public class _DPhonic_usbEvents_PlugOutEvent
    {
        public int uboxHandle;

        public _DPhonic_usbEvents_PlugOutEvent(int uboxHandle)
        {
            this.uboxHandle = uboxHandle;
        }
    }

    /// <summary>The line rings (once per ring).</summary>
    public class _DPhonic_usbEvents_RingEvent
    {
        public int uboxHandle;

        public _DPhonic_usbEvents_RingEvent(int uboxHandle)
        {
            this.uboxHandle = uboxHandle;
        }
    }

    /// <summary>The caller hung up before the call was answered.</summary>
    public class _DPhonic_usbEvents_RingCancelEvent
    {
        public int uboxHandle;

        public _DPhonic_usbEvents_RingCancelEvent(int uboxHandle)
        {
            this.uboxHandle = uboxHandle;
        }
    }

    /// <summary>The caller's number arrived.</summary>
    public class _DPhonic_usbEvents_CallIdEvent
    {
        public int uboxHandle;
        public string callerNumber;
        public string callerTime;

        public _DPhonic_usbEvents_CallIdEvent(int uboxHandle, string callerNumber, string callerTime)
        {
            this.uboxHandle = uboxHandle;
            this.callerNumber = callerNumber;
            this.callerTime = callerTime;
        }
    }

    /// <summary>The line was hung up.</summary>
    public class _DPhonic_usbEvents_HangUpEvent
    {
        public int uboxHandle;

        public _DPhonic_usbEvents_HangUpEvent(int uboxHandle)
        {
            this.uboxHandle = uboxHandle;
        }
    }

    /// <summary>The line went off hook.</summary>
    public class _DPhonic_usbEvents_HookOffEvent
    {
        public int uboxHandle;

        public _DPhonic_usbEvents_HookOffEvent(int uboxHandle)
        {
            this.uboxHandle = uboxHandle;
        }
    }

    /// <summary>A telephone key was pressed; dtmfCode is the key's character code.</summary>
    public class _DPhonic_usbEvents_DtmfKeyEvent
    {
        public int uboxHandle;
        public int dtmfCode;

        public _DPhonic_usbEvents_DtmfKeyEvent(int uboxHandle, int dtmfCode)
        {
            this.uboxHandle = uboxHandle;
            this.dtmfCode = dtmfCode;
        }
    }

    /// <summary>The box reports an alarm; param is the alarm code.</summary>
    public class _DPhonic_usbEvents_DeviceAlarmEvent
    {
        public int uboxHandle;
        public int param;

        public _DPhonic_usbEvents_DeviceAlarmEvent(int uboxHandle, int param)
        {
            this.uboxHandle = uboxHandle;
            this.param = param;
        }
    }

    /// <summary>The box reports an error.</summary>
    public class _DPhonic_usbEvents_DeviceErrorEvent
    {
        public int uboxHandle;

        public _DPhonic_usbEvents_DeviceErrorEvent(int uboxHandle)
        {
            this.uboxHandle = uboxHandle;
        }
    }

    public class AxPhonic_usb : Control, ISupportInitialize
    {
        private const int Failure = -1;
        private const int Success = 0;

        private readonly List<string> callLog = new List<string>();
        private readonly List<int> attachedBoxes = new List<int>();

        public AxPhonic_usb()
        {
            SimulatedProductID = Failure;
        }

        public event _DPhonic_usbEvents_PLugInEventHandler PLugIn;

        public event _DPhonic_usbEvents_PlugOutEventHandler PlugOut;

        public event _DPhonic_usbEvents_RingEventHandler Ring;

        public event _DPhonic_usbEvents_RingCancelEventHandler RingCancel;

        public event _DPhonic_usbEvents_CallIdEventHandler CallId;

        public event _DPhonic_usbEvents_HangUpEventHandler HangUp;

        public event _DPhonic_usbEvents_HookOffEventHandler HookOff;

        public event _DPhonic_usbEvents_DtmfKeyEventHandler DtmfKey;

        public event _DPhonic_usbEvents_DeviceAlarmEventHandler DeviceAlarm;

        public event _DPhonic_usbEvents_DeviceErrorEventHandler DeviceError;

        /// <summary>The ActiveX control's saved state, as the designer sets it; kept, not used.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AxHost.State OcxState { get; set; }

        /// <summary>Test hook: act as if a box were attached (methods succeed and return 0).</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool SimulateDevice { get; set; }

        /// <summary>Test hook: what GetProductID returns while SimulateDevice is on.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SimulatedProductID { get; set; }

        /// <summary>Test hook: the device methods called, oldest first, e.g. "SoftHookoff(1)".</summary>
        [Browsable(false)]
        public IList<string> CallLog
        {
            get { return callLog; }
        }

        /// <summary>Test hook: the handles that OpenDevice raises PLugIn for while SimulateDevice is on.</summary>
        [Browsable(false)]
        public IList<int> AttachedBoxes
        {
            get { return attachedBoxes; }
        }

        #region ISupportInitialize

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        #endregion

        #region device methods

        /// <summary>Opens the box; 0 on success. With no box attached: -1.</summary>
        public int OpenDevice(int reserved)
        {
            int result = Call("OpenDevice(" + reserved + ")");
            if (SimulateDevice)
            {
                foreach (int uboxHandle in attachedBoxes)
                {
                    RaisePLugIn(uboxHandle);
                }
            }
            return result;
        }

        public int CloseDevice()
        {
            return Call("CloseDevice()");
        }

        public int OpenLogFile(int level)
        {
            return Call("OpenLogFile(" + level + ")");
        }

        public int CloseLogFile()
        {
            return Call("CloseLogFile()");
        }

        /// <summary>Identifies the box model (1..4 are known models). With no box attached: -1.</summary>
        public int GetProductID(int uboxHandle)
        {
            callLog.Add("GetProductID(" + uboxHandle + ")");
            return SimulateDevice ? SimulatedProductID : Failure;
        }

        /// <summary>Picks the line up.</summary>
        public int SoftHookoff(int uboxHandle)
        {
            return Call("SoftHookoff(" + uboxHandle + ")");
        }

        /// <summary>Dials the given digits on the line.</summary>
        public int SendDtmf(int uboxHandle, string dtmf)
        {
            return Call("SendDtmf(" + uboxHandle + "," + dtmf + ")");
        }

        /// <summary>Records the line to a wave file.</summary>
        public int RecordFile(int uboxHandle, string fileName, int mode)
        {
            return Call("RecordFile(" + uboxHandle + "," + fileName + "," + mode + ")");
        }

        public int StopRecord(int uboxHandle)
        {
            return Call("StopRecord(" + uboxHandle + ")");
        }

        private int Call(string description)
        {
            callLog.Add(description);
            return SimulateDevice ? Success : Failure;
        }

        #endregion

        #region raising the box's events (test hooks)

        public void RaisePLugIn(int uboxHandle)
        {
            _DPhonic_usbEvents_PLugInEventHandler handler = PLugIn;
            if (handler != null)
            {
                handler(this, new _DPhonic_usbEvents_PLugInEvent(uboxHandle));
            }
        }

        public void RaisePlugOut(int uboxHandle)
        {
            _DPhonic_usbEvents_PlugOutEventHandler handler = PlugOut;
            if (handler != null)
            {
                handler(this, new _DPhonic_usbEvents_PlugOutEvent(uboxHandle));
            }
        }

        public void RaiseRing(int uboxHandle)
        {
            _DPhonic_usbEvents_RingEventHandler handler = Ring;
            if (handler != null)
            {
                handler(this, new _DPhonic_usbEvents_RingEvent(uboxHandle));
            }
        }

        public void RaiseRingCancel(int uboxHandle)
        {
            _DPhonic_usbEvents_RingCancelEventHandler handler = RingCancel;
            if (handler != null)
            {
                handler(this, new _DPhonic_usbEvents_RingCancelEvent(uboxHandle));
            }
        }

        public void RaiseCallId(int uboxHandle, string callerNumber, string callerTime)
        {
            _DPhonic_usbEvents_CallIdEventHandler handler = CallId;
            if (handler != null)
            {
                handler(this, new _DPhonic_usbEvents_CallIdEvent(uboxHandle, callerNumber, callerTime));
            }
        }

        public void RaiseHangUp(int uboxHandle)
        {
            _DPhonic_usbEvents_HangUpEventHandler handler = HangUp;
            if (handler != null)
            {
                handler(this, new _DPhonic_usbEvents_HangUpEvent(uboxHandle));
            }
        }

        public void RaiseHookOff(int uboxHandle)
        {
            _DPhonic_usbEvents_HookOffEventHandler handler = HookOff;
            if (handler != null)
            {
                handler(this, new _DPhonic_usbEvents_HookOffEvent(uboxHandle));
            }
        }

        public void RaiseDtmfKey(int uboxHandle, int dtmfCode)
        {
            _DPhonic_usbEvents_DtmfKeyEventHandler handler = DtmfKey;
            if (handler != null)
            {
                handler(this, new _DPhonic_usbEvents_DtmfKeyEvent(uboxHandle, dtmfCode));
            }
        }

        public void RaiseDeviceAlarm(int uboxHandle, int param)
        {
            _DPhonic_usbEvents_DeviceAlarmEventHandler handler = DeviceAlarm;
            if (handler != null)
            {
                handler(this, new _DPhonic_usbEvents_DeviceAlarmEvent(uboxHandle, param));
            }
        }

        public void RaiseDeviceError(int uboxHandle)
        {
            _DPhonic_usbEvents_DeviceErrorEventHandler handler = DeviceError;
            if (handler != null)
            {
                handler(this, new _DPhonic_usbEvents_DeviceErrorEvent(uboxHandle));
            }
        }

        #endregion
    }
}

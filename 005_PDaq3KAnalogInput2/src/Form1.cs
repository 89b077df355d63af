/*
 * Lets the user open one data acquisition device, configure four differential analog inputs, three
 * set points and digital ports, and then show the newest acquired scan in a list view. The buttons
 * enable each other in a fixed order. Select opens the device and enables Setup. Setup builds the
 * scan list and enables Start. Start arms the acquisition and enables the timer, and Stop disarms
 * it and re-enables Setup. The fields hold the acquisition objects that these handlers share, and
 * the scan list's Count sets both the number of display rows and how many values each timer tick
 * reads.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
namespace PDaq3KAnalogInput2;
 
/* Example to illustrate configuring analog input channels and have the data display to a Windows form. */

    
public class Form1 : Form {

    /// <summary>
    /// Created in the constructor; DaqExit closes it and sets it to null before ending the program.
    /// </summary>
    private DAQCOMLib.DaqSystem pSys;
    /// <summary>
    /// Created from pSys; its Config, DataStore, Starts and Stops are used by every later step.
    /// </summary>
    private DAQCOMLib.Acq pAcq;
    /// <summary>
    /// Device list from the acquisition, indexed from 1, used both to fill the combo box and to
    /// open the chosen device.
    /// </summary>
    private DAQCOMLib.AvailableDevices pSysDevices;
    private DAQCOMLib.Devices pDevs;
    /// <summary>
    /// Assigned in SelectDevice_Click before the type check, but opened only if its type is one of
    /// the three accepted ones.
    /// </summary>
    private DAQCOMLib.Device pDev;
    private DAQCOMLib.Config pConfig;
    /// <summary>
    /// Scan list of pConfig; Setup fills it, and MakeDisplayChannels and Timer1_Tick read its
    /// Count.
    /// </summary>
    private DAQCOMLib.ScanList pScanList;
    private DAQCOMLib.AnalogInput pAnalogInput;
    private DAQCOMLib.AnalogInputs pAnalogInputs;
    private DAQCOMLib.AvailableBaseChannels pAvailableChannels;
    private DAQCOMLib.BaseChannel pBaseChannel;

    // Interface Definitions
    private DAQCOMLib.Daq3xxx Daq3000;
    /// <summary>
    /// Set true only after pDev.Open succeeds, so DaqExit closes the device only when it was really
    /// opened.
    /// </summary>
    private bool DEV;
    /// <summary>
    /// Reused for each of the three set points added in Init_Click; afterwards it refers to the
    /// last one.
    /// </summary>
    private DAQCOMLib.SetPoint SP1;
    private DAQCOMLib.Port pPortC;
    private DAQCOMLib.DigitalIO pDIO;
    /// <summary>
    /// Set point status bits; Setup adds them as the last scan list entry.
    /// </summary>
    private DAQCOMLib.DigitalIO pSpStat;
    private DAQCOMLib.Port pPort;

    // Last number of available scans seen by the timer.
    private long MyLastScanCount;

    /// <summary>
    /// InitializeComponent must run first because the device loop below fills DevicesCombo, which
    /// it creates.
    /// </summary>
    public Form1()
    {
      InitializeComponent();

      // Create the system and acquisition objects.
      pSys = new DAQCOMLib.DaqSystemClass();
      // Config and ScanList are read from the new acquisition, so this Add must come before the
      // next two lines.
      pAcq = pSys.Add();
      pConfig = pAcq.Config;
      pScanList = pConfig.ScanList;
      pSysDevices = pAcq.AvailableDevices;
      DEV = false;

      // Size the data store buffer.
      pAcq.DataStore.AutoSizeBuffers = false;
      // With auto sizing turned off, the data store keeps this fixed size of 100000 scans.
      pAcq.DataStore.BufferSizeInScans = 100000;
      // The timer only peeks at the newest scan, so it does not depend on older scans that an
      // overrun would overwrite.
      pAcq.DataStore.IgnoreDataStoreOverruns = true;

      // Fill the combobox with the available devices.
      long DevCount = pSysDevices.Count;
      // The device collection starts at index 1, so with two devices the combo items 0 and 1 come
      // from devices 1 and 2.
      for (long i = 1L; i <= DevCount; i++)
      {
        DevicesCombo.Items.Add(pSysDevices[(int)i].Name);
      }

      // With no devices found the combo box stays empty and nothing is selected.
      if (DevCount > 0)
        DevicesCombo.SelectedIndex = 0;
    }

    //Form overrides dispose to clean up the component list.
    protected override void Dispose(bool disposing)
    {
      // Disposes designer components only on an explicit dispose; the acquisition objects are
      // closed separately in DaqExit.
      if (disposing)
      {
        if (components != null)
          components.Dispose();
      }
      base.Dispose(disposing);
    }
        
    //Required by the Windows Form Designer
    private IContainer components;

    //NOTE: The following procedure is required by the Windows Form Designer
    //It can be modified using the Windows Form Designer.  
    //Do not modify it using the code editor.

    private GroupBox _GroupBox1;

    /// <summary>
    /// Designer-style property; the setter takes the instance lock via Synchronized.
    /// </summary>
    internal virtual GroupBox GroupBox1
    {
        get
        {
            return _GroupBox1;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            _GroupBox1 = value;
        }
    }

    private ComboBox _DevicesCombo;

    internal virtual ComboBox DevicesCombo
    {
        get
        {
            return _DevicesCombo;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            _DevicesCombo = value;
        }
    }

    private Button _SelectDevice;

    internal virtual Button SelectDevice
    {
        get
        {
            return _SelectDevice;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            // Moves the Click handler from the old button to the new one, so the assignment in
            // InitializeComponent is what wires SelectDevice_Click.
            EventHandler handler = SelectDevice_Click;
            if (_SelectDevice != null)
            {
                _SelectDevice.Click -= handler;
            }

            _SelectDevice = value;
            if (_SelectDevice != null)
            {
                _SelectDevice.Click += handler;
            }
        }
    }

    private GroupBox _GroupBox2;

    internal virtual GroupBox GroupBox2
    {
        get
        {
            return _GroupBox2;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            _GroupBox2 = value;
        }
    }

    private TextBox _TextBox2;

    internal virtual TextBox TextBox2
    {
        get
        {
            return _TextBox2;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            _TextBox2 = value;
        }
    }

    private Label _Label2;

    internal virtual Label Label2
    {
        get
        {
            return _Label2;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            _Label2 = value;
        }
    }

    private StatusBar _Status;

    internal virtual StatusBar Status
    {
        get
        {
            return _Status;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            _Status = value;
        }
    }

    private Button _ExitButton;

    internal virtual Button ExitButton
    {
        get
        {
            return _ExitButton;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            EventHandler handler = ExitButton_Click;
            if (_ExitButton != null)
            {
                _ExitButton.Click -= handler;
            }

            _ExitButton = value;
            if (_ExitButton != null)
            {
                _ExitButton.Click += handler;
            }
        }
    }

    private Button _DaqStart;

    internal virtual Button DaqStart
    {
        get
        {
            return _DaqStart;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            EventHandler handler = DaqStart_Click;
            if (_DaqStart != null)
            {
                _DaqStart.Click -= handler;
            }

            _DaqStart = value;
            if (_DaqStart != null)
            {
                _DaqStart.Click += handler;
            }
        }
    }

    private ListView _List;

    internal virtual ListView List
    {
        get
        {
            return _List;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            _List = value;
        }
    }

    private Button _Init;

    internal virtual Button Init
    {
        get
        {
            return _Init;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            EventHandler handler = Init_Click;
            if (_Init != null)
            {
                _Init.Click -= handler;
            }

            _Init = value;
            if (_Init != null)
            {
                _Init.Click += handler;
            }
        }
    }

    private Timer _Timer1;

    internal virtual Timer Timer1
    {
        get
        {
            return _Timer1;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            // Wires Timer1_Tick the same way; the timer is created disabled and runs only between
            // Start and Stop.
            EventHandler handler = Timer1_Tick;
            if (_Timer1 != null)
            {
                _Timer1.Tick -= handler;
            }

            _Timer1 = value;
            if (_Timer1 != null)
            {
                _Timer1.Tick += handler;
            }
        }
    }

    private Button _DaqStop;

    internal virtual Button DaqStop
    {
        get
        {
            return _DaqStop;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            EventHandler handler = DaqStop_Click;
            if (_DaqStop != null)
            {
                _DaqStop.Click -= handler;
            }

            _DaqStop = value;
            if (_DaqStop != null)
            {
                _DaqStop.Click += handler;
            }
        }
    }

    /// <summary>
    /// Builds the controls through the properties so their handlers get attached. Setup, Start and
    /// Stop start disabled, which enforces the button order. The timer ticks every 10 ms, and the
    /// scan rate box defaults to "10".
    /// </summary>
    [DebuggerStepThrough]
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        GroupBox1 = new System.Windows.Forms.GroupBox();
        SelectDevice = new System.Windows.Forms.Button();
        DevicesCombo = new System.Windows.Forms.ComboBox();
        GroupBox2 = new System.Windows.Forms.GroupBox();
        Label2 = new System.Windows.Forms.Label();
        ExitButton = new System.Windows.Forms.Button();
        DaqStop = new System.Windows.Forms.Button();
        DaqStart = new System.Windows.Forms.Button();
        Init = new System.Windows.Forms.Button();
        TextBox2 = new System.Windows.Forms.TextBox();
        Status = new System.Windows.Forms.StatusBar();
        List = new System.Windows.Forms.ListView();
        Timer1 = new System.Windows.Forms.Timer(components);
        GroupBox1.SuspendLayout();
        GroupBox2.SuspendLayout();
        SuspendLayout();
        //
        //GroupBox1
        //
        GroupBox1.Controls.AddRange(new Control[] { SelectDevice, DevicesCombo });
        GroupBox1.Location = new Point(496, 24);
        GroupBox1.Name = "GroupBox1";
        GroupBox1.Size = new Size(192, 96);
        GroupBox1.TabIndex = 0;
        GroupBox1.TabStop = false;
        GroupBox1.Text = "System Devices";
        //
        //SelectDevice
        //
        SelectDevice.Location = new Point(80, 56);
        SelectDevice.Name = "SelectDevice";
        SelectDevice.Size = new Size(96, 24);
        SelectDevice.TabIndex = 1;
        SelectDevice.Text = "Select";
        //
        //DevicesCombo
        //
        DevicesCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        DevicesCombo.Location = new Point(24, 16);
        DevicesCombo.Name = "DevicesCombo";
        DevicesCombo.Size = new Size(152, 21);
        DevicesCombo.TabIndex = 0;
        //
        //GroupBox2
        //
        GroupBox2.Controls.AddRange(new Control[] { Label2, ExitButton, DaqStop, DaqStart, Init, TextBox2 });
        GroupBox2.Location = new Point(504, 152);
        GroupBox2.Name = "GroupBox2";
        GroupBox2.Size = new Size(192, 352);
        GroupBox2.TabIndex = 1;
        GroupBox2.TabStop = false;
        GroupBox2.Text = "Configuration";
        //
        //Label2
        //
        Label2.Location = new Point(24, 24);
        Label2.Name = "Label2";
        Label2.Size = new Size(88, 16);
        Label2.TabIndex = 8;
        Label2.Text = "Scan Rate (Hz)";
        //
        //ExitButton
        //
        ExitButton.Location = new Point(64, 304);
        ExitButton.Name = "ExitButton";
        ExitButton.Size = new Size(112, 24);
        ExitButton.TabIndex = 6;
        ExitButton.Text = "Exit";
        //
        //DaqStop
        //
        DaqStop.Enabled = false;
        DaqStop.Location = new Point(64, 256);
        DaqStop.Name = "DaqStop";
        DaqStop.Size = new Size(112, 24);
        DaqStop.TabIndex = 5;
        DaqStop.Text = "Stop";
        //
        //DaqStart
        //
        DaqStart.Enabled = false;
        DaqStart.Location = new Point(64, 224);
        DaqStart.Name = "DaqStart";
        DaqStart.Size = new Size(112, 24);
        DaqStart.TabIndex = 4;
        DaqStart.Text = "Start";
        //
        //Init
        //
        Init.Enabled = false;
        Init.Location = new Point(64, 56);
        Init.Name = "Init";
        Init.Size = new Size(112, 24);
        Init.TabIndex = 2;
        Init.Text = "Setup";
        //
        //TextBox2
        //
        TextBox2.Location = new Point(128, 24);
        TextBox2.Name = "TextBox2";
        TextBox2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
        TextBox2.Size = new Size(48, 20);
        TextBox2.TabIndex = 1;
        TextBox2.Text = "10";
        //
        //Status
        //
        Status.Location = new Point(0, 517);
        Status.Name = "Status";
        Status.Size = new Size(704, 24);
        Status.TabIndex = 2;
        Status.Text = "Status";
        //
        //List
        //
        List.Location = new Point(16, 24);
        List.Name = "List";
        List.Size = new Size(472, 472);
        List.TabIndex = 3;
        //
        //Timer1
        //
        Timer1.Interval = 10;
        //
        //Form1
        //
        AutoScaleBaseSize = new Size(5, 13);
        ClientSize = new Size(704, 541);
        Controls.AddRange(new Control[] { List, Status, GroupBox2, GroupBox1 });
        Name = "Form1";
        Text = "PersonalDaq/3000 Series Analog Input Example";
        GroupBox1.ResumeLayout(false);
        GroupBox2.ResumeLayout(false);
        ResumeLayout(false);

    }

    /// <summary>
    /// Windows Forms needs a single-threaded apartment; Run pumps messages until the form closes or
    /// EndApp ends the process.
    /// </summary>
    [STAThread()]
    public static void Main()
    {
      Application.Run(new Form1());
    }
    // Name: Form1.cs
    // Purpose: This program configures and initializes the engine and then acquires analog input using
    // the configured scan list.  The data is displayed onto the form.
    //
    // Demo Functions: DaqSystem, Acq, Config

    // ****************************************************************
    // SelectDevice_Click: Opens the device selected in the combobox.

    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
    private void SelectDevice_Click(object sender, EventArgs e)
    {
      long DevIndex;

      try
      {
        // The combo box index starts at 0 and the device index at 1, so item 0 opens device 1.
        // With no selection the index is -1 and 0 is passed; any exception goes to the catch,
        // which ends the application.
        DevIndex = DevicesCombo.SelectedIndex;
        pDev = (DAQCOMLib.Device)pSysDevices.CreateFromIndex((int)(DevIndex + 1L));
        // Only the three listed device types continue. Any other type shows a message and returns
        // before Open, leaving DEV false and Setup disabled.
        switch (pDev.DeviceType)
        {
          case DAQCOMLib.DeviceType.dtPersonalDaq3001:
          case DAQCOMLib.DeviceType.dtPersonalDaq3002:
          case DAQCOMLib.DeviceType.dtPersonalDaq3003:
            {
              break;
            }

          default:
            {
              Interaction.MsgBox("This examples works the PDaq3000 series device only!");
              return;
            }
        }

        pDev.Open();
        // The Daq3xxx interface gives access to SetPoints, which Init_Click uses.
        Daq3000 = (DAQCOMLib.Daq3xxx)pDev;
        DEV = true;
        pAnalogInputs = pDev.AnalogInputs;
        // Set before arming so that the timer's peek reads the newest data.
        pAcq.DataStore.PeekNewest = true;
        List.View = View.Details;
        Init.Enabled = true;
        // Disabled so the same device cannot be opened a second time.
        SelectDevice.Enabled = false;
      }
      catch (Exception ex)
      {
        // Sets up Err() so its Description carries the exception message, shows it, and then ends
        // the application.
        ProjectData.SetProjectError(ex);
        Interaction.MsgBox(Information.Err().Description, MsgBoxStyle.Critical, "Device Selection");
        ProjectData.EndApp();
        ProjectData.ClearProjectError();
      }
    }

    // ****************************************************************
    // Init_Click: Intializes the data aquisition system analog input scanlist
    //             set_points, and the digital I/O to monitor the set points.


    private void Init_Click(object sender, EventArgs e)
    {
      // The steps must stay in this order: set points need the analog inputs, and the display
      // needs the finished scan list.
      try
      {
        // In this Init function we will do the indended and Add the needed
        // analog channel, make one a set_point, AND attach a digital set point status event.
        // Clear out any previous config objects.

        pAnalogInputs.RemoveAll();
        // Emptying inputs, set points and digital IOs lets Setup run again after Stop without
        // adding to the old objects.
        Daq3000.SetPoints.RemoveAll();
        pDev.DigitalIOs.RemoveAll();

        // Set the scan count and rate.
        pConfig.ScanCount = 10;
        // Val parses leading numeric text; "10" gives 10 Hz, and text with no leading number gives
        // 0.
        pConfig.ScanRate = (float)Conversion.Val(TextBox2.Text);

        // Add the needed objects.
        pAvailableChannels = pDev.AvailableBaseChannels;
        // Each of the four inputs below uses available base channel 1 (the collection starts at
        // index 1).
        pBaseChannel = pAvailableChannels[1];

        // Each input's first channel is named and added to the scan list, so the first four scan
        // entries are analog readings.
        pAnalogInput = (DAQCOMLib.AnalogInput)pAnalogInputs.Add(DAQCOMLib.AnalogInputType.daqDifferential, pBaseChannel.BaseChannel, DAQCOMLib.DeviceModulePosition.dpModuleFixed);
        pAnalogInput.Channels[1].Name = "Channel 1";
        pAnalogInput.Channels[1].AddToScanList();

        // Add the 2nd analog channel.
        pBaseChannel = pAvailableChannels[1];

        pAnalogInput = (DAQCOMLib.AnalogInput)pAnalogInputs.Add(DAQCOMLib.AnalogInputType.daqDifferential, pBaseChannel.BaseChannel, DAQCOMLib.DeviceModulePosition.dpModuleFixed);
        pAnalogInput.Channels[1].AddToScanList();

        pAnalogInput.Channels[1].Name = "Channel 2";

        // Add the 3rd analog channel.
        pBaseChannel = pAvailableChannels[1];

        pAnalogInput = (DAQCOMLib.AnalogInput)pAnalogInputs.Add(DAQCOMLib.AnalogInputType.daqDifferential, pBaseChannel.BaseChannel, DAQCOMLib.DeviceModulePosition.dpModuleFixed);
        pAnalogInput.Channels[1].AddToScanList();
        pAnalogInput.Channels[1].Name = "Channel 3";

        // Add the 4th analog channel.
        pBaseChannel = pAvailableChannels[1];

        pAnalogInput = (DAQCOMLib.AnalogInput)pAnalogInputs.Add(DAQCOMLib.AnalogInputType.daqDifferential, pBaseChannel.BaseChannel, DAQCOMLib.DeviceModulePosition.dpModuleFixed);
        pAnalogInput.Channels[1].AddToScanList();
        pAnalogInput.Channels[1].Name = "Channel 4";

        // The first set point watches input 1 with a less-or-equal test between limits 1.2 and
        // 2.2, and writes to digital port 1 under mask 1 with values 1 and 0.
        SP1 = Daq3000.SetPoints.Add();
        SP1.InputChannel = pAnalogInputs[1].Channels[1];
        SP1.Criteria = DAQCOMLib.DeviceSetPointCriteria.daqLE;
        SP1.EvaluateHighWord = false;
        SP1.LimitB = 1.2f;
        SP1.LimitA = 2.2f;
        SP1.OutputChannel = DAQCOMLib.DeviceSetPointOutput.daqSetDigitalPort1;
        SP1.OutputMask1 = 1f;
        SP1.OutputValue1 = 1f;
        SP1.OutputMask2 = 1f;
        SP1.OutputValue2 = 0f;

        // The second set point watches the same channel with limits 3.1 and 4.1 and mask 2. The
        // channel is added to the scan list again here.
        SP1 = Daq3000.SetPoints.Add();
        SP1.InputChannel = pAnalogInputs[1].Channels[1];
        pAnalogInputs[1].Channels[1].AddToScanList();
        SP1.Criteria = DAQCOMLib.DeviceSetPointCriteria.daqLE;
        SP1.EvaluateHighWord = false;
        SP1.LimitB = 3.1f;
        SP1.LimitA = 4.1f;
        SP1.OutputChannel = DAQCOMLib.DeviceSetPointOutput.daqSetDigitalPort1;
        SP1.OutputMask1 = 2f;
        SP1.OutputValue1 = 2f;
        SP1.OutputMask2 = 2f;
        SP1.OutputValue2 = 0f;

        // The third set point uses a greater-or-equal test with only LimitB set (4.5), and mask
        // 0xFF with both values 0.
        SP1 = Daq3000.SetPoints.Add();
        SP1.InputChannel = pAnalogInputs[1].Channels[1];
        pAnalogInputs[1].Channels[1].AddToScanList();
        SP1.Criteria = DAQCOMLib.DeviceSetPointCriteria.daqGE;
        SP1.EvaluateHighWord = false;
        SP1.LimitB = 4.5f;
        SP1.OutputChannel = DAQCOMLib.DeviceSetPointOutput.daqSetDigitalPort1;
        SP1.OutputMask1 = 0xFF;
        SP1.OutputValue1 = 0f;
        SP1.OutputMask2 = 0xFF;
        SP1.OutputValue2 = 0f;

        // Setup and initialize the rest of the net bits...
        pBaseChannel = pAvailableChannels[1];

        // Digital IO object on the board at base0; its ports 3 and 2 are used below.
        pDIO = (DAQCOMLib.DigitalIO)pDev.DigitalIOs.Add(DAQCOMLib.DigitalIOType.daqP3KBoard, DAQCOMLib.DeviceBaseAddress.base0, DAQCOMLib.DeviceModulePosition.dpModuleFixed);

        // setup the port as digital output.
        pPort = (DAQCOMLib.Port)pDIO.Ports[3];

        // Set the port to false.
        pPort.Write(0);

        // this is the port with the status bits
        pDIO.Ports[2].AddToScanList();

        // add the setpoint status bits.
        pSpStat = (DAQCOMLib.DigitalIO)pDev.DigitalIOs.Add(DAQCOMLib.DigitalIOType.daqTwinSetPoints, DAQCOMLib.DeviceBaseAddress.base4, DAQCOMLib.DeviceModulePosition.dpModuleFixed);
        // Added after port 2, so these two digital entries are the last scan list entries, which
        // the display leaves out.
        pSpStat.AddToScanList();

        // setup triggering and event
        pAcq.Starts.get_ItemByType(DAQCOMLib.StartType.daqStartOnSoftwareCommand).UseAsAcqStart();
        pAcq.Stops.get_ItemByType(DAQCOMLib.StopType.daqStopOnSoftwareCommand).UseAsAcqStop();

        Status.Text = "System configured...Ready...";

        // Called only after the scan list is complete, because it reads the list's Count and entry
        // names.
        MakeDisplayChannels();
        Init.Enabled = false;
        DaqStart.Enabled = true;
      }
      catch (Exception ex)
      {
        ProjectData.SetProjectError(ex);
        Interaction.MsgBox(Information.Err().Description, MsgBoxStyle.Critical, "ProgramSystem");
        // DaqExit closes the device and system and ends the application.
        DaqExit();
        ProjectData.ClearProjectError();
      }
    }

    // *****************************************************************
    // ExitButton_Click: Stops the program.


    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
    private void ExitButton_Click(object sender, EventArgs e)
    {
      // Close the device and the system, then end the program.
      DaqExit();
      // Ends the process right after closing; DaqExit also calls EndApp on success.
      ProjectData.EndApp();
    }

    /// <summary>
    /// Rebuilds the list view with one row per scan list entry except the last two. The rows are
    /// named from the scan list, starting at index 1. For example, with Count 8, entries 1 to 6
    /// become rows 0 to 5.
    /// </summary>
    private void MakeDisplayChannels()
    {
      // this procedure makes the display channels to meet our needs.

      ListViewItem newItm;
      long i;

      try
      {
        List.Items.Clear();
        List.Columns.Clear();

        List.GridLines = true;

        // Read once here; the final two entries (digital port and set point status) get no row.
        long pNumChannels = pScanList.Count;

        List.Columns.Add("Channel", 80, HorizontalAlignment.Right);
        List.Columns.Add("Reading", 80, HorizontalAlignment.Right);

        // Add the data so we can display it
        for (i = 1L; i <= pNumChannels - 2L; i++)
        {
          newItm = new ListViewItem(pScanList[(int)i].Name);
          List.Items.Add(newItm);
          // Placeholder in the Reading column; the timer later overwrites SubItems[1] for each
          // row.
          newItm.SubItems.Add("00.0000");
        }
      }
      catch (Exception ex)
      {
        // Any failure here shows the message and exits through DaqExit.
        ProjectData.SetProjectError(ex);
        Interaction.MsgBox(Information.Err().Description, MsgBoxStyle.Critical, "MakeDisplayChannels");
        DaqExit();
        ProjectData.ClearProjectError();
      }
    }

    // *****************************************************************
    // DaqStart_Click: Arms the system.


    private void DaqStart_Click(object sender, EventArgs e)
    {
      try
      {
        // Reset after arming so that the first tick with any available scans updates the display.
        pAcq.Arm();
        MyLastScanCount = 0;
        Status.Text = "System Started...Ready...!";
        DaqStart.Enabled = false;
        DaqStop.Enabled = true;
        // Enabled last, so the timer never reads before Arm has succeeded.
        Timer1.Enabled = true;
      }
      catch (Exception ex)
      {
        ProjectData.SetProjectError(ex);
        Interaction.MsgBox(Information.Err().Description, MsgBoxStyle.Critical, "StartSystem");
        ProjectData.ClearProjectError();
      }
    }

    // *****************************************************************
    // DaqStop_Click: Stops the system.


    private void DaqStop_Click(object sender, EventArgs e)
    {
      try
      {
        // Start is not re-enabled here, so Setup must run again before the next Start.
        pAcq.Disarm();
        DaqStop.Enabled = false;
        Timer1.Enabled = false;
        // Setup clears and rebuilds the configuration when it runs again.
        Init.Enabled = true;
      }
      catch (Exception ex)
      {
        ProjectData.SetProjectError(ex);
        Interaction.MsgBox(Information.Err().Description, MsgBoxStyle.Critical, "StopSystem");
        ProjectData.ClearProjectError();
      }
    }

    // *****************************************************************
    // DaqExit: alerts the system that we are exiting and closes the engines doors...


    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
    private void DaqExit()
    {
      // exit the system and end the program
      try
      {
        // Guards Close, because pDev may be unopened or never assigned.
        if (DEV)
          pDev.Close();
        pSys.Close();

        pSys = null;
        // Ends the process when the close succeeds; on a failure the catch only shows a message.
        ProjectData.EndApp();
      }
      catch (Exception ex)
      {
        ProjectData.SetProjectError(ex);
        Interaction.MsgBox(Information.Err().Description, MsgBoxStyle.Critical, "FormLoad");
        ProjectData.ClearProjectError();
      }
    }
    // Timer1: The time that acquires the data and displays them
    // to the list.


    private void Timer1_Tick(object sender, EventArgs e)
    {
      // Index into fData; it grows by 1 for each row, so it always equals i.
      long MyNext = 0L;

      try
      {
        // Allocated on every tick; it holds far more floats than one peeked scan needs.
        float[] fData = new float[100001];

        // Get the complete scan list
        long pListCount = pScanList.Count;
        // Only get new scans
        if (MyLastScanCount < pAcq.DataStore.AvailableScans)
        {
          MyLastScanCount = pAcq.DataStore.AvailableScans;

          // Get the newest scan only.
          Array pData = fData;
          // The COM signature takes the array by reference as Array, so the result is cast back to
          // float[] after peeking one scan.
          long pNumScans = pAcq.DataStore.PeekData(ref pData, 1);
          fData = (float[])pData;

          // Runs Count minus 2 times, which matches the rows from MakeDisplayChannels. For Count
          // 8, i goes from 0 to 5 and reads fData[0] to fData[5].
          for (int i = 0; i <= pListCount - 3L; i++)
          {
            // Show the data in the grid as we get it, with 4
            // decimal places
            List.Items[i].SubItems[1].Text = string.Format("{0:00.0000}", fData[(int)MyNext]);
            MyNext = MyNext + 1L;
          }

          // Show how many scans we have gotten and the scan rate
          Status.Text = "Acquired Scans: " + Conversion.Str(pAcq.AcquiredScans) + "  Scan Rate = " + Conversion.Str(pConfig.ScanRate);
        }
      }
      catch (Exception ex)
      {
        // A read failure shows the message and exits through DaqExit.
        ProjectData.SetProjectError(ex);
        Interaction.MsgBox(Information.Err().Description, MsgBoxStyle.Critical, "GetSystemData");
        DaqExit();
        ProjectData.ClearProjectError();
      }
    }
}

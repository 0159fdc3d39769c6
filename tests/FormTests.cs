/*
 * Tests that drive the main form fcls017a as a user would. Each test builds and shows the form and
 * clicks its buttons and menu items. It reads the form's private fields by reflection to check
 * their text and state. Every test gets its own device file, whose path is passed through the
 * AID_DEVICE environment variable, and the saved settings are reset in the user registry. Bytes
 * appended to that file are what the form later counts as waiting and reads, one 8-byte frame at a
 * time.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Win_017;
using Xunit;

// The jobs of fcls017a, driven as Main builds the form: shown, clicked through its own buttons and
// menu items, its timer pumped, with libAID.so from stubs/ reading a device file that each test writes.
public class FormTests : IDisposable
{
	static readonly byte[] Frame = { 0x76, 0x54, 0x32, 0x10, 0x00, 0x00, 0x0C, 0xC4 };	// 24.53125 °C
	static readonly byte[] Frame24 = { 0x76, 0x54, 0x32, 0x10, 0x00, 0x00, 0x0C, 0x80 };	// 24 °C
	/// <summary>
	/// Frame and Frame24 share the first four bytes that Read shows as the address; Foreign's
	/// differ, and reading it closes the device.
	/// </summary>
	static readonly byte[] Foreign = { 0x12, 0x34, 0x56, 0x78, 0x00, 0x00, 0x00, 0x01 };

	/// <summary>
	/// GetTempFileName creates the file empty, so the device exists with nothing waiting until Send
	/// appends to it.
	/// </summary>
	readonly string device = Path.GetTempFileName();	// a new file: a device the stand-in has not read yet
	fcls017a form;

	public FormTests()
	{
		// The invariant culture makes the expected "24.5" use a dot, whatever the machine's
		// locale.
		Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
		Environment.SetEnvironmentVariable("AID_DEVICE", device);
		// Every test starts in Celsius and manual refresh unless it overwrites these values before
		// Start.
		Application.UserAppDataRegistry.SetValue("Celsius", "1");
		Application.UserAppDataRegistry.SetValue("AutoRefresh", "0");
	}

	public void Dispose()
	{
		// A test may already have closed the form, which disposes it, so it is disposed here only
		// if still alive.
		if (form != null && !form.IsDisposed) form.Dispose();
		File.Delete(device);
	}

	void Start() { form = new fcls017a(); form.Show(); }

	void Send(byte[] bytes) { using (var f = new FileStream(device, FileMode.Append)) f.Write(bytes, 0, bytes.Length); }

	/// <summary>
	/// The name must match a private instance field of fcls017a; otherwise GetField returns null
	/// and GetValue throws.
	/// </summary>
	T Get<T>(string field) => (T)typeof(fcls017a).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

	string Text(string field) => Get<Control>(field).Text;

	bool Checked(string item) => Get<MenuItem>(item).Checked;

	/// <summary>
	/// Only buttons and menu items are expected; any other field type fails the cast.
	/// </summary>
	void Click(string field)
	{
		object control = Get<object>(field);
		if (control is Button button) button.PerformClick();
		else ((MenuItem)control).PerformClick();
	}

	// Lets the timer tick until done holds, for five seconds at the most.
	bool PumpUntil(Func<bool> done)
	{
		DateTime end = DateTime.Now.AddSeconds(5);
		while (!done() && DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(5); }
		// Done is checked once more so the result reflects the state at the deadline, not the last
		// loop test.
		return done();
	}

	static object Stored(string name) => Application.UserAppDataRegistry.GetValue(name);

	[Fact]
	public void StartOpensTheWindowWithTheSavedSettingsAndTheDeviceOpen()
	{
		// Stored before Start so the constructor loads Fahrenheit.
		Application.UserAppDataRegistry.SetValue("Celsius", "0");
		Start();
		Assert.True(form.Visible);
		Assert.Equal(3, form.Menu.MenuItems.Count);
		Assert.NotNull(form.Icon);
		Assert.True(Checked("mnuFahrenheit") && !Checked("mnuCelsius"));
		Assert.True(Checked("mnuManualRefresh") && !Checked("mnuAutoRefresh"));
		Assert.Equal("1 Device", Text("txtListDevice"));
		Assert.Equal("Open", Text("txtStatus"));
	}

	[Fact]
	public void ListDevicesDisablesAndClearsWithoutADeviceAndEnablesWithOne()
	{
		Send(Frame);
		Start();
		// Buffer State then Read fills every readout, so the later check that they are cleared
		// means something.
		Click("btnBufferState");
		Click("btnRead");
		string[] buttons = { "btnOpen", "btnClose", "btnBufferState", "btnRead" };
		string[] readouts = { "txtRXBuffer", "txtTXBuffer", "txtStatus", "txtRead", "txtAddress", "txtData", "txtTemperature" };
		Assert.All(readouts, r => Assert.NotEqual("", Text(r)));

		// With the file gone the device list finds nothing, which disables the buttons and blanks
		// the readouts.
		File.Delete(device);
		Click("btnListDevice");
		Assert.Equal("No Device!", Text("txtListDevice"));
		Assert.All(buttons, b => Assert.False(Get<Button>(b).Enabled));
		Assert.All(readouts, r => Assert.Equal("", Text(r)));

		Send(Frame);
		Click("btnListDevice");
		Assert.Equal("1 Device", Text("txtListDevice"));
		Assert.All(buttons, b => Assert.True(Get<Button>(b).Enabled));
	}

	[Fact]
	public void OpenAndCloseShowTheStatus()
	{
		Start();
		Click("btnClose");
		Assert.Equal("Closed", Text("txtStatus"));
		Click("btnOpen");
		Assert.Equal("Open", Text("txtStatus"));
	}

	[Fact]
	public void BufferStateShowsTheBytesWaiting()
	{
		Send(Frame);
		Send(Frame24);
		Start();
		Click("btnBufferState");
		// Two 8-byte frames are waiting: 8 + 8 = 16.
		Assert.Equal("16", Text("txtRXBuffer"));
		Assert.Equal("0", Text("txtTXBuffer"));
	}

	[Fact]
	public void ReadShowsTheFrameAndTheTemperatureAndClosesOnAForeignAddress()
	{
		// Four frames queue up and each Read consumes the next, in the order sent.
		Send(Frame); Send(Frame); Send(Frame24); Send(Foreign);
		Start();
		Click("btnBufferState");
		Click("btnRead");
		Assert.Equal("76,54,32,10,0,0,c,c4", Text("txtRead"));
		Assert.Equal("76543210", Text("txtAddress"));
		Assert.Equal("cc4", Text("txtData"));
		Assert.Equal("24.5°C", Text("txtTemperature"));

		Click("mnuFahrenheit");
		Click("btnRead");
		Assert.Equal("76.1°F", Text("txtTemperature"));

		Click("mnuCelsius");
		Click("btnRead");
		Assert.Equal("c80", Text("txtData"));
		Assert.Equal("24.0°C", Text("txtTemperature"));

		// The foreign address closes the device, and data and temperature keep the values from the
		// previous frame.
		Click("btnRead");
		Assert.Equal("12345678", Text("txtAddress"));
		Assert.Equal("Closed", Text("txtStatus"));
		Assert.Equal("c80", Text("txtData"));
		Assert.Equal("24.0°C", Text("txtTemperature"));

		// What was read stays read after the device is opened again: nothing waits, nothing is read.
		Click("btnOpen");
		Click("btnBufferState");
		Assert.Equal("0", Text("txtRXBuffer"));
		Click("btnRead");
		Assert.Equal("12,34,56,78,0,0,0,1", Text("txtRead"));
	}

	[Fact]
	public void TimerTicksRefreshAndReadOnlyInAutoMode()
	{
		// The form starts with no device, so the timer itself must find it, open it and read it
		// once Send creates the file.
		File.Delete(device);
		Start();
		Click("mnuAutoRefresh");
		Send(Frame);
		Assert.True(PumpUntil(() => Text("txtTemperature") == "24.5°C" && Text("txtRXBuffer") == "0"));
		Assert.Equal("Open", Text("txtStatus"));
		Assert.Equal(DateTime.Now.ToLongDateString(), Text("lblDate"));
		Assert.Equal("Celsius, Auto Refresh", form.Controls["sbaStatus1"].Text);

		// In manual mode ticks still refresh the buffer count (8 waiting) but no longer read, so
		// the temperature stays.
		Click("mnuManualRefresh");
		Send(Frame24);
		Assert.True(PumpUntil(() => Text("txtRXBuffer") == "8"));
		Assert.Equal("Celsius, Manual Refresh", form.Controls["sbaStatus1"].Text);
		Assert.Equal("24.5°C", Text("txtTemperature"));
	}

	[Fact]
	public void RefreshIntervalSetsTheTimerAndChecksThatItemAlone()
	{
		Start();
		string[] items = { "mnuRefresh10mS", "mnuRefresh100mS", "mnuRefresh1000mS" };
		int[] intervals = { 10, 100, 1000 };
		for (int i = 0; i < items.Length; i++)
		{
			Click(items[i]);
			Assert.Equal(intervals[i], Get<System.Windows.Forms.Timer>("tmrTimer1").Interval);
			for (int j = 0; j < items.Length; j++) Assert.Equal(i == j, Checked(items[j]));
		}
	}

	[Fact]
	public void SettingsAreSavedAndLoadedWithMissingValuesMeaningOne()
	{
		Start();
		Click("mnuFahrenheit");
		Click("mnuAutoRefresh");
		Click("mnuSaveSettings");
		Assert.Equal("0", Stored("Celsius"));
		Assert.Equal("1", Stored("AutoRefresh"));

		// Celsius is still stored as "0", so loading keeps Fahrenheit and takes only the changed
		// AutoRefresh.
		Application.UserAppDataRegistry.SetValue("AutoRefresh", "0");
		Click("mnuLoadSettings");
		Assert.True(Checked("mnuFahrenheit") && Checked("mnuManualRefresh"));

		// With both values deleted, loading checks Celsius and Auto Refresh, the same as a stored
		// "1".
		Application.UserAppDataRegistry.DeleteValue("Celsius");
		Application.UserAppDataRegistry.DeleteValue("AutoRefresh");
		Click("mnuLoadSettings");
		Assert.True(Checked("mnuCelsius") && !Checked("mnuFahrenheit"));
		Assert.True(Checked("mnuAutoRefresh") && !Checked("mnuManualRefresh"));
	}

	[Fact]
	public void FileCloseAndClosingTheWindowSaveTheSettings()
	{
		Start();
		Click("mnuFahrenheit");
		Click("mnuClose");
		Assert.True(form.IsDisposed);
		Assert.Equal("0", Stored("Celsius"));

		Start();
		Click("mnuAutoRefresh");
		form.Close();
		Assert.True(form.IsDisposed);
		Assert.Equal("1", Stored("AutoRefresh"));
	}

	[Fact]
	public void AboutOpensAndClosesWithItsButton()
	{
		Start();
		Form about = null;
		EventHandler clickOk = null;
		// The menu click does not return until the dialog is gone, so this Idle handler finds the
		// visible About form and presses OK. It unsubscribes first so it acts only once.
		clickOk = (s, e) =>
		{
			foreach (Form open in Application.OpenForms)
				if (open is fclsAbout1 && open.Visible) about = open;
			if (about == null) return;
			Application.Idle -= clickOk;
			((Button)about.Controls["btnOK"]).PerformClick();
		};
		Application.Idle += clickOk;
		Click("mnuAbout");
		Assert.NotNull(about);
		Assert.False(about.Visible);
	}

	[Fact]
	public void ClickingTheDateShowsTodayAndTheTime()
	{
		Start();
		Label date = Get<Label>("lblDate");
		// Label has no PerformClick, so its protected OnClick is invoked to raise Click.
		typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(date, new object[] { EventArgs.Empty });
		Assert.Equal(DateTime.Now.ToLongDateString(), date.Text);
		Assert.NotEqual("Time", Text("lblTime"));
	}
}

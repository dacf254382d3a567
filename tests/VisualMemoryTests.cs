using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using DevEnv;
using VisualMemory;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the add-in in the Visual Studio stand-in, as the start command does, and uses
/// the first tool window's control on the stand-in's sample picture.
/// </summary>
public class VisualMemoryTests : IDisposable
{
    /// <summary>
    /// A new GUID per test instance keeps the settings of one test out of the next; Dispose deletes
    /// the folder.
    /// </summary>
    private readonly string _settingsFolder = Path.Combine(Path.GetTempPath(), "VisualMemoryTests" + Guid.NewGuid().ToString("N"));
    private DevEnv.DevEnv _host;
    private VisualMemoryControl _control;

    public VisualMemoryTests()
    {
        // Settings go to the user's application data folder: a fresh one for each test.
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _settingsFolder);
        // Comes after the variable is set, so the host and add-in it creates already see this
        // test's settings folder.
        start();
    }

    public void Dispose()
    {
        // The folder exists only if something was saved, hence the check.
        _host.Dispose();
        if (Directory.Exists(_settingsFolder))
            Directory.Delete(_settingsFolder, true);
    }

    /// <summary>
    /// Also called a second time by the settings test, after Close, to play a new session with the
    /// same settings folder.
    /// </summary>
    private void start()
    {
        _host = new DevEnv.DevEnv();
        _control = (VisualMemoryControl)_host.ToolWindows[0].Control;
    }

    /// <summary>
    /// Reads a private instance field by name. A misspelt name makes GetField return null, so the
    /// test fails with a NullReferenceException rather than an assertion.
    /// </summary>
    private T field<T>(string name)
    {
        return (T)typeof(VisualMemoryControl).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_control);
    }

    private string status
    {
        get { return field<ToolStripLabel>("toolStripLabelStatus").Text; }
    }

    private Bitmap picture
    {
        get { return (Bitmap)field<PictureBox>("pictureBox1").Image; }
    }

    /// <summary>
    /// Picks the first item whose name matches; with no match the selection is left as it was.
    /// </summary>
    private void setFormat(string name)
    {
        var formats = field<ToolStripComboBox>("toolStripComboBoxFormat");
        foreach (VisualMemoryControl.FormatItem item in formats.Items)
            if (item.name == name)
                formats.SelectedItem = item;
    }

    /// <summary>Fills the fields and options without redrawing, the way a user types them.</summary>
    private void fill(string address, string width, string height, string format, bool flip, bool align)
    {
        // The edits are made between two clicks of Hold, so none of them redraws on its own as it
        // is made.
        field<ToolStripButton>("toolStripButtonHold").PerformClick();
        _control.setAddress(address);
        field<ToolStripTextBox>("toolStripTextBoxWidth").Text = width;
        field<ToolStripTextBox>("toolStripTextBoxHeight").Text = height;
        setFormat(format);
        field<toolStripCheckBox>("toolStripCheckFlip").RealControl.Checked = flip;
        field<toolStripCheckBox>("toolStripCheckAlign").RealControl.Checked = align;
        field<ToolStripButton>("toolStripButtonHold").PerformClick();
    }

    private void refresh()
    {
        field<ToolStripButton>("toolStripButtonRefresh").PerformClick();
    }

    /// <summary>
    /// Asserts that the shown picture is the sample (its gray bytes if asked), the right way up,
    /// or as it lies in memory: bottom-up.
    /// </summary>
    private void assertSample(bool rightWayUp, bool gray)
    {
        // The sample keeps its rows bottom-up, so the expected row for a shown row depends on
        // whether the picture was flipped.
        Sample sample = _host.Sample;
        Bitmap shown = picture;
        Assert.Equal(new Size(sample.Width, sample.Height), shown.Size);
        for (int y = 0; y < sample.Height; y++)
            for (int x = 0; x < sample.Width; x++)
            {
                // For example, with Height 40 and no flip, shown row 0 must equal sample row 39.
                int row = rightWayUp ? y : sample.Height - 1 - y;
                Color expected = gray
                    ? Color.FromArgb(sample.Channel(x, row, 4), sample.Channel(x, row, 4), sample.Channel(x, row, 4))
                    : Color.FromArgb(sample.Channel(x, row, 0), sample.Channel(x, row, 1), sample.Channel(x, row, 2));
                // OR-ing in 0xff000000 forces the shown alpha to opaque, so formats without alpha
                // compare equal to the expected colour, which Color.FromArgb(r, g, b) makes
                // opaque.
                Assert.Equal(expected.ToArgb(), shown.GetPixel(x, y).ToArgb() | unchecked((int)0xff000000));
            }
    }

    [Fact]
    public void RefreshShowsTheBytesAtTheAddress()
    {
        // 50 × 40 pixels × 4 bytes = 8000 bytes. With flip off, the picture stays bottom-up as it
        // lies in memory.
        fill("sampleBGRA", "sampleWidth", "sampleHeight", "32bpp BGRA", false, false);
        refresh();
        Assert.Equal("8000 bytes read", status);
        assertSample(false, false);
    }

    [Fact]
    public void AddInStartHandsEachControlItsWindowAndABreakRedrawsThem()
    {
        Assert.Equal(2, _host.ToolWindows.Count);
        foreach (DevEnv.DevEnv.ToolWindow window in _host.ToolWindows)
        {
            var control = (VisualMemoryControl)window.Control;
            Assert.True(window.Visible);
            Assert.Same(control, window.ViewHelper);
            Assert.True(window.Page.ImageIndex >= 0);
            Assert.Same(window.Window, control.getWindow());
            _control = control;
            Assert.True(field<bool>("_forcedVisible"));

            fill("sampleBGRA", "sampleWidth", "sampleHeight", "32bpp BGR", true, false);
            control.setStatus("before");
        }

        // A single Break raises OnEnterBreakMode once, and every window redraws; the "before"
        // status set on each is replaced.
        _host.Break();

        foreach (DevEnv.DevEnv.ToolWindow window in _host.ToolWindows)
        {
            _control = (VisualMemoryControl)window.Control;
            Assert.Equal("8000 bytes read", status);
        }
    }

    [Fact]
    public void RedrawsByItselfOnlyWhenEverythingIsGiven()
    {
        // The first change invokes the protected OnLeave of the address host item through
        // reflection, the way focus leaving the field would.
        fill("sampleBGRA", "sampleWidth", "sampleHeight", "32bpp BGR", true, false);

        // Leaving a field, changing an option or the format redraws.
        foreach (Action change in new Action[] {
            delegate { typeof(ToolStripControlHost).GetMethod("OnLeave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(field<ToolStripTextBox>("toolStripTextBoxAddress"), new object[] { EventArgs.Empty }); },
            delegate { field<toolStripCheckBox>("toolStripCheckAlign").RealControl.Checked = false; field<toolStripCheckBox>("toolStripCheckFlip").RealControl.Checked = false; },
            delegate { setFormat("32bpp RGB"); } })
        {
            _control.setStatus("before");
            change();
            Assert.Equal("8000 bytes read", status);
        }

        // An empty field, a separator row, or a hidden window: nothing is drawn.
        foreach (Action skip in new Action[] {
            delegate { field<ToolStripTextBox>("toolStripTextBoxHeight").Text = ""; },
            delegate { setFormat("-------------"); },
            delegate { _host.ToolWindows[0].Visible = false; } })
        {
            // Refilled on each pass, because the previous pass left an empty height or a separator
            // selected.
            fill("sampleBGRA", "sampleWidth", "sampleHeight", "32bpp BGR", true, false);
            _control.setStatus("before");
            skip();
            _host.Break();
            // Break must leave "before" in place: nothing was drawn.
            Assert.Equal("before", status);
        }
    }

    [Fact]
    public void HoldStopsRedrawsAndReleasingItRedraws()
    {
        fill("sampleBGRA", "sampleWidth", "sampleHeight", "32bpp BGR", true, false);
        var hold = field<ToolStripButton>("toolStripButtonHold");

        // While Hold is checked, neither Break nor a format change redraws.
        hold.PerformClick();
        Assert.True(hold.Checked);
        _control.setStatus("before");
        _host.Break();
        setFormat("32bpp RGB");
        Assert.Equal("before", status);

        // Releasing Hold redraws with the format changed during the hold.
        hold.PerformClick();
        Assert.False(hold.Checked);
        Assert.Equal("8000 bytes read", status);
    }

    [Fact]
    public void ScaleSetsThePictureSizeAndTheSpinnerShowsAPercentage()
    {
        var spinner = field<toolStripNumericUpDownPercent>("toolStripSpinScale").RealControl;
        Assert.Equal("100%", spinner.Text);

        fill("sampleBGRA", "sampleWidth", "sampleHeight", "32bpp BGR", true, false);
        // 200% of the 50 × 40 sample gives a 100 × 80 picture; 150% gives 75 × 60.
        spinner.Value = 200;
        Assert.Equal(new Size(100, 80), picture.Size);
        Assert.Equal("200%", spinner.Text);

        // A typed number, with or without its percent sign, is taken as the scale.
        spinner.Text = "150";
        Assert.Equal(150, _control.getScale());
        Assert.Equal(new Size(75, 60), picture.Size);
        spinner.Text = "50%";
        Assert.Equal(50, _control.getScale());
    }

    [Fact]
    public void FlipTurnsBottomUpRowsTheRightWayUp()
    {
        // 32bpp BGR: libgdiplus does not flip a 32bpp ARGB target that has been drawn on (README).
        fill("sampleBGRA", "sampleWidth", "sampleHeight", "32bpp BGR", true, false);
        refresh();
        assertSample(true, false);
    }

    [Fact]
    public void AlignReadsRowsPaddedToFourBytes()
    {
        // 50 pixels of 8 bits: aligned rows lie 52 bytes apart, so the second row read starts
        // at the third pixel of the sample's second row.
        fill("sampleGray", "sampleWidth", "sampleHeight", "8bpp GrayScale", false, true);
        refresh();
        // Aligned rows are 52 bytes apart: 52 × 40 = 2080 bytes.
        Assert.Equal("2080 bytes read", status);
        Sample sample = _host.Sample;
        // The second row read starts at byte 52 = 50 + 2. Memory row 1 holds sample row Height −
        // 2, because rows are stored bottom-up, so the pixel is sample x = 2 of that row.
        Assert.Equal(sample.Channel(2, sample.Height - 2, 4), picture.GetPixel(0, 1).R);

        fill("sampleGray", "sampleWidth", "sampleHeight", "8bpp GrayScale", false, false);
        refresh();
        // Packed rows: 50 × 40 × 1 = 2000 bytes, so pixel (0, 1) is sample x = 0.
        Assert.Equal("2000 bytes read", status);
        Assert.Equal(sample.Channel(0, sample.Height - 2, 4), picture.GetPixel(0, 1).R);
    }

    [Fact]
    public void RgbOrderAndGrayFormatsShowTheRightColours()
    {
        fill("sampleRGBA", "sampleWidth", "sampleHeight", "32bpp RGB", true, false);
        refresh();
        assertSample(true, false);

        fill("sampleGray", "sampleWidth", "sampleHeight", "8bpp GrayScale", true, false);
        refresh();
        Assert.Equal("2000 bytes read", status);
        assertSample(true, true);
    }

    [Fact]
    public void ErrorsAreShownInTheStatusLine()
    {
        fill("nothere", "sampleWidth", "sampleHeight", "24bpp BGR", true, false);
        refresh();
        Assert.Equal("identifier \"nothere\" is undefined", status);

        fill("0x10", "16", "16", "24bpp BGR", true, false);
        refresh();
        // Address 0x10 can't be read. The status must equal the system message for Win32 error
        // 299, as Win32Exception formats it.
        Assert.Equal(new System.ComponentModel.Win32Exception(299).Message, status);

        _host.Debugging = false;
        fill("sampleBGRA", "sampleWidth", "sampleHeight", "32bpp BGR", true, false);
        refresh();
        Assert.Equal("No process is being debugged.", status);
    }

    [Fact]
    public void ContextMenuHidesAndShowsToolbars()
    {
        // The last window's tab is the one shown.
        _control = (VisualMemoryControl)_host.ToolWindows[1].Control;
        // A control reports Visible as false until its form is shown, so the host must be shown
        // before toolbar visibility can be checked.
        _host.Show();
        var menu = field<ContextMenuStrip>("contextMenuStrip1");
        var address = field<ToolStrip>("toolStripAddress");
        var item = field<ToolStripMenuItem>("toolStripMenuAddressToolbar");

        item.PerformClick();
        Assert.False(address.Visible);

        // The checks follow the toolbars when the menu opens.
        item.Checked = true;
        // The check was set by hand to disagree with the hidden toolbar; opening the menu must
        // bring it back to unchecked.
        menu.Show(_control, Point.Empty);
        Assert.False(item.Checked);
        menu.Close();

        item.PerformClick();
        Assert.True(address.Visible);
    }

    [Fact]
    public void SettingsAreKeptPerWindowBetweenSessions()
    {
        fill("sampleGray", "sampleWidth", "sampleHeight", "8bpp GrayScale", false, true);
        field<toolStripNumericUpDownPercent>("toolStripSpinScale").RealControl.Value = 300;
        _host.Show();
        field<ToolStripMenuItem>("toolStripMenuScaleToolbar").PerformClick();
        // Closing the host shuts the add-in down, which is when the settings are expected to be on
        // disk.
        _host.Close();

        // A new host reads the settings back into its first window.
        start();
        Assert.Equal("sampleGray", _control.getAddress());
        Assert.Equal("sampleWidth", _control.getWidth());
        Assert.Equal("sampleHeight", _control.getHeight());
        Assert.Equal("8bpp GrayScale", _control.getFormat().name);
        Assert.Equal(300, _control.getScale());
        Assert.False(_control.getFlip());
        Assert.True(_control.getAlign());
        Assert.False(field<ToolStripMenuItem>("toolStripMenuScaleToolbar").Checked);
        Assert.True(field<ToolStripMenuItem>("toolStripMenuAddressToolbar").Checked);

        // The other window kept the defaults: it had no file.
        _control = (VisualMemoryControl)_host.ToolWindows[1].Control;
        Assert.Equal("", _control.getAddress());
        Assert.Equal("32bpp BGRA", _control.getFormat().name);
        Assert.Equal(100, _control.getScale());
        Assert.True(_control.getFlip());
        Assert.False(_control.getAlign());
    }
}

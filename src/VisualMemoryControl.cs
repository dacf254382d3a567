/*
 * Shows memory from the process being debugged in Visual Studio as an image inside a tool window.
 * The debugger evaluates the address, width and height fields. update() then reads the bytes with
 * ReadProcessMemory, repacks the rows to a 4-byte stride and swaps byte order for RGB entries, and
 * display() scales and optionally flips the picture into the picture box. Field edits, option
 * changes and format choices all go through leaveEvent to autoUpdate, which calls update() only
 * when the window is visible, Hold is off, every field holds text and the format is not a
 * separator. setWindow must run before any of that: it supplies the window and debugger and loads
 * the per-instance settings that saveSettings writes back at shutdown.
 */
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using System.Xml;
using System.Xml.XPath;

using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Shell.Interop;

using EnvDTE;
using EnvDTE80;

namespace VisualMemory
{
    public partial class VisualMemoryControl : UserControl, IVsWindowFrameNotify3
    {
        /// <summary>
        /// Keeps this window's settings file apart from the files of other instances; see
        /// setWindow.
        /// </summary>
        private int _instanceId;
        private Window _window = null;
        private DTE2 _dte2 = null;
        private Debugger _debugger = null;
        private string _settingsFilename;
        /// <summary>
        /// Becomes true the first time OnShow makes _window visible, so later show notifications
        /// leave Visible alone.
        /// </summary>
        private bool _forcedVisible = false;

        /// <summary>
        /// Access right that OpenProcess must grant for ReadProcessMemory to succeed on the
        /// returned handle.
        /// </summary>
        private const uint PROCESS_VM_READ = 0x0010;

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern IntPtr OpenProcess(uint dwDesiredAccess, bool bInheritHandle, int dwProcessId);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool ReadProcessMemory(IntPtr hProcess, IntPtr lpBaseAddress, byte[] lpBuffer, UIntPtr nSize, out UIntPtr lpNumberOfBytesRead);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool CloseHandle(IntPtr hObject);

        /// <summary>
        /// Frame notifications that need no action just return S_OK; here pgrfSaveOptions is left
        /// as passed in.
        /// </summary>
        public int OnClose(ref uint pgrfSaveOptions)
        {
            return VSConstants.S_OK;	
        }

        public int OnDockableChange(int fDockable, int x, int y, int w, int h)
        {
            return VSConstants.S_OK;	
        }

        public int OnMove(int x, int y, int w, int h)
        {
            return VSConstants.S_OK;	
        }

        /// <summary>
        /// Shown, tab-activated, maximized and auto-hide-slide notifications set _window.Visible to
        /// true, but only the first of them does so. autoUpdate refuses to run while Visible is
        /// false, so this is what lets field changes refresh the picture. Every other state does
        /// nothing and returns S_OK.
        /// </summary>
        public int OnShow(int fShow)
        {
            switch((__FRAMESHOW)fShow) 
            {
                case __FRAMESHOW.FRAMESHOW_WinShown:
                {
                    if (!_forcedVisible)
                    {
                        _forcedVisible = true;
                        _window.Visible = true;
                    }
                    break;
                }
                case __FRAMESHOW.FRAMESHOW_TabActivated:
                {
                    if (!_forcedVisible)
                    {
                        _forcedVisible = true;
                        _window.Visible = true;
                    }
                    break;
                }
                case __FRAMESHOW.FRAMESHOW_TabDeactivated:
                {
                    break;
                }
                case __FRAMESHOW.FRAMESHOW_WinRestored:
                {
                    break;
                }
                case __FRAMESHOW.FRAMESHOW_WinMinimized:
                {
                    break;
                }
                case __FRAMESHOW.FRAMESHOW_WinMaximized:
                {
                    if (!_forcedVisible)
                    {
                        _forcedVisible = true;
                        _window.Visible = true;
                    }
                    break;
                }
                case __FRAMESHOW.FRAMESHOW_WinClosed:
                {
                    break;
                }
                case __FRAMESHOW.FRAMESHOW_DestroyMultInst:
                {
                    break;
                }
                case __FRAMESHOW.FRAMESHOW_AutoHideSlideBegin:
                {
                    if (!_forcedVisible)
                    {
                        _forcedVisible = true;
                        _window.Visible = true;
                    }
                    break;
                }
            }

            return VSConstants.S_OK;	
        }

        public int OnSize(int x, int y, int w, int h)
        {
            return VSConstants.S_OK;	
        }

        public VisualMemoryControl()
        {
            try
            {
                InitializeComponent();

				// Text fields refresh when focus leaves them rather than on every keystroke, while
				// the spinner and checkboxes refresh on each change; all of them go through
				// autoUpdate.
				toolStripTextBoxAddress.Leave += new System.EventHandler(leaveEvent);
				toolStripTextBoxWidth.Leave += new System.EventHandler(leaveEvent);
                toolStripTextBoxHeight.Leave += new System.EventHandler(leaveEvent); 
                toolStripSpinScale.RealControl.ValueChanged += new System.EventHandler(leaveEvent);                
                toolStripCheckFlip.RealControl.CheckedChanged += new System.EventHandler(leaveEvent);                
                toolStripCheckAlign.RealControl.CheckedChanged += new System.EventHandler(leaveEvent);                
        
                // Separator rows carry PixelFormat.Undefined, which autoUpdate rejects and
                // getDepthBits maps to 0.
                toolStripComboBoxFormat.Items.Add(new FormatItem("8bpp GrayScale", PixelFormat.Format8bppIndexed));
                toolStripComboBoxFormat.Items.Add(new FormatItem("-------------", PixelFormat.Undefined));
                toolStripComboBoxFormat.Items.Add(new FormatItem("16bpp RGB555", PixelFormat.Format16bppRgb555));
                toolStripComboBoxFormat.Items.Add(new FormatItem("16bpp RGB565", PixelFormat.Format16bppRgb565));
                toolStripComboBoxFormat.Items.Add(new FormatItem("-------------", PixelFormat.Undefined));
                toolStripComboBoxFormat.Items.Add(new FormatItem("24bpp BGR", PixelFormat.Format24bppRgb));
                toolStripComboBoxFormat.Items.Add(new FormatItem("32bpp BGR", PixelFormat.Format32bppRgb));
                toolStripComboBoxFormat.Items.Add(new FormatItem("32bpp BGRA", PixelFormat.Format32bppArgb));
                // Count is 8 here, so index 7, the 32bpp BGRA entry, becomes the default. It is
                // set before the SelectedIndexChanged handler is attached, so no update fires
                // during construction.
                toolStripComboBoxFormat.SelectedIndex = toolStripComboBoxFormat.Items.Count - 1;
                toolStripComboBoxFormat.Items.Add(new FormatItem("32bpp BGRA*", PixelFormat.Format32bppPArgb));
                toolStripComboBoxFormat.Items.Add(new FormatItem("-------------", PixelFormat.Undefined));
                 // These entries reuse the BGR pixel formats and set rgb to true to mark RGB byte
                 // order.
                 toolStripComboBoxFormat.Items.Add(new FormatItem("24bpp RGB", PixelFormat.Format24bppRgb, true));
                toolStripComboBoxFormat.Items.Add(new FormatItem("32bpp RGB", PixelFormat.Format32bppRgb, true));
                toolStripComboBoxFormat.Items.Add(new FormatItem("32bpp ARGB", PixelFormat.Format32bppArgb, true));
                toolStripComboBoxFormat.Items.Add(new FormatItem("32bpp ARGB*", PixelFormat.Format32bppPArgb, true));
                toolStripComboBoxFormat.Items.Add(new FormatItem("-------------", PixelFormat.Undefined));
                toolStripComboBoxFormat.Items.Add(new FormatItem("48bpp BGR", PixelFormat.Format48bppRgb));
                toolStripComboBoxFormat.Items.Add(new FormatItem("64bpp BGRA", PixelFormat.Format64bppArgb));
                toolStripComboBoxFormat.Items.Add(new FormatItem("64bpp BGRA*", PixelFormat.Format64bppPArgb));               
                toolStripComboBoxFormat.SelectedIndexChanged += new System.EventHandler(leaveEvent);

				// Only the spinner host's height changes; its width stays as designed.
				toolStripSpinScale.Size = new System.Drawing.Size(toolStripSpinScale.Size.Width, 15);

                // Under Mono a text box or spinner on a tool strip is as wide as its text, so an
                // empty one gets no width: keeps each at least as wide as designed.
                toolStripTextBoxAddress.Control.MinimumSize = new System.Drawing.Size(108, 0);
                toolStripTextBoxWidth.Control.MinimumSize = new System.Drawing.Size(50, 0);
                toolStripTextBoxHeight.Control.MinimumSize = new System.Drawing.Size(50, 0);
                toolStripSpinScale.RealControl.MinimumSize = new System.Drawing.Size(50, 0);

			}
			catch
			{
                // Releases whatever InitializeComponent had created before the failure, then
                // rethrows to the caller.
                Dispose();

                throw;
            }
        }

        /// <summary>
        /// One combo box entry: the text shown and saved, the GDI+ format the bytes are handed to,
        /// and whether the bytes arrive in RGB order and need swapping in update().
        /// </summary>
        public class FormatItem
        {
            public string name;
            public PixelFormat format;
            public bool rgb;
            public FormatItem(string name_, PixelFormat format_)
            {
                name = name_;
                format = format_;
                rgb = false;
            }
            public FormatItem(string name_, PixelFormat format_, bool rgb_)
            {
                name = name_;
                format = format_;
                rgb = rgb_;
            }
            public override string ToString()
            {
                return name;
            }
            /// <summary>
            /// Bits per pixel for the format, used for row sizes and byte offsets; 16bpp RGB565
            /// gives 16, so a 10-pixel row is 20 bytes. Any format not listed, including the
            /// separators' Undefined, gives 0.
            /// </summary>
            public int getDepthBits()
            {
                switch(format) 
                {
                case PixelFormat.Format8bppIndexed:
                    return 8;
                case PixelFormat.Format16bppGrayScale:
                case PixelFormat.Format16bppRgb555:
                case PixelFormat.Format16bppRgb565:
                    return 16;
                case PixelFormat.Format24bppRgb:
                    return 24;
                case PixelFormat.Format32bppRgb:
                case PixelFormat.Format32bppArgb:
                case PixelFormat.Format32bppPArgb:
                    return 32;
                case PixelFormat.Format48bppRgb:
                    return 48;
                case PixelFormat.Format64bppArgb:
                case PixelFormat.Format64bppPArgb:
                    return 64;
                default:
                    return 0;
                }
            }
        }

        /// <summary>
        /// Shared handler for every field and option, so each of them refreshes through
        /// autoUpdate's checks.
        /// </summary>
        public void leaveEvent(object sender, System.EventArgs e)
        {
            autoUpdate();
        }

		/// <summary>
		/// Checks only that the fields are non-empty; whether they evaluate is left to update(),
		/// which reports a failure in the status line.
		/// </summary>
		public void autoUpdate()
		{
			if (_window.Visible == false ||
				toolStripButtonHold.Checked ||
				getAddress().Length == 0 ||
				getWidth().Length == 0 ||
				getHeight().Length == 0 ||
				getFormat().format == PixelFormat.Undefined)
				return;

			update();

		}

		/// <summary>
		/// Wraps buff, which must hold height rows placed stride bytes apart, in a bitmap. It draws
		/// that bitmap scaled by the Scale percent into a new bitmap, flips it if asked and puts it
		/// in the picture box, disposing the previous image. len is only reported, as the byte
		/// count in the status line.
		/// </summary>
		public unsafe void display(byte* buff, uint len, int width, int height, int depth, PixelFormat format)
        {
			Bitmap srcbmp = null;
			Bitmap bmp = null;
			Graphics dc = null;

			// The source spans from -0.5 to width and height in each axis, and dstrect is built
			// the same way from the scaled size, so both carry the same half-pixel offset.
			var srcrect = new RectangleF(-0.5f, -0.5f, width + 0.5f, height+ 0.5f);

            System.Drawing.Image oldbmp = null;

            try
            {
                bool flip = getFlip();

				// Scale is a percentage: 250 on a 10x4 image gives a 25x10 bitmap, with the int
				// cast dropping any fraction.
				float scale = (float)(getScale() / 100.0);
				int bmp_width = (int) (width * scale);
				int bmp_height = (int) (height * scale);
				var dstrect = new RectangleF(-0.5f, -0.5f, bmp_width + 0.5f, bmp_height + 0.5f);

                // create a bitmap object wrapper for the memory..
                // This bitmap uses buff directly as its pixel data, so it is disposed before
                // returning and is never kept.
                srcbmp = new Bitmap(width, height, getStride(width, depth), format, new System.IntPtr(buff));

				// 8bpp memory is shown as gray through a gray palette. Graphics.FromImage refuses an
				// indexed target, so gray is drawn into an opaque 32bpp target; the others keep their format.
				if (format == PixelFormat.Format8bppIndexed)
				{
					// Palette returns a copy, so the edited copy is assigned back. Entry i becomes
					// gray level i, so byte 0 shows black and 255 shows white.
					var palette = srcbmp.Palette;
					for (int i = 0; i < palette.Entries.Length; i++)
						palette.Entries[i] = Color.FromArgb(i, i, i);
					srcbmp.Palette = palette;
				}
				bmp = new Bitmap(bmp_width, bmp_height, format == PixelFormat.Format8bppIndexed ? PixelFormat.Format32bppRgb : format);
				dc = Graphics.FromImage(bmp);

				// If scale > 1, then the image would be blurred if we use the default interpolation mode (bi-linear?), so using
				// nearest neighbor. Else if scale <= 1, then default interpolation mode yields best results..

				if (scale > 1.0)
					dc.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
				else
					dc.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBilinear;


				dc.DrawImage(srcbmp, dstrect, srcrect, GraphicsUnit.Pixel);                

				// Rotate180FlipX amounts to a vertical flip that turns the rows upside down; Flip
				// starts checked.
				if (flip)
                    bmp.RotateFlip(RotateFlipType.Rotate180FlipX);
             
                // The old image is kept until the new one is shown and only then disposed, so the
                // picture box never holds a disposed bitmap.
                oldbmp = pictureBox1.Image;
                pictureBox1.Image = bmp;

                // Anchoring to the top-left stops the picture box stretching with the panel. It
                // takes the bitmap's exact size, and panel1 scrolls when that is larger.
                pictureBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
                pictureBox1.Width = bmp_width;
                pictureBox1.Height = bmp_height;

                // Repaints now instead of waiting for the next paint message.
                pictureBox1.Update();

                if (oldbmp != null)
                    oldbmp.Dispose();

				if (dc != null)
					dc.Dispose();

				if (srcbmp != null)
					srcbmp.Dispose();

				// len is what readMemory returned, so a packed 10x10 24bpp read reports 300 bytes
				// even though the wrapped buffer is 320.
				setStatus(len + " bytes read"); 
            }
            catch(Exception e)
            {
                // Any failure, including a zero or negative size from the Bitmap constructors, is
                // shown in the status line and not thrown. What was made before the failure is
                // released, except a bitmap that the picture box already shows.
				if (dc != null)
					dc.Dispose();

				if (srcbmp != null)
					srcbmp.Dispose();

				if (bmp != null && bmp != pictureBox1.Image)
					bmp.Dispose();

                setStatus(e.Message);
            }
        }

        /// <summary>
        /// Evaluates the address, width and height fields with the debugger, reads that memory
        /// from the debugged process and shows it. Any failure is shown in the status line.
        /// </summary>
        public unsafe void update()
        {
            try
            {
                // Each field may be any expression the debugger can evaluate; width and height are
                // cast to int.
                long address = evaluate(getAddress());
                int width = (int)evaluate(getWidth());
                int height = (int)evaluate(getHeight());
                FormatItem item = getFormat();
                int depth = item.getDepthBits();

                // Rows lie stride bytes apart in memory when Align is checked, packed otherwise;
                // display() always gets them stride bytes apart.
                int stride = getStride(width, depth);
                int rowBytes = getAlign() ? stride : width * depth / 8;
                // Example: width 10 at 24bpp with Align off gives rowBytes 30 and stride 32. Ten
                // rows then read 300 bytes and are spread into a 320-byte buffer, row y moving
                // from offset 30y to 32y; with Align on, both values are 32 and rows copy in
                // place.
                var memory = new byte[rowBytes * height];
                uint len = readMemory(address, memory);

                var buffer = new byte[stride * height];
                for (int y = 0; y < height; y++)
                {
                    // Padding bytes past rowBytes in each row stay zero from the array allocation.
                    Array.Copy(memory, y * rowBytes, buffer, y * stride, rowBytes);

                    // RGB-order entries: swap each pixel's first and third byte into BGR order.
                    for (int x = 0; item.rgb && x < width; x++)
                    {
                        // i steps by depth/8, 3 or 4 bytes per pixel; for 32bpp the fourth byte
                        // stays where it is.
                        int i = y * stride + x * depth / 8;
                        byte b = buffer[i];
                        buffer[i] = buffer[i + 2];
                        buffer[i + 2] = b;
                    }
                }

                // The buffer is pinned only for this call, which is why display copies the pixels
                // into a bitmap of its own before returning.
                fixed (byte* p = buffer)
                    display(p, len, width, height, depth, item.format);
            }
            catch (Exception e)
            {
                setStatus(e.Message);
            }
        }

        /// <summary>
        /// Evaluates an expression as a watch window does, so a variable or a number can be typed.
        /// </summary>
        private long evaluate(string expression)
        {
            // An invalid expression throws with the debugger's own message, which update() then
            // shows in the status line.
            Expression e = _debugger.GetExpression(expression, false, -1);
            if (!e.IsValidValue)
                throw new ArgumentException(e.Value);

            // Only the text before the first space is parsed. A value shown as "0x000000a0 {...}"
            // is read as hex and gives 160, while a plain "640" is read as decimal.
            string value = e.Value.Split(' ')[0];
            if (value.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
                return Convert.ToInt64(value, 16);
            return Convert.ToInt64(value);
        }

        private uint readMemory(long address, byte[] buffer)
        {
            // Only the debugger's current process is read.
            Process process = _debugger.CurrentProcess;
            if (process == null)
                throw new InvalidOperationException("No process is being debugged.");

            IntPtr handle = OpenProcess(PROCESS_VM_READ, false, process.ProcessID);
            if (handle == IntPtr.Zero)
                throw new Win32Exception(Marshal.GetLastWin32Error());
            // The handle is closed in finally whether the read succeeds or throws.
            try
            {
                UIntPtr read;
                // Asks for the whole buffer; if the call reports failure, the last Win32 error
                // becomes the exception and its message.
                if (!ReadProcessMemory(handle, new IntPtr(address), buffer, new UIntPtr((uint)buffer.Length), out read))
                    throw new Win32Exception(Marshal.GetLastWin32Error());
                // The count actually read is returned for the status line.
                return (uint)read;
            }
            finally
            {
                CloseHandle(handle);
            }
        }

        /// <summary>
        /// Hands the control its tool window and the DTE, and reads back this window's settings.
        /// </summary>
        public void setWindow(int instanceId, Window window, DTE2 dte2)
        {
            _instanceId = instanceId;
            _window = window;
            _dte2 = dte2;
            _debugger = dte2.Debugger;
            // Each instance has its own file; for example, instance 2 uses VisualMemory2.xml in a
            // VisualMemory folder under the roaming application data folder.
            _settingsFilename = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                "VisualMemory", "VisualMemory" + _instanceId + ".xml");

            loadSettings();
        }

        /// <summary>
        /// Restores the fields, options and toolbars. Setting them runs autoUpdate, so this is
        /// only called once _window is set. No file (a first start) leaves the defaults.
        /// </summary>
        private void loadSettings()
        {
            if (!File.Exists(_settingsFilename))
                return;

            // The root element VisualMemory holds one child per setting, in the form saveSettings
            // writes them.
            XPathNavigator settings = new XPathDocument(_settingsFilename).CreateNavigator().SelectSingleNode("/VisualMemory");

            setAddress(readSetting(settings, "Address"));
            toolStripTextBoxWidth.Text = readSetting(settings, "Width");
            toolStripTextBoxHeight.Text = readSetting(settings, "Height");
            string format = readSetting(settings, "Format");
            // The saved display name picks the entry; a name with no match leaves the current
            // selection, which is 32bpp BGRA on a new control.
            foreach (FormatItem item in toolStripComboBoxFormat.Items)
            {
                if (item.name == format)
                {
                    toolStripComboBoxFormat.SelectedItem = item;
                    break;
                }
            }
            // Scale was saved as an int; a value outside the spinner's 1 to 9999 range makes the
            // Value setter throw. Assigning this value and the two checkboxes fires their change
            // events, and so autoUpdate.
            toolStripSpinScale.RealControl.Value = decimal.Parse(readSetting(settings, "Scale"));
            toolStripCheckFlip.RealControl.Checked = bool.Parse(readSetting(settings, "Flip"));
            toolStripCheckAlign.RealControl.Checked = bool.Parse(readSetting(settings, "Align"));

            // Each line sets the menu check and the toolbar's visibility to the same saved value,
            // keeping both in step.
            toolStripAddress.Visible = toolStripMenuAddressToolbar.Checked = bool.Parse(readSetting(settings, "AddressToolbar"));
            toolStripWHD.Visible = toolStripMenuDimensionsToolbar.Checked = bool.Parse(readSetting(settings, "DimensionsToolbar"));
            toolStripOptions.Visible = toolStripMenuOptionsToolbar.Checked = bool.Parse(readSetting(settings, "OptionsToolbar"));
            toolStripScale.Visible = toolStripMenuScaleToolbar.Checked = bool.Parse(readSetting(settings, "ScaleToolbar"));
            toolStripStatus.Visible = toolStripMenuStatusToolbar.Checked = bool.Parse(readSetting(settings, "StatusToolbar"));
        }

        /// <summary>
        /// Every element name asked for must exist; SelectSingleNode gives null for a missing one,
        /// and reading Value then throws.
        /// </summary>
        private static string readSetting(XPathNavigator settings, string name)
        {
            return settings.SelectSingleNode(name).Value;
        }

        /// <summary>
        /// Saves the fields, options and toolbars to this window's own file. A toolbar's Visible
        /// reads false once the window is hidden, so the menu's checks are saved instead.
        /// </summary>
        public void saveSettings()
        {
            // Creates the VisualMemory folder on the first save and does nothing when it already
            // exists.
            Directory.CreateDirectory(Path.GetDirectoryName(_settingsFilename));

            var xmlSettings = new XmlWriterSettings();
            xmlSettings.Indent = true;
            // XmlWriter.Create replaces any existing file; disposing the writer at the end of
            // using flushes and closes it.
            using (var writer = XmlWriter.Create(_settingsFilename, xmlSettings))
            {
                writer.WriteStartElement("VisualMemory");
                writer.WriteElementString("Address", getAddress());
                writer.WriteElementString("Width", getWidth());
                writer.WriteElementString("Height", getHeight());
                writer.WriteElementString("Format", getFormat().name);
                writer.WriteElementString("Scale", getScale().ToString());
                // bool.ToString writes True or False, which bool.Parse in loadSettings reads back.
                writer.WriteElementString("Flip", getFlip().ToString());
                writer.WriteElementString("Align", getAlign().ToString());
                writer.WriteElementString("AddressToolbar", toolStripMenuAddressToolbar.Checked.ToString());
                writer.WriteElementString("DimensionsToolbar", toolStripMenuDimensionsToolbar.Checked.ToString());
                writer.WriteElementString("OptionsToolbar", toolStripMenuOptionsToolbar.Checked.ToString());
                writer.WriteElementString("ScaleToolbar", toolStripMenuScaleToolbar.Checked.ToString());
                writer.WriteElementString("StatusToolbar", toolStripMenuStatusToolbar.Checked.ToString());
                writer.WriteEndElement();
            }
        }

        public void shutdown()
        {
            // Settings are written on every shutdown, so the next setWindow with the same instance
            // id restores them.
            saveSettings();
        }

		public System.Drawing.Image getTabPicture()
		{
            // Loads the same resource as the content panel's background; each call builds a new
            // Image from the resources.
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(VisualMemoryControl));
            return ((System.Drawing.Image)(resources.GetObject("toolStripContainer1.ContentPanel.BackgroundImage")));
		}

        public EnvDTE.Window getWindow()
        {
            return _window;
        }

        public string getAddress()
        {
            return toolStripTextBoxAddress.Text;
        }
 
        public void setAddress(string s)
        {
			toolStripTextBoxAddress.Text = s;
        }

        public string getWidth()
        {
            return toolStripTextBoxWidth.Text;
        }

        public string getHeight()
        {
            return toolStripTextBoxHeight.Text;
        }


        public FormatItem getFormat()
        {
            // as gives null when nothing is selected instead of throwing.
            return toolStripComboBoxFormat.SelectedItem as FormatItem;
        }

        /// <summary>
        /// Gives the bytes from one row start to the next: 10 pixels at 24bpp are 30 bytes, rounded
        /// up to 32, and 10 pixels at 8bpp are 10 bytes, rounded up to 12. update() and display()
        /// both rely on this value.
        /// </summary>
        public int getStride(int width, int depth)
        {
            // rows are padded to a multiple of 4 bytes
            return ((width * depth / 8) + 3) & ~3;
        }

        public int getScale()
        {
            // The cast drops any fraction; the spinner's range keeps the result within 1 to 9999.
            return (int)toolStripSpinScale.RealControl.Value;
        }

        public bool getFlip()
        {
            return toolStripCheckFlip.RealControl.Checked;
        }

        public bool getAlign()
        {
            return toolStripCheckAlign.RealControl.Checked;
        }

        public void setStatus(string s)
        {
            // update time...
            // The time label records when the status last changed, not when memory was read.
            toolStripLabelTime.Text = DateTime.Now.ToLongTimeString();
            // update status...
            toolStripLabelStatus.Text = s;
        }

        private void VisualMemoryControl_Load(object sender, EventArgs e)
        {

        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {

        }

        private void toolStripButtonRefresh_Click(object sender, EventArgs e)
        {
            update();
        }

        private void toolStripButtonHold_Click(object sender, EventArgs e)
        {
            // The button has no CheckOnClick, so the click flips Checked here. Turning Hold off
            // then refreshes at once through autoUpdate, while turning it on stops there.
            toolStripButtonHold.Checked = !toolStripButtonHold.Checked;

            // hack to force the update..
            leaveEvent(sender, e);
        }

        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Before the menu shows, its checks are taken from the toolbars' current visibility,
            // so each item starts from the state it will toggle.
            toolStripMenuAddressToolbar.Checked = toolStripAddress.Visible;
            toolStripMenuDimensionsToolbar.Checked = toolStripWHD.Visible;
            toolStripMenuOptionsToolbar.Checked = toolStripOptions.Visible;
            toolStripMenuScaleToolbar.Checked = toolStripScale.Visible;
            toolStripMenuStatusToolbar.Checked = toolStripStatus.Visible;
        }

        private void toolStripMenuAddressToolbar_Click(object sender, EventArgs e)
        {
			// CheckOnClick has already flipped Checked by the time Click runs, so the toolbar
			// follows the new check.
			toolStripAddress.Visible = toolStripMenuAddressToolbar.Checked;            
        }

        private void toolStripMenuDimensionsToolbar_Click(object sender, EventArgs e)
        {
			toolStripWHD.Visible = toolStripMenuDimensionsToolbar.Checked;
        }

        private void toolStripMenuOptionsToolbar_Click(object sender, EventArgs e)
        {
            toolStripOptions.Visible = toolStripMenuOptionsToolbar.Checked;
        }

        private void toolStripMenuScaleToolbar_Click(object sender, EventArgs e)
        {
            toolStripScale.Visible = toolStripMenuScaleToolbar.Checked;
        }

        private void toolStripMenuStatusToolbar_Click(object sender, EventArgs e)
        {
            toolStripStatus.Visible = toolStripMenuStatusToolbar.Checked;
        }

        protected override void Dispose(bool disposing)
        {

            // Managed parts are released only when disposing; components holds the context menu,
            // which was created with it.
            if (disposing)
            {
                try
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
				finally
				{
					// Runs even if releasing components throws, so base.Dispose still happens.
					base.Dispose(disposing);
				}
            }
            else
                base.Dispose(disposing);
        }
    }
}

// Stand-in for Visual Studio, the host of the add-in, which can't run here. It does the host's
// part and no more: it finds the add-in through its .AddIn file, loads it and connects it with a
// stand-in DTE; it hosts the tool windows the add-in creates, as tabs whose pictures the add-in
// sets, and calls a window's registered view helper when the window is shown; Debug > Break
// raises the debugger's OnEnterBreakMode; closing shuts the add-in down. Its debugger plays the
// debugged program: the debugged process is this one, which holds a sample picture in its memory.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;

using EnvDTE;
using EnvDTE80;
using Extensibility;
using Microsoft.VisualStudio.Shell.Interop;

namespace DevEnv
{
    public class DevEnv : Form
    {
        public readonly List<ToolWindow> ToolWindows = new List<ToolWindow>();
        public readonly Sample Sample = new Sample(50, 40);
        // Cleared by a test to play a debugger with no process being debugged.
        public bool Debugging = true;

        private readonly TabControl _tabs = new TabControl();
        private readonly IDTExtensibility2 _addIn;
        private readonly DTE2 _dte;
        private readonly ToolStripMenuItem _windowMenu = new ToolStripMenuItem("&Window");
        private _dispDebuggerEvents_OnEnterBreakModeEventHandler _onEnterBreakMode;
        private bool _connected;

        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new DevEnv());
        }

        public DevEnv()
        {
            Text = "Visual Studio stand-in";
            Size = new Size(820, 560);
            _tabs.Dock = DockStyle.Fill;
            _tabs.ImageList = new ImageList();
            Controls.Add(_tabs);

            var debug = new ToolStripMenuItem("&Debug");
            debug.DropDownItems.Add(new ToolStripMenuItem("&Break", null, delegate { Break(); }, Keys.Control | Keys.Alt | Keys.B));
            var menu = new MenuStrip();
            menu.Items.Add(debug);
            menu.Items.Add(_windowMenu);
            Controls.Add(menu);
            MainMenuStrip = menu;

            _dte = createDTE();
            _addIn = loadAddIn(AppDomain.CurrentDomain.BaseDirectory);
            Array custom = new object[0];
            _addIn.OnConnection(_dte, ext_ConnectMode.ext_cm_Startup, ComStandIn.Create<AddIn>(answerNothing), ref custom);
            _addIn.OnStartupComplete(ref custom);
            _connected = true;
            // Once the tool windows are laid out on the screen, their toolbars' windows are moved
            // to where Mono placed them.
            Shown += delegate { BeginInvoke((MethodInvoker)delegate { ToolWindow.moveToolbarWindows(_tabs); }); };
            _tabs.SelectedIndexChanged += delegate { BeginInvoke((MethodInvoker)delegate { ToolWindow.moveToolbarWindows(_tabs); }); };
        }

        /// <summary>
        /// Creates the add-in class named by the .AddIn file in the folder, as Visual Studio does.
        /// </summary>
        private static IDTExtensibility2 loadAddIn(string folder)
        {
            string file = Directory.GetFiles(folder, "*.AddIn")[0];
            var document = new XmlDocument();
            document.Load(file);
            var names = new XmlNamespaceManager(document.NameTable);
            names.AddNamespace("e", "http://schemas.microsoft.com/AutomationExtensibility");
            string assembly = document.SelectSingleNode("/e:Extensibility/e:Addin/e:Assembly", names).InnerText;
            string className = document.SelectSingleNode("/e:Extensibility/e:Addin/e:FullClassName", names).InnerText;
            return (IDTExtensibility2)Assembly.LoadFrom(Path.Combine(folder, assembly)).CreateInstance(className);
        }

        /// <summary>
        /// The debugger stops the debugged program: OnEnterBreakMode is raised.
        /// </summary>
        public void Break()
        {
            if (_onEnterBreakMode == null)
                return;
            var action = dbgExecutionAction.dbgExecutionActionDefault;
            _onEnterBreakMode(dbgEventReason.dbgEventReasonUserBreak, ref action);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (!_connected)
                return;
            _connected = false;
            Array custom = new object[0];
            _addIn.OnBeginShutdown(ref custom);
            _addIn.OnDisconnection(ext_DisconnectMode.ext_dm_HostShutdown, ref custom);
        }

        private static object answerNothing(string member, object[] args)
        {
            throw ComStandIn.NotAnswered(member);
        }

        private DTE2 createDTE()
        {
            var uiShell = ComStandIn.Create<IVsUIShell>(delegate (string member, object[] args)
            {
                if (member != "FindToolWindow")
                    throw ComStandIn.NotAnswered(member);
                var guid = (Guid)args[1];
                ToolWindow found = ToolWindows.Find(delegate (ToolWindow w) { return w.Guid == guid; });
                args[2] = found == null ? null : found.Frame;
                return found == null ? S_FALSE : 0;
            });
            var windows = ComStandIn.Create<Windows2>(delegate (string member, object[] args)
            {
                if (member != "CreateToolWindow2")
                    throw ComStandIn.NotAnswered(member);
                var control = (Control)Assembly.LoadFrom((string)args[1]).CreateInstance((string)args[2]);
                var window = new ToolWindow(this, control, (string)args[3], new Guid((string)args[4]));
                ToolWindows.Add(window);
                args[5] = control;
                return window.Window;
            });
            var debugger = createDebugger();
            var events = ComStandIn.Create<Events>(delegate (string member, object[] args)
            {
                if (member != "get_DebuggerEvents")
                    throw ComStandIn.NotAnswered(member);
                return ComStandIn.Create<DebuggerEvents>(delegate (string eventMember, object[] handler)
                {
                    var value = (_dispDebuggerEvents_OnEnterBreakModeEventHandler)handler[0];
                    if (eventMember == "add_OnEnterBreakMode")
                        _onEnterBreakMode += value;
                    else if (eventMember == "remove_OnEnterBreakMode")
                        _onEnterBreakMode -= value;
                    else
                        throw ComStandIn.NotAnswered(eventMember);
                    return null;
                });
            });
            return ComStandIn.Create<DTE2>(delegate (string member, object[] args)
            {
                switch (member)
                {
                    case "get_Windows": return windows;
                    case "get_Debugger": return debugger;
                    case "get_Events": return events;
                    case "QueryService":
                        // The DTE is also the host's OLE service provider.
                        if ((Guid)args[0] != typeof(SVsUIShell).GUID)
                            return E_NOINTERFACE;
                        args[2] = Marshal.GetIUnknownForObject(uiShell);
                        return 0;
                    default: throw ComStandIn.NotAnswered(member);
                }
            });
        }

        private const int S_FALSE = 1;
        private const int E_NOINTERFACE = unchecked((int)0x80004002);

        private Debugger createDebugger()
        {
            var process = ComStandIn.Create<EnvDTE.Process>(delegate (string member, object[] args)
            {
                if (member != "get_ProcessID")
                    throw ComStandIn.NotAnswered(member);
                return System.Diagnostics.Process.GetCurrentProcess().Id;
            });
            return ComStandIn.Create<Debugger>(delegate (string member, object[] args)
            {
                switch (member)
                {
                    case "get_CurrentProcess": return Debugging ? process : null;
                    case "GetExpression": return evaluate(((string)args[0]).Trim());
                    default: throw ComStandIn.NotAnswered(member);
                }
            });
        }

        /// <summary>
        /// Evaluates a plain number (decimal or 0x hex) or the name of one of this program's
        /// variables, as a watch window shows it; anything else is not valid.
        /// </summary>
        private Expression evaluate(string text)
        {
            long number;
            string value;
            if (Sample.Variables.ContainsKey(text))
                value = Sample.Variables[text];
            else if (text.StartsWith("0x", StringComparison.OrdinalIgnoreCase) &&
                     long.TryParse(text.Substring(2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out number))
                value = "0x" + number.ToString("x16");
            else if (long.TryParse(text, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out number))
                value = number.ToString(CultureInfo.InvariantCulture);
            else
                value = null;

            return ComStandIn.Create<Expression>(delegate (string member, object[] args)
            {
                switch (member)
                {
                    case "get_Name": return text;
                    case "get_IsValidValue": return value != null;
                    case "get_Value": return value ?? "identifier \"" + text + "\" is undefined";
                    default: throw ComStandIn.NotAnswered(member);
                }
            });
        }

        /// <summary>
        /// A tool window: a tab while it is visible, and a check on the Window menu that shows
        /// and hides it.
        /// </summary>
        public class ToolWindow
        {
            public readonly Control Control;
            public readonly Guid Guid;
            public readonly Window Window;
            public readonly IVsWindowFrame Frame;
            public readonly TabPage Page;
            public object ViewHelper;
            private readonly DevEnv _host;
            private readonly ToolStripMenuItem _menuItem;

            public ToolWindow(DevEnv host, Control control, string caption, Guid guid)
            {
                _host = host;
                Control = control;
                Guid = guid;
                Page = new TabPage(caption);
                // Sized before the control is added, so that Mono lays its toolbars out at the
                // page's width (see moveToolbarWindows).
                Page.Size = host._tabs.DisplayRectangle.Size;
                control.Dock = DockStyle.Fill;
                Page.Controls.Add(control);
                _menuItem = new ToolStripMenuItem(caption, null, delegate { Visible = !Visible; });
                host._windowMenu.DropDownItems.Add(_menuItem);

                Window = ComStandIn.Create<Window>(delegate (string member, object[] args)
                {
                    switch (member)
                    {
                        case "get_Caption": return caption;
                        case "get_Visible": return Visible;
                        case "set_Visible": Visible = (bool)args[0]; return null;
                        case "SetTabPicture":
                            host._tabs.ImageList.Images.Add(Image.FromHbitmap((IntPtr)args[0]));
                            Page.ImageIndex = host._tabs.ImageList.Images.Count - 1;
                            return null;
                        default: throw ComStandIn.NotAnswered(member);
                    }
                });
                Frame = ComStandIn.Create<IVsWindowFrame>(delegate (string member, object[] args)
                {
                    if (member != "SetProperty" || (int)args[0] != (int)__VSFPROPID.VSFPROPID_ViewHelper)
                        throw ComStandIn.NotAnswered(member);
                    ViewHelper = args[1];
                    return 0;
                });
            }

            /// <summary>
            /// Under Mono, a ToolStripPanel lays out its toolbars without moving their windows,
            /// which stay where the designer put them: moving each toolbar brings its window along.
            /// </summary>
            public static void moveToolbarWindows(Control control)
            {
                foreach (Control child in control.Controls)
                {
                    if (child is ToolStrip && child.Parent is ToolStripPanel)
                    {
                        Point location = child.Location;
                        child.Location = new Point(location.X, location.Y + 1);
                        child.Location = location;
                    }
                    moveToolbarWindows(child);
                }
            }

            public bool Visible
            {
                get { return _menuItem.Checked; }
                set
                {
                    if (value == Visible)
                        return;
                    _menuItem.Checked = value;
                    if (value)
                    {
                        _host._tabs.TabPages.Add(Page);
                        _host._tabs.SelectedTab = Page;
                    }
                    else
                        _host._tabs.TabPages.Remove(Page);

                    var notify = ViewHelper as IVsWindowFrameNotify3;
                    if (notify != null)
                        notify.OnShow((int)(value ? __FRAMESHOW.FRAMESHOW_WinShown : __FRAMESHOW.FRAMESHOW_WinHidden));
                }
            }
        }
    }

    /// <summary>
    /// The debugged program's data: one picture, stored bottom-up as a bitmap file's rows are, in
    /// several pixel layouts with packed rows, and the variables that name them.
    /// </summary>
    public class Sample
    {
        public readonly Dictionary<string, string> Variables = new Dictionary<string, string>();
        public readonly int Width;
        public readonly int Height;

        public Sample(int width, int height)
        {
            Width = width;
            Height = height;
            Variables["sampleWidth"] = width.ToString(CultureInfo.InvariantCulture);
            Variables["sampleHeight"] = height.ToString(CultureInfo.InvariantCulture);
            store("sampleBGRA", 4, new[] { 2, 1, 0, 3 });
            store("sampleBGR", 3, new[] { 2, 1, 0 });
            store("sampleRGBA", 4, new[] { 0, 1, 2, 3 });
            store("sampleGray", 1, new[] { 4 });
        }

        /// <summary>
        /// The picture's colour at (x, y), top-down: red grows to the right, green downwards, and
        /// a white square marks the top left corner. Channels 0-3 are R, G, B, A; 4 is gray.
        /// </summary>
        public int Channel(int x, int y, int channel)
        {
            bool corner = x < Width / 4 && y < Height / 4;
            int r = corner ? 255 : x * 255 / (Width - 1);
            int g = corner ? 255 : y * 255 / (Height - 1);
            int b = corner ? 255 : 96;
            switch (channel)
            {
                case 0: return r;
                case 1: return g;
                case 2: return b;
                case 3: return 255;
                default: return (r * 30 + g * 59 + b * 11) / 100;
            }
        }

        private void store(string name, int bytesPerPixel, int[] channels)
        {
            var memory = new byte[Width * Height * bytesPerPixel];
            for (int y = 0; y < Height; y++)
                for (int x = 0; x < Width; x++)
                    for (int i = 0; i < bytesPerPixel; i++)
                        memory[((Height - 1 - y) * Width + x) * bytesPerPixel + i] = (byte)Channel(x, y, channels[i]);

            // Pinned for the life of the program, so its address stays valid to read.
            IntPtr address = GCHandle.Alloc(memory, GCHandleType.Pinned).AddrOfPinnedObject();
            Variables[name] = "0x" + address.ToInt64().ToString("x16");
        }
    }
}

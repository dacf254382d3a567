/*
 * Creates one tool window for each GUID in the list when the host connects the add-in, each
 * hosting a VisualMemoryControl that is told its index, window and DTE. Each control is then
 * registered as its frame's view helper through the shell's UI service. Once all windows exist, a
 * break-mode handler asks every control to update itself. Shutdown undoes the event hookup and
 * shuts the controls down, using a null _controls to mark that it has already run.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

using Extensibility;
using Microsoft.VisualStudio.Shell.Interop;

using EnvDTE;
using EnvDTE80;

namespace VisualMemory
{
    /// <summary>
    /// The add-in that Visual Studio loads (see VisualMemory.AddIn): it creates the tool windows,
    /// each hosting a VisualMemoryControl, and redraws them when the debugger breaks.
    /// </summary>
    public class Connect : IDTExtensibility2
    {
        // One tool window for each GUID, so that several blocks of memory can be watched at once.
        private static readonly string[] _windowGuids =
        {
            "{7201a25b-0a78-42fe-ad25-371702fa98c0}",
            "{81318ff6-7248-4b7b-ad85-41c8f7d0d4f7}"
        };

        private DTE2 _applicationObject;
        private AddIn _addInInstance;
        private VisualMemoryControl[] _controls;
        // Kept referenced, or the event connection is collected with it.
        private DebuggerEvents _debuggerEvents;

        public void OnConnection(object application, ext_ConnectMode connectMode, object addInInst, ref Array custom)
        {
            // OnConnection must run first, because the event handler and shutdown both rely on
            // _controls, which is set here.
            _applicationObject = (DTE2)application;
            _addInInstance = (AddIn)addInInst;

            var windows = (Windows2)_applicationObject.Windows;
            IVsUIShell uiShell = getUIShell();

            _controls = new VisualMemoryControl[_windowGuids.Length];
            for (int i = 0; i < _windowGuids.Length; i++)
            {
                object controlObject = null;
                // The host creates the control from its assembly path and type name and hands it
                // back through controlObject; captions count from 1, so index 1 gives "Visual
                // Memory 2".
                Window window = windows.CreateToolWindow2(_addInInstance, typeof(VisualMemoryControl).Assembly.Location,
                    typeof(VisualMemoryControl).FullName, "Visual Memory " + (i + 1), _windowGuids[i], ref controlObject);

                var control = (VisualMemoryControl)controlObject;
                control.setWindow(i, window, _applicationObject);
                window.SetTabPicture(((Bitmap)control.getTabPicture()).GetHbitmap());

                // Registers the control with its frame, so that OnShow arrives.
                Guid guid = new Guid(_windowGuids[i]);
                IVsWindowFrame frame;
                // The frame is looked up by the same GUID that the window was just created with.
                uiShell.FindToolWindow((uint)__VSFINDTOOLWIN.FTW_fFindFirst, ref guid, out frame);
                frame.SetProperty((int)__VSFPROPID.VSFPROPID_ViewHelper, control);

                window.Visible = true;
                _controls[i] = control;
            }

            _debuggerEvents = _applicationObject.Events.DebuggerEvents;
            _debuggerEvents.OnEnterBreakMode += OnEnterBreakMode;
        }

        private IVsUIShell getUIShell()
        {
            // The DTE object also serves as the host's OLE service provider, which returns a raw
            // interface pointer.
            var serviceProvider = (Microsoft.VisualStudio.OLE.Interop.IServiceProvider)_applicationObject;
            Guid service = typeof(SVsUIShell).GUID;
            Guid iid = typeof(IVsUIShell).GUID;
            IntPtr pointer;
            // A failing HRESULT becomes an exception here, so no window is created without the
            // shell.
            Marshal.ThrowExceptionForHR(serviceProvider.QueryService(ref service, ref iid, out pointer));
            try
            {
                return (IVsUIShell)Marshal.GetObjectForIUnknown(pointer);
            }
            finally
            {
                // Releases the reference that QueryService added; the runtime wrapper keeps its
                // own reference.
                Marshal.Release(pointer);
            }
        }

        private void OnEnterBreakMode(dbgEventReason reason, ref dbgExecutionAction executionAction)
        {
            // Leaves the debugger's next action at its default, so the add-in neither resumes nor
            // steps.
            executionAction = dbgExecutionAction.dbgExecutionActionDefault;
            foreach (VisualMemoryControl control in _controls)
                control.autoUpdate();
        }

        public void OnDisconnection(ext_DisconnectMode disconnectMode, ref Array custom)
        {
            shutdown();
        }

        public void OnAddInsUpdate(ref Array custom)
        {
        }

        public void OnStartupComplete(ref Array custom)
        {
        }

        public void OnBeginShutdown(ref Array custom)
        {
            shutdown();
        }

        /// <summary>
        /// Shuts each control down once, whether the host calls OnBeginShutdown, OnDisconnection or both.
        /// </summary>
        private void shutdown()
        {
            // Null before OnConnection has run, or after the first shutdown.
            if (_controls == null)
                return;

            if (_debuggerEvents != null)
                _debuggerEvents.OnEnterBreakMode -= OnEnterBreakMode;
            foreach (VisualMemoryControl control in _controls)
                control.shutdown();
            // Later calls return at the null check above.
            _controls = null;
        }
    }
}

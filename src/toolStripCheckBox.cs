using System.Windows.Forms;

namespace VisualMemory
{
    /// <summary>
    /// A check box on a tool strip. The control reads and hooks the check box through RealControl.
    /// </summary>
    public class toolStripCheckBox : ToolStripControlHost
    {
        public toolStripCheckBox()
            : base(new CheckBox())
        {
        }

        public CheckBox RealControl
        {
            get { return (CheckBox)Control; }
        }
    }
}

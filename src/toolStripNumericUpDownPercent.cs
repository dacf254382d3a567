using System;
using System.Windows.Forms;

namespace VisualMemory
{
    /// <summary>
    /// A spinner on a tool strip that shows its value as a percentage ("100%") and still takes a
    /// typed number, with or without the percent sign.
    /// </summary>
    public class toolStripNumericUpDownPercent : ToolStripControlHost
    {
        public class PercentUpDown : NumericUpDown
        {
            protected override void UpdateEditText()
            {
                ChangingText = true;
                Text = Value.ToString("0") + "%";
                ChangingText = false;
            }

            protected override void ValidateEditText()
            {
                // Takes the typed number with or without its percent sign; anything else is put back.
                decimal typed;
                UserEdit = false;
                if (decimal.TryParse(Text.TrimEnd('%', ' '), out typed))
                    Value = Math.Max(Minimum, Math.Min(Maximum, typed));
                UpdateEditText();
            }
        }

        public toolStripNumericUpDownPercent()
            : base(new PercentUpDown())
        {
        }

        public PercentUpDown RealControl
        {
            get { return (PercentUpDown)Control; }
        }
    }
}

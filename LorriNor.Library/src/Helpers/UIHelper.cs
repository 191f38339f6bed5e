using System;
using System.Windows.Forms;

namespace LorriNor.Library.Helpers
{
    public static class UIHelper
    {
        public static void SetRange(NumericUpDown box, int min, int max, int value)
        {
            Guard.ArgumentNotNull(box, "box");
            box.Minimum = min;
            box.Maximum = Math.Max(min, max);
            box.Value = Math.Min(Math.Max(value, box.Minimum), box.Maximum);
        }
    }
}

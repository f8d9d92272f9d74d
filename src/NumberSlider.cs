using System;
using System.Windows.Forms;

namespace OrbitGraph
{
    /// <summary>
    /// ColorSlider over a plain strip, used for the number options. It can be locked while a
    /// drawing runs.
    /// </summary>
    public class NumberSlider : ColorSlider
    {
        public void disable(bool disabled)
        {
            this.Enabled = !disabled;
        }
    }
}

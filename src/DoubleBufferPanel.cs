using System.Windows.Forms;

namespace TimeKeeper.Agent
{
    /// <summary>
    /// Panel drawn through a back buffer, so its background picture does not flicker.
    /// </summary>
    public class DoubleBufferPanel : Panel
    {
        public DoubleBufferPanel()
        {
            this.DoubleBuffered = true;
        }
    }
}

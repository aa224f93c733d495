using System.Windows.Forms;

namespace TimeKeeper.Agent
{
    /// <summary>
    /// AgentContext keeps a field of this form; nothing creates it yet.
    /// </summary>
    public class DisplayBlock : Form
    {
    }
}

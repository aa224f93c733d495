using System.Windows.Forms;

namespace TimeKeeper.Agent
{
    /// <summary>
    /// Hidden main form handed to AgentContext. It is never shown; its handle is created here so
    /// that other threads can Invoke on it before the message loop runs.
    /// </summary>
    public partial class Main : Form
    {
        public Main()
        {
            InitializeComponent();
            CreateHandle();
        }
    }
}

using System.Windows.Forms;

namespace TimeKeeper.Agent
{
    /// <summary>
    /// Date picker used by the User and FlexibleUser forms.
    /// </summary>
    public class NMDateTimePicker : DateTimePicker
    {
    }
}

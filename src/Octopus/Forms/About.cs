using System.Windows.Forms;

namespace Octopus.Forms
{
    /// <summary>
    /// About the program.
    /// </summary>
    public class About : Form
    {
    }
}

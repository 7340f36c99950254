using System.Windows.Forms;

namespace Obsalin
{
    /// <summary>The base of the program's main windows.</summary>
    public class FrmWithCallBack : Form
    {
    }
}

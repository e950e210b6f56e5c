using System.Windows.Forms;

namespace CSAdd
{
    /// <summary>
    /// Adds nothing to Form, so all behaviour is inherited unchanged.
    /// </summary>
    class Form1 : Form
    {
    }
}

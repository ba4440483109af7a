/*
 * Button whose key events receive every key, arrows and Tab included.
 */
using System.Windows.Forms;

namespace Grandia2Launcher
{
    public class KeyInputButton : Button
    {
        protected override bool IsInputKey(Keys keyData)
        {
            return true;
        }
    }
}

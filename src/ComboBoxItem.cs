/*
 * Pairs a stored value with display text; ToString returns the text, so list controls show it.
 */
namespace Grandia2Launcher
{
    public class ComboBoxItem
    {
        public string Value;
        public string Text;

        public ComboBoxItem(string val, string text)
        {
            Value = val;
            Text = text;
        }

        public override string ToString()
        {
            return Text;
        }
    }
}

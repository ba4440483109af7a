/*
 * Main window: it loads its texts, sets the background picture from the art folder, and hands each
 * button to Program, which starts the game, swaps this window for the settings window, or exits.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ResourceLoading;

namespace Grandia2Launcher
{
    public partial class Form2 : Form
    {
        public Form2()
        {
            InitializeComponent();
            ResourceLoader.load_resources(this);
            // Image.FromFile does not take the backslash path under Mono. The stream stays open
            // while the image lives.
            BackgroundImage = Image.FromStream(File.OpenRead(Program.ART_DIR_PATH + "background.png"));
        }

        private void buttonPlay_Click(object sender, EventArgs e)
        {
            Program.LaunchGame();
        }

        private void buttonSettings_Click(object sender, EventArgs e)
        {
            // The tests show the settings window opening at this window's place while this one
            // hides.
            Program.SwitchForms(Program.FORMS.Form2, Program.FORMS.Form1);
        }

        private void buttonExit_Click(object sender, EventArgs e)
        {
            Program.ExitApplication();
        }
    }
}

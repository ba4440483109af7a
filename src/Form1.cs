/*
 * Settings window with three pages: video, keyboard and gamepad, numbered 0, 1 and 2 in tab order.
 * Each time it becomes visible it rereads the settings file into the shared
 * LauncherParameters.instance and fills every page from it through ShowParams. Edits change only
 * the controls until Save copies all pages back into that instance, writes the file and closes.
 * Closing by the user only hides the window, so its controls live on for the next opening.
 */
using System;
using System.Windows.Forms;
using ResourceLoading;
using SlimDX.XInput;

namespace Grandia2Launcher
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// One button per mapping, made in the constructor; index i matches keyboard_mappings[i]
        /// and gamepad_mappings[i] in ShowParams and buttonSave_Click.
        /// </summary>
        KeyInputButton[] keyButtons = new KeyInputButton[LauncherParameters.NUM_KEY_MAPPINGS];
        Button[] padButtons = new Button[LauncherParameters.NUM_GAMEPAD_MAPPINGS];
        GamepadState gamepadState;

        public Form1()
        {
            InitializeComponent();
            ResourceLoader.load_resources(this);
            // The constructor replaces the shared parameters object; its values come from the file
            // only when the window is shown, in Form1_VisibleChanged.
            LauncherParameters.instance = new LauncherParameters();
            gamepadState = new GamepadState(UserIndex.One);

            // The first argument is the Value that SelectValue matches and buttonSave_Click saves;
            // the second is the text shown, as in 1920 x 1080.
            comboBoxResolution.Items.AddRange(new object[] {
                new ComboBoxItem("800x600", "800 x 600"),
                new ComboBoxItem("1024x768", "1024 x 768"),
                new ComboBoxItem("1280x720", "1280 x 720"),
                new ComboBoxItem("1280x1024", "1280 x 1024"),
                new ComboBoxItem("1366x768", "1366 x 768"),
                new ComboBoxItem("1600x900", "1600 x 900"),
                new ComboBoxItem("1920x1080", "1920 x 1080")});
            comboBoxAntialiasing.Items.AddRange(new object[] {
                new ComboBoxItem("None", "None"),
                new ComboBoxItem("2x", "2x"),
                new ComboBoxItem("4x", "4x"),
                new ComboBoxItem("8x", "8x")});
            comboBoxLanguage.Items.AddRange(new object[] {
                new ComboBoxItem("English", "English"),
                new ComboBoxItem("Japanese", "Japanese")});

            // Two columns of mapping buttons on the keyboard and gamepad pages.
            for (int i = 0; i < LauncherParameters.NUM_KEY_MAPPINGS; ++i)
            {
                keyButtons[i] = new KeyInputButton();
                keyButtons[i].Name = "keyInputButton" + i.ToString();
                // Five buttons per column: i / 5 picks the column and i % 5 the row. For i = 7
                // that gives x = 20 + 180 = 200 and y = 15 + 80 = 95.
                keyButtons[i].SetBounds(20 + i / 5 * 180, 15 + i % 5 * 40, 160, 30);
                keyButtons[i].KeyDown += keyInputButton_KeyDown;
                tabPageKeyboard.Controls.Add(keyButtons[i]);
            }
            for (int i = 0; i < LauncherParameters.NUM_GAMEPAD_MAPPINGS; ++i)
            {
                // Pad buttons get no key handler; their text is set only by timerGamepad_Tick
                // while one of them has focus.
                padButtons[i] = new Button();
                padButtons[i].Name = "gamepadButton" + i.ToString();
                padButtons[i].SetBounds(20 + i / 5 * 180, 15 + i % 5 * 40, 160, 30);
                tabPageGamepad.Controls.Add(padButtons[i]);
            }
        }

        /// <summary>
        /// Puts the values of LauncherParameters.instance into the controls of one page, numbered
        /// as SetParamsToDefault numbers them.
        /// </summary>
        void ShowParams(int tabIndex)
        {
            LauncherParameters parameters = LauncherParameters.instance;
            switch (tabIndex)
            {
                // Page numbers follow the order in which the tab pages are added to tabControl, so
                // tabControl.SelectedIndex can be passed straight in.
                case 0:
                    SelectValue(comboBoxResolution, parameters.video_resolution);
                    SelectValue(comboBoxAntialiasing, parameters.video_antialiasing);
                    SelectValue(comboBoxLanguage, parameters.language);
                    checkBoxFullscreen.Checked = parameters.video_fullscreen;
                    checkBoxAspectRatio.Checked = parameters.video_aspectratio;
                    checkBoxVsync.Checked = parameters.video_vsync;
                    checkBoxWidescreen.Checked = parameters.video_widescreen;
                    break;
                case 1:
                    for (int i = 0; i < LauncherParameters.NUM_KEY_MAPPINGS; ++i)
                        keyButtons[i].Text = parameters.keyboard_mappings[i];
                    break;
                case 2:
                    for (int i = 0; i < LauncherParameters.NUM_GAMEPAD_MAPPINGS; ++i)
                        padButtons[i].Text = parameters.gamepad_mappings[i];
                    break;
            }
        }

        /// <summary>
        /// A value from the file that the list lacks is added, so that saving keeps it.
        /// </summary>
        void SelectValue(ComboBox comboBox, string value)
        {
            foreach (ComboBoxItem item in comboBox.Items)
            {
                // This is an exact, case-sensitive string match. A missing value, say 2560x1440,
                // is appended with the same text as value and label, then selected. It stays in
                // the list, so later openings find it instead of adding it again.
                if (item.Value == value)
                {
                    comboBox.SelectedItem = item;
                    return;
                }
            }
            comboBox.SelectedIndex = comboBox.Items.Add(new ComboBoxItem(value, value));
        }

        private void Form1_VisibleChanged(object sender, EventArgs e)
        {
            timerGamepad.Enabled = Visible;
            if (!Visible)
                return;
            // Edits that were not saved are dropped each time the window opens.
            LauncherParameters.instance.ReadParamsFromFile();
            for (int i = 0; i < 3; ++i)
                ShowParams(i);
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The window is hidden, not disposed, so that the main window can open it again.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // Close() in buttonSave_Click also arrives here with UserClosing, so saving hides
                // the window too and leaves it undisposed.
                e.Cancel = true;
                Hide();
            }
        }

        /// <summary>
        /// KeyCode carries no modifier flags, so Shift+A records A and Shift alone records
        /// ShiftKey.
        /// </summary>
        private void keyInputButton_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys.Return and Keys.Enter share one value, and Mono names it Enter. The settings
            // file names it Return, as DEFAULT_KEYMAPPINGS does.
            ((Button)sender).Text = e.KeyCode == Keys.Return ? "Return" : e.KeyCode.ToString();
        }

        private void timerGamepad_Tick(object sender, EventArgs e)
        {
            gamepadState.Update();
            // ActiveControl is the focused control. Nothing is written unless it is one of the pad
            // buttons and some button is held. While the button stays held, the text is rewritten
            // on every 50 ms tick.
            if (Array.IndexOf(padButtons, ActiveControl) < 0 || gamepadState.buttons == GamepadButtonFlags.None)
                return;
            // Enum.GetValues lists flags in ascending value, so with several buttons held the
            // lowest wins: DPadUp (0x1) and A (0x1000) together give DPadUp.
            foreach (GamepadButtonFlags flag in Enum.GetValues(typeof(GamepadButtonFlags)))
            {
                if (flag != GamepadButtonFlags.None && (gamepadState.buttons & flag) == flag)
                {
                    // The settings file names the shoulder buttons LShoulder and RShoulder.
                    ActiveControl.Text = flag.ToString().Replace("LeftShoulder", "LShoulder").Replace("RightShoulder", "RShoulder");
                    return;
                }
            }
        }

        private void buttonDefaults_Click(object sender, EventArgs e)
        {
            // Only the page on view is reset and redrawn; the other pages keep their edits.
            LauncherParameters.instance.SetParamsToDefault(tabControl.SelectedIndex);
            ShowParams(tabControl.SelectedIndex);
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // All three pages are copied, not just the one shown, since each was filled when the
            // window opened.
            LauncherParameters parameters = LauncherParameters.instance;
            parameters.video_resolution = ((ComboBoxItem)comboBoxResolution.SelectedItem).Value;
            parameters.video_antialiasing = ((ComboBoxItem)comboBoxAntialiasing.SelectedItem).Value;
            parameters.language = ((ComboBoxItem)comboBoxLanguage.SelectedItem).Value;
            parameters.video_fullscreen = checkBoxFullscreen.Checked;
            parameters.video_aspectratio = checkBoxAspectRatio.Checked;
            parameters.video_vsync = checkBoxVsync.Checked;
            parameters.video_widescreen = checkBoxWidescreen.Checked;
            for (int i = 0; i < LauncherParameters.NUM_KEY_MAPPINGS; ++i)
                parameters.keyboard_mappings[i] = keyButtons[i].Text;
            for (int i = 0; i < LauncherParameters.NUM_GAMEPAD_MAPPINGS; ++i)
                parameters.gamepad_mappings[i] = padButtons[i].Text;
            // Written before Close, which only hides the window; the next opening rereads this
            // file.
            parameters.WriteParamsToFile();
            Close();
        }
    }
}

/*
 * UI tests that drive both launcher windows through their controls and check what reaches the
 * settings file, the screen and a started process. Each test gets a fresh folder, registers new
 * windows in Program.forms and shows the main window. Pages are reached by clicking the Settings
 * button, and delayed effects are awaited by pumping messages in WaitFor. Some tests need a Unix
 * shell, chmod and xdotool with a display.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Grandia2Launcher;
using Xunit;

/// <summary>
/// Both windows made and joined as Program.Main makes them, with the main window shown.
/// </summary>
public class FormTests : IDisposable
{
    readonly string folder = SettingsFileTests.UseNewFolder();
    readonly Form1 form1;
    readonly Form2 form2;

    public FormTests()
    {
        // Program.SwitchForms finds windows by their FORMS index, so both are registered before
        // any button is clicked.
        Program.forms[(int)Program.FORMS.Form1] = form1 = new Form1();
        Program.forms[(int)Program.FORMS.Form2] = form2 = new Form2();
        // PerformClick does nothing on a button that cannot be selected, so the main window must
        // be shown first.
        form2.Show();
    }

    public void Dispose()
    {
        // Environment variables are process-wide. Clearing GAMEPAD_FILE leaves the pad unplugged
        // for the next test, since File.Exists(null) is false.
        Environment.SetEnvironmentVariable("GAMEPAD_FILE", null);
        form1.Dispose();
        form2.Dispose();
    }

    static T Find<T>(Form form, string name) where T : Control
    {
        // Searches nested controls too and takes the first match; a missing name throws.
        return (T)form.Controls.Find(name, true)[0];
    }

    void OpenSettings(int tabIndex)
    {
        Find<Button>(form2, "buttonSettings").PerformClick();
        // The pages were already filled when the window became visible, so the tab can be chosen
        // afterwards.
        Find<TabControl>(form1, "tabControl").SelectedIndex = tabIndex;
    }

    /// <summary>
    /// Runs the message loop until the condition holds, for at most five seconds.
    /// </summary>
    static void WaitFor(Func<bool> condition)
    {
        Stopwatch watch = Stopwatch.StartNew();
        while (!condition() && watch.ElapsedMilliseconds < 5000)
        {
            // DoEvents lets timer ticks and input messages run on this thread. On timeout the loop
            // returns quietly, and the caller's assert reports the failure.
            Application.DoEvents();
            Thread.Sleep(20);
        }
    }

    [Fact]
    public void StartGameButtonStartsTheGameInTheWorkingFolder()
    {
        // A game that writes down the folder it was started in.
        File.WriteAllText("grandia2.exe", "#!/bin/sh\npwd > started.txt\n");
        Process.Start("chmod", "+x grandia2.exe").WaitForExit();
        Find<Button>(form2, "buttonPlay").PerformClick();
        // The shell creates started.txt before pwd writes into it, so the wait also covers an
        // empty file.
        WaitFor(() => File.Exists("started.txt") && File.ReadAllText("started.txt") != "");
        Assert.Equal(folder, File.ReadAllText("started.txt").Trim());
    }

    [Fact]
    public void SettingsOpenWhereTheMainWindowStandsAndCloseBackToIt()
    {
        form2.Location = new Point(120, 90);
        // Runs twice, to show that the hidden window opens again and was not disposed by closing.
        for (int i = 0; i < 2; ++i)
        {
            OpenSettings(0);
            Assert.False(form2.Visible);
            Assert.True(form1.Visible);
            Assert.Equal(form2.Location, form1.Location);
            form1.Close();
            Assert.False(form1.Visible);
            Assert.False(form1.IsDisposed);
            Assert.True(form2.Visible);
        }
    }

    [Fact]
    public void TextsComeFromTheNeutralResourcesWhenTheCultureHasNone()
    {
        CultureInfo culture = Thread.CurrentThread.CurrentCulture;
        Thread.CurrentThread.CurrentCulture = new CultureInfo("fr-FR");
        try
        {
            // Made under fr-FR because the texts are loaded in the constructor.
            using (Form2 form = new Form2())
            {
                Assert.Equal("Start Game", Find<Button>(form, "buttonPlay").Text);
            }
            Assert.Equal("Keyboard", Find<TabPage>(form1, "tabPageKeyboard").Text);
        }
        finally
        {
            Thread.CurrentThread.CurrentCulture = culture;
        }
    }

    [Fact]
    public void SavedChangesReachTheFileAndShowWhenTheWindowOpensAgain()
    {
        OpenSettings(0);
        // Index 6 is the seventh item, 1920x1080. Index 1 of the language list is Japanese, which
        // the file is expected to hold as japanese_audio = ON.
        Find<ComboBox>(form1, "comboBoxResolution").SelectedIndex = 6;
        Find<ComboBox>(form1, "comboBoxLanguage").SelectedIndex = 1;
        Find<CheckBox>(form1, "checkBoxWidescreen").Checked = true;
        Find<Button>(form1, "keyInputButton4").Text = "Space";
        Find<Button>(form1, "gamepadButton4").Text = "Back";
        Find<Button>(form1, "buttonSave").PerformClick();
        Assert.True(form2.Visible);

        string file = File.ReadAllText(Program.INI_FILE_PATH);
        Assert.Contains("video_resolution = 1920x1080", file);
        Assert.Contains("video_widescreen = ON", file);
        Assert.Contains("keyboard_mapping4 = Space", file);
        Assert.Contains("gamepad_mapping4 = Back", file);
        Assert.Contains("japanese_audio = ON", file);

        // An edit that is not saved is gone when the window opens again.
        OpenSettings(0);
        Find<CheckBox>(form1, "checkBoxWidescreen").Checked = false;
        // Closing without Save; the reopening rereads the file and drops the unchecked box.
        form1.Close();
        OpenSettings(0);
        Assert.Equal("1920 x 1080", Find<ComboBox>(form1, "comboBoxResolution").Text);
        Assert.Equal("Japanese", Find<ComboBox>(form1, "comboBoxLanguage").Text);
        Assert.True(Find<CheckBox>(form1, "checkBoxWidescreen").Checked);
        Assert.Equal("Space", Find<Button>(form1, "keyInputButton4").Text);
        Assert.Equal("Back", Find<Button>(form1, "gamepadButton4").Text);
    }

    [Fact]
    public void KeyPressedOnAFocusedMappingButtonSetsIt()
    {
        OpenSettings(1);
        Button button = Find<Button>(form1, "keyInputButton0");
        Point point = button.PointToScreen(new Point(10, 10));
        // Real input through xdotool: the click gives the button focus, so the key reaches its
        // KeyDown.
        Process.Start("xdotool", "mousemove " + point.X + " " + point.Y + " click 1 key Left").WaitForExit();
        WaitFor(() => button.Text == "Left");
        Assert.Equal("Left", button.Text);
        // Return checks the name written for that key.
        Process.Start("xdotool", "key Return").WaitForExit();
        WaitFor(() => button.Text == "Return");
        Assert.Equal("Return", button.Text);
    }

    [Fact]
    public void PadButtonHeldSetsTheFocusedGamepadMapping()
    {
        string padFile = Path.Combine(folder, "pad.txt");
        // The pad counts as connected, with LeftShoulder held, while the file that GAMEPAD_FILE
        // names exists.
        File.WriteAllText(padFile, "LeftShoulder");
        Environment.SetEnvironmentVariable("GAMEPAD_FILE", padFile);
        OpenSettings(2);
        Button button = Find<Button>(form1, "gamepadButton0");
        button.Focus();
        WaitFor(() => button.Text == "LShoulder");
        Assert.Equal("LShoulder", button.Text);
        // Only the focused button changes; its neighbour keeps the text it was loaded with.
        Assert.Equal("B", Find<Button>(form1, "gamepadButton1").Text);
    }

    [Fact]
    public void DefaultsResetTheSelectedPageOnly()
    {
        OpenSettings(1);
        // Edits on the video and gamepad pages, made while the keyboard page is selected, must
        // survive the reset.
        Find<CheckBox>(form1, "checkBoxVsync").Checked = true;
        Find<Button>(form1, "keyInputButton0").Text = "Z";
        Find<Button>(form1, "gamepadButton0").Text = "X";
        Find<Button>(form1, "buttonDefaults").PerformClick();
        Assert.Equal("D", Find<Button>(form1, "keyInputButton0").Text);
        Assert.True(Find<CheckBox>(form1, "checkBoxVsync").Checked);
        Assert.Equal("X", Find<Button>(form1, "gamepadButton0").Text);
    }
}

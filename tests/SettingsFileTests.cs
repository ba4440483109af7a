/*
 * These tests check how LauncherParameters writes its settings file and reads it back. Before each
 * test, the constructor makes a new temporary folder and makes it the process's working folder, so
 * every test starts with no settings file from an earlier run. The Read helper writes the given
 * lines to Program.INI_FILE_PATH and then parses them with a new LauncherParameters. The
 * assertions pin down the defaults, which lines are parsed and how, and where reading stops.
 */
using System;
using System.IO;
using Grandia2Launcher;
using Xunit;

// Every test sets the process's working folder, so none may run beside another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SettingsFileTests
{
    /// <summary>
    /// A new working folder with a config folder and the art, as the launcher's own folder has.
    /// </summary>
    public static string UseNewFolder()
    {
        // GetRandomFileName gives a new name on each call, so no two tests share a folder.
        string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(Path.Combine(folder, "config"));
        Directory.CreateDirectory(Path.Combine(folder, "graphics"));
        // File.Copy throws if the test output folder lacks graphics/background.png, so every test
        // would fail in its constructor.
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "graphics", "background.png"),
            Path.Combine(folder, "graphics", "background.png"));
        Environment.CurrentDirectory = folder;
        return folder;
    }

    /// <summary>
    /// Each argument becomes one line of the file, and any file already there is overwritten.
    /// </summary>
    static LauncherParameters Read(params string[] lines)
    {
        File.WriteAllLines(Program.INI_FILE_PATH, lines);
        LauncherParameters parameters = new LauncherParameters();
        parameters.ReadParamsFromFile();
        return parameters;
    }

    /// <summary>
    /// xUnit builds a new instance for each fact, so this runs before every test.
    /// </summary>
    public SettingsFileTests()
    {
        UseNewFolder();
    }

    [Fact]
    public void EveryKeySurvivesARoundTrip()
    {
        LauncherParameters written = new LauncherParameters();
        written.video_resolution = "1920x1080";
        written.video_antialiasing = "4x";
        written.language = "Japanese";
        written.video_fullscreen = false;
        written.video_aspectratio = false;
        written.video_vsync = true;
        written.video_widescreen = true;
        // Index 0 gets "F1", index 1 gets "F2", and so on, so every key mapping is distinct.
        for (int i = 0; i < LauncherParameters.NUM_KEY_MAPPINGS; ++i)
            written.keyboard_mappings[i] = "F" + (i + 1);
        // Even indexes get "Back" and odd ones "X", so index 3 would get "X".
        for (int i = 0; i < LauncherParameters.NUM_GAMEPAD_MAPPINGS; ++i)
            written.gamepad_mappings[i] = i % 2 == 0 ? "Back" : "X";
        written.WriteParamsToFile();

        LauncherParameters read = new LauncherParameters();
        read.ReadParamsFromFile();
        Assert.Equal("1920x1080", read.video_resolution);
        Assert.Equal("4x", read.video_antialiasing);
        Assert.Equal("Japanese", read.language);
        Assert.Equal(new[] { false, false, true, true },
            new[] { read.video_fullscreen, read.video_aspectratio, read.video_vsync, read.video_widescreen });
        Assert.Equal(written.keyboard_mappings, read.keyboard_mappings);
        Assert.Equal(written.gamepad_mappings, read.gamepad_mappings);
    }

    [Fact]
    public void LinesAreParsedByTheirRules()
    {
        // The comment line and the blank line are skipped, and only the exact uppercase "ON" sets
        // a flag.
        LauncherParameters read = Read("# a comment = ON", "", "video_vsync = ON", "video_fullscreen = On",
            "keyboard_mapping3 = Up", "gamepad_mapping9 = Back", "japanese_audio = ON");
        Assert.True(read.video_vsync);
        Assert.False(read.video_fullscreen);
        Assert.Equal("Up", read.keyboard_mappings[3]);
        // Index 2 is never named in the file, so it keeps its default "X".
        Assert.Equal("X", read.keyboard_mappings[2]);
        Assert.Equal("Back", read.gamepad_mappings[9]);
        Assert.Equal("Japanese", read.language);

        // Lowercase "on" leaves the language at its default.
        Assert.Equal("English", Read("japanese_audio = on").language);
    }

    [Fact]
    public void ALineThatStopsTheReadingKeepsWhatCameBeforeAndDefaultsAfter()
    {
        // The line without "=" ends the read, so the resolution before it is kept and the
        // antialiasing after it stays "None".
        LauncherParameters read = Read("video_resolution = 800x600", "no separator here", "video_antialiasing = 4x");
        Assert.Equal("800x600", read.video_resolution);
        Assert.Equal("None", read.video_antialiasing);

        // With no file at all, every field keeps its default.
        File.Delete(Program.INI_FILE_PATH);
        LauncherParameters absent = new LauncherParameters();
        absent.ReadParamsFromFile();
        Assert.Equal("1280x720", absent.video_resolution);
        Assert.Equal("Return", absent.keyboard_mappings[5]);
        Assert.Equal("LShoulder", absent.gamepad_mappings[3]);
    }
}

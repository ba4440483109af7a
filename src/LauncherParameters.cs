/*
 * Holds the launcher's video, language and key and gamepad mapping settings, stored as "name =
 * value" lines in a text file. ReadParamsFromFile resets every group to its defaults, then
 * overrides whatever lines it can parse; WriteParamsToFile rewrites the whole file in that same
 * format. Booleans are stored as ON/OFF, mappings as indexed names, and the language as a
 * japanese_audio switch.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace Grandia2Launcher
{
    class LauncherParameters
    {
        

        /// <summary>
        /// Both mapping arrays hold exactly this many slots, numbered 0 to 9 in the file; each
        /// default table supplies one entry per slot.
        /// </summary>
        public const int NUM_KEY_MAPPINGS = 10;
        public const int NUM_GAMEPAD_MAPPINGS = 10;

        string[] DEFAULT_KEYMAPPINGS = { "D", "A", "X", "Q", "E", "Return", "Up", "Down", "Left", "Right" };
        string[] DEFAULT_PADMAPPINGS = { "A", "B", "Y", "LShoulder", "RShoulder", "Start", "DPadUp", "DPadDown", "DPadLeft", "DPadRight" };


        
        const bool DEFAULT_FULLSCREEN = true;
        const bool DEFAULT_ASPECT = true;
        const bool DEFAULT_VSYNC = false;
        const bool DEFAULT_WIDESCREEN = false;
        const string DEFAULT_RESOLUTION = "1280x720";
        const string DEFAULT_AA = "None";
        const string DEFAULT_LANGUAGE = "English";


        public static LauncherParameters instance;

        public string video_resolution;
        public string video_antialiasing;
        public string language;
        public bool video_fullscreen, video_aspectratio, video_vsync, video_widescreen;


        public string[] keyboard_mappings = new string[NUM_KEY_MAPPINGS];
        public string[] gamepad_mappings = new string[NUM_GAMEPAD_MAPPINGS];

        public LauncherParameters()
        {

        }
        /// <summary>
        /// Resets one group by tab index: 0 resets video settings and language, 1 resets keyboard
        /// mappings and 2 resets gamepad mappings; any other index changes nothing.
        /// </summary>
        public void SetParamsToDefault(int tabIndex)
        {            
            switch (tabIndex)
            {
                case 0:
                    video_resolution = DEFAULT_RESOLUTION;
                    video_antialiasing = DEFAULT_AA;
                    video_fullscreen = DEFAULT_FULLSCREEN;
                    video_aspectratio = DEFAULT_ASPECT;
                    video_vsync = DEFAULT_VSYNC;
                    video_widescreen = DEFAULT_WIDESCREEN;
                    language = DEFAULT_LANGUAGE;
                    break;
                case 1:
                    DEFAULT_KEYMAPPINGS.CopyTo(keyboard_mappings, 0);
                    break;
                case 2:
                    DEFAULT_PADMAPPINGS.CopyTo(gamepad_mappings, 0);
                    break;
            }
        }
        public void ReadParamsFromFile()
        {
            // Defaults come first, so any setting absent from the file, or after a line that stops
            // parsing, keeps its default.
            for (int i = 0; i < 3; ++i )
                SetParamsToDefault(i);
            if (File.Exists(Program.INI_FILE_PATH))
            {
                StreamReader file = new StreamReader(Program.INI_FILE_PATH);
                // An exception from any line, such as one without " = " or a mapping index outside
                // 0 to 9, is swallowed and ends reading; values parsed before it stay set.
                try
                {
                    do
                    {
                        string instr = file.ReadLine();
                        // In a do-while, continue jumps to the Peek test, so blank and # comment
                        // lines are skipped without ending the loop.
                        if (instr == "" || instr.StartsWith("#"))
                            continue;

                        // Example: "keyboard_mapping3 = Up" gives param "keyboard_mapping3" and
                        // index "3"; stripping the digits leaves param "keyboard_mapping", and the
                        // value is "Up".
                        string param = instr.Substring(0, instr.IndexOf(" = "));
                        // The index is the first run of digits; names without digits give an empty
                        // string, which only the mapping cases convert.
                        string index = Regex.Match(param, @"\d+").Value;
                        param = Regex.Replace(param, @"[\d+]", String.Empty);
                        string paramValue = instr.Substring(instr.IndexOf(" = ") + 3);

                        switch (param)
                        {
                            case "video_resolution":
                                this.video_resolution = paramValue;
                                break;
                            case "video_antialiasing":
                                this.video_antialiasing = paramValue;
                                break;
                            case "video_fullscreen":
                                this.video_fullscreen = ParamValueToBool(paramValue);
                                break;
                            case "video_aspectratio":
                                this.video_aspectratio = ParamValueToBool(paramValue);
                                break;
                            case "video_vsync":
                                this.video_vsync = ParamValueToBool(paramValue);
                                break;
                            case "video_widescreen":
                                this.video_widescreen = ParamValueToBool(paramValue);
                                break;
                            case "keyboard_mapping":
                                this.keyboard_mappings[System.Convert.ToInt32(index)] = paramValue;
                                break;
                            case "gamepad_mapping":
                                this.gamepad_mappings[System.Convert.ToInt32(index)] = paramValue;
                                break;
                            // Only the exact value ON selects Japanese; any other value resets
                            // language to English.
                            case "japanese_audio":
                                if (paramValue == "ON")
                                {
                                    this.language = "Japanese";
                                    break;
                                }
                                this.language = DEFAULT_LANGUAGE;
                                break;
                        }
                    }
                    while (file.Peek() != -1);
                }
                catch
                {
                }
                finally
                {
                    file.Close();
                }
            }


        }
        /// <summary>
        /// Overwrites the file in full, since append is false, using the layout ReadParamsFromFile
        /// parses: mapping names carry their slot number and booleans become ON/OFF.
        /// </summary>
        public void WriteParamsToFile()
        {            
            // The config folder must already exist; StreamWriter does not create directories, and
            // nothing here catches the exception.
            StreamWriter file = new StreamWriter(Program.INI_FILE_PATH, false);           

            file.WriteLine("#Video Settings");
            file.WriteLine("video_resolution = " + video_resolution);
            file.WriteLine("video_antialiasing = " + video_antialiasing);
            file.WriteLine("video_fullscreen = " + BoolToParamValue(video_fullscreen));
            file.WriteLine("video_aspectratio = " + BoolToParamValue(video_aspectratio));
            file.WriteLine("video_vsync = " + BoolToParamValue(video_vsync));
            file.WriteLine("video_widescreen = " + BoolToParamValue(video_widescreen));
            file.WriteLine("");

            file.WriteLine("#Keyboard Mappings");
            for (int i = 0; i < NUM_KEY_MAPPINGS; ++i)
            {
                file.WriteLine("keyboard_mapping" + i.ToString()+" = " + keyboard_mappings[i]);
            }
            file.WriteLine("");

            file.WriteLine("#Gamepad Mappings");
            for (int i = 0; i < NUM_GAMEPAD_MAPPINGS; ++i)
            {
                file.WriteLine("gamepad_mapping" + i.ToString() + " = " + gamepad_mappings[i]);
            }
            file.WriteLine("");

            file.WriteLine("#Audio");
            // Language is saved only as a Japanese switch, so any value other than Japanese reads
            // back as English.
            if (language == "Japanese" )
                file.WriteLine("japanese_audio = ON");
            else
                file.WriteLine("japanese_audio = OFF");

            file.Close();
        }
        /// <summary>
        /// Comparison is exact and case-sensitive: only "ON" is true, so "on" or "yes" read as
        /// false.
        /// </summary>
        bool ParamValueToBool(string paramValue)
        {
            return (paramValue=="ON");

        }
        string BoolToParamValue(bool val)
        {
            return val?("ON"):("OFF");
        }
    }
}

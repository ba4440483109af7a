// Stand-in for SlimDX, which drives game controllers through DirectInput and XInput and is served
// by no registry here. It holds only what the launcher calls. There is no device: the pad is
// connected while the text file that the environment variable GAMEPAD_FILE names exists, and the
// buttons held are the GamepadButtonFlags names written in that file.

using System;
using System.Collections.Generic;
using System.IO;

namespace SlimDX.DirectInput
{
    public enum DeviceClass { GameControl }

    public enum DeviceEnumerationFlags { AttachedOnly }

    public class DeviceInstance
    {
    }

    public class DirectInput : IDisposable
    {
        /// <summary>
        /// There is no native object to release.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// One game controller while the pad file exists, none otherwise.
        /// </summary>
        public IList<DeviceInstance> GetDevices(DeviceClass deviceClass, DeviceEnumerationFlags enumerationFlags)
        {
            List<DeviceInstance> devices = new List<DeviceInstance>();
            if (XInput.Controller.PadFileExists())
                devices.Add(new DeviceInstance());
            return devices;
        }
    }
}

namespace SlimDX.XInput
{
    public enum UserIndex { One }

    [Flags]
    public enum GamepadButtonFlags
    {
        None = 0,
        DPadUp = 0x1,
        DPadDown = 0x2,
        DPadLeft = 0x4,
        DPadRight = 0x8,
        Start = 0x10,
        Back = 0x20,
        LeftThumb = 0x40,
        RightThumb = 0x80,
        LeftShoulder = 0x100,
        RightShoulder = 0x200,
        A = 0x1000,
        B = 0x2000,
        X = 0x4000,
        Y = 0x8000
    }

    public class Gamepad
    {
        public GamepadButtonFlags Buttons;
    }

    public class State
    {
        public uint PacketNumber;
        public Gamepad Gamepad = new Gamepad();
    }

    public class Controller
    {
        string lastContent;
        uint packetNumber;

        public Controller(UserIndex userIndex)
        {
        }

        internal static bool PadFileExists()
        {
            return File.Exists(Environment.GetEnvironmentVariable("GAMEPAD_FILE"));
        }

        public bool IsConnected
        {
            get { return PadFileExists(); }
        }

        /// <summary>
        /// The buttons named in the pad file, separated by spaces, commas or line breaks. The
        /// packet number changes whenever the file's content does.
        /// </summary>
        public State GetState()
        {
            string content = File.ReadAllText(Environment.GetEnvironmentVariable("GAMEPAD_FILE"));
            if (content != lastContent)
            {
                lastContent = content;
                packetNumber++;
            }
            State state = new State();
            state.PacketNumber = packetNumber;
            string[] names = content.Split(new[] { ' ', ',', '\r', '\n', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string name in names)
                state.Gamepad.Buttons |= (GamepadButtonFlags)Enum.Parse(typeof(GamepadButtonFlags), name);
            return state;
        }
    }
}

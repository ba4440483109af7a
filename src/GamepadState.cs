/*
 * Polls one XInput controller: Update copies its button flags into buttons only when it is
 * connected and reports a new packet number.
 */
namespace Grandia2Launcher
{
    using SlimDX.DirectInput;
    using SlimDX.XInput;

    public class GamepadState
    {
        public readonly UserIndex UserIndex;
        public readonly Controller Controller;
        DeviceInstance deviceInstance;
        public GamepadButtonFlags buttons;
        uint lastPacket = 0;
        public GamepadState(UserIndex userIndex)
        {
            this.UserIndex = userIndex;
            this.Controller = new Controller(userIndex);

            DirectInput dinput = new DirectInput();
            // Each attached game controller overwrites the previous one, so only the last
            // enumerated device is kept; with none attached the field stays null.
            foreach (DeviceInstance device in dinput.GetDevices(DeviceClass.GameControl, DeviceEnumerationFlags.AttachedOnly))
            {
                deviceInstance = device;
            }
            dinput.Dispose();
        }
        public bool Connected
        {
            get
            {
                // Any exception from the connection query counts as disconnected.
                try
                {
                    return Controller.IsConnected;
                }
                catch
                {
                    return false;
                }
            }
        }
        public void Update()
        {
            // Without a connection or a new packet, buttons keep their last value.
            if (!Connected)
                return;

            State state = Controller.GetState();

            if (lastPacket == state.PacketNumber)
                return;

            lastPacket = state.PacketNumber;

            buttons = state.Gamepad.Buttons;
        }
    }
}

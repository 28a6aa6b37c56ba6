// Stands in for SlimDX's DirectInput wrapper (SlimDX.DirectInput), the native DirectX joystick API that
// the VideoTec DCZ controller reads its keyboard-joystick through; SlimDX is not served here. Only the
// members the controller calls are declared. The joystick is a device: this stand-in finds none (no game
// controller is attached), so the controller stays disabled as it does on a machine without one.
using System;
using System.Collections.Generic;

namespace SlimDX.DirectInput
{
    public enum DeviceClass
    {
        All = 0,
        GameController = 4
    }

    [Flags]
    public enum DeviceEnumerationFlags
    {
        AllDevices = 0,
        AttachedOnly = 1
    }

    [Flags]
    public enum CooperativeLevel
    {
        Exclusive = 1,
        Nonexclusive = 2,
        Foreground = 4,
        Background = 8
    }

    /// <summary>An attached device as the enumeration lists it.</summary>
    public class DeviceInstance
    {
        public Guid InstanceGuid { get; set; }
        public string InstanceName { get; set; }
    }

    public class Capabilities
    {
        public int AxesCount { get; set; }
        public int ButtonCount { get; set; }
    }

    public class JoystickState
    {
        private bool[] buttons = new bool[128];

        public int X { get; set; }
        public int Y { get; set; }
        public int Z { get; set; }
        public int RotationX { get; set; }

        public bool[] GetButtons()
        {
            return buttons;
        }
    }

    public class DirectInput : IDisposable
    {
        /// <summary>No game controller is attached here: the list is empty.</summary>
        public IList<DeviceInstance> GetDevices(DeviceClass deviceClass, DeviceEnumerationFlags enumerationFlags)
        {
            return new List<DeviceInstance>();
        }

        public bool IsDeviceAttached(Guid device)
        {
            return false;
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// A joystick of the given instance. None is attached, so it can't be opened: the constructor
    /// fails as DirectInput does for a device that is not there.
    /// </summary>
    public class Joystick : IDisposable
    {
        public Joystick(DirectInput directInput, Guid subsystem)
        {
            throw new InvalidOperationException("DirectInput: device not attached (DIERR_DEVICENOTREG)");
        }

        public DeviceInstance Information { get; }

        public Capabilities Capabilities { get; }

        public void SetCooperativeLevel(IntPtr handle, CooperativeLevel flags)
        {
        }

        public void Acquire()
        {
        }

        public void Unacquire()
        {
        }

        public void Poll()
        {
        }

        public JoystickState GetCurrentState()
        {
            return new JoystickState();
        }

        public void Dispose()
        {
        }
    }
}

using System.Collections.Generic;
using Quasaren.Forms.Controls;
using Xunit;

namespace Quasaren.Tests.QuasarenForms
{
    /// <summary>
    /// The video window's PTZ follows the joystick state: a zoom change is sent once, with the
    /// pan and tilt it is combined with, and setting the same zoom again sends nothing.
    /// </summary>
    public class JoystickTests
    {
        [Fact]
        public void ZoomIsSentOnlyWhenItChanges()
        {
            Joystick joystick = new Joystick();
            List<string> sent = new List<string>();
            joystick.Changed += (s, e) => sent.Add(e.X + "," + e.Y + "," + e.Z);

            joystick.X = 10;
            joystick.Z = -5;
            joystick.Z = -5;
            joystick.Z = 0;

            Assert.Equal(new[] { "10,0,-5", "10,0,0" }, sent);
        }
    }
}

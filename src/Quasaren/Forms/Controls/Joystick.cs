/*
 * Holds the state of a three-axis joystick with a fire flag and reports changes through the
 * Changed event, which passes a copy of X, Y and Z in JoystickEventArgs. Only a real change to Z
 * and every assignment to Fire raise the event. X, Y and Stop are stored silently, so subscribers
 * see new X and Y values only when a later Z or Fire change raises it.
 */
using System;


namespace Quasaren.Forms.Controls
{
    public class JoystickEventArgs : EventArgs
    {
        public int X;
        public int Y;
        public int Z;
        /// <summary>
        /// The constructor never sets this, so it starts false.
        /// </summary>
        public bool Stop;

        /// <summary>
        /// Copies the three axes when the event is raised, so later joystick changes do not alter
        /// this instance.
        /// </summary>
        public JoystickEventArgs(Joystick joy)
        {
            X = joy.X;
            Y = joy.Y;
            Z = joy.Z;
        }
    }
    
    public class Joystick
    {
        /// <summary>
        /// These are fixed limits exposed by read-only properties; no setter in this class checks
        /// X, Y or Z against them.
        /// </summary>
        private int zeroWidth = 20;
        private int zeroHeight = 20;
        private int maxX = 64;
        private int maxY = 64;
        private int maxZ = 64;

        private int zoomStep = 1;

        private const int xZero = 0;
        private const int yZero = 0;
        private const int zZero = 0;

        public event ChangedJoystickEventHandler Changed;
        public void OnChanged()
        {
            if (Changed != null)
                Changed(this, new JoystickEventArgs(this));
        }

        public int ZeroWidth
        {
            get { return this.zeroWidth; }
        }
        public int ZeroHeight  
        {
            get { return this.zeroHeight; }
        }
        public int MaxX  
        {
            get { return this.maxX; }
        }
        public int MaxY  
        {
            get { return this.maxY; }
        }
        public int MaxZ  
        {
            get { return this.maxZ; }
        }
        public int ZoomStep 
        {
            get { return this.zoomStep; } 
        }


        public int XZero
        {
            get { return xZero; }
        }
        public int YZero
        {
            get { return yZero; }
        }
        public int ZZero
        {
            get { return zZero; }
        }

        /// <summary>
        /// This is a public field, so writing x, y or z directly bypasses the property setters, and
        /// a direct write to z raises no Changed event.
        /// </summary>
        public int x = 0;
        private int xold = 0;
        public int X
        {
            get { return x; }   
            set { x = value; }
        }

        public int y = 0;
        private int yold = 0;
        public int Y
        {
            get { return y; }
            set { y = value; }
        }

        public int z = 0;
        private int zold = 0;
        public int Z
        {
            get { return z; }
            set 
            {
                // Raises Changed only on a real change: setting Z to 5 twice in a row raises it
                // once.
                if ( z != value)
                {
                    z = value;
                    OnChanged();
                }
            }
        }

        private bool fire = false;
        public bool Fire
        {
            get { return fire; }
            // Raises Changed on every assignment, even when the value stays the same.
            set { fire = value; OnChanged(); }
        }

        private bool stop = false;
        public bool Stop
        {
            get { return stop; }
            set { stop = value; }
        }

    }

}

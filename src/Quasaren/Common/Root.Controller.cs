namespace Quasaren.Common
{
    public static partial class Root
    {
        /// <summary>Skonfigurowany sterownik (klawiatura, joystick).</summary>
        public static global::Quasaren.Controller.Controller Controller { get; set; }

        /// <summary>Sterownik, który właśnie steruje PTZ (ustawia go sam sterownik, np. 042).</summary>
        public static global::Quasaren.Controller.Controller PtzController { get; set; }
    }
}

/*
 * Sets the OSD numeric value and mode from strings, each call returning success.
 */
namespace Quasaren.Controller.Interfaces;

public interface IControllerOSD
    {
        bool SetNumeric(string num);
        bool SetMode(string mode);
    }

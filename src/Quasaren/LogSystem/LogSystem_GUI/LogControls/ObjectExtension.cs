/*
 * Converts any object to an int via Convert.ToInt32, so null gives 0.
 */
using System;

namespace Quasaren.LogSystem.LogSystem_GUI.LogControls;

public static class ObjectExtension
{
    public static int ToInt(this object o)
    {
        return Convert.ToInt32(o);
    }
}

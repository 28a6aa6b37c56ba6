/*
 * Builds the range suffix of an export log message: lowercased labels, each from and to timestamp
 * in yyyy-MM-dd HH:mm:ss form, a trailing space, and the path label with folder when addPath is
 * true.
 */
using System;

namespace Quasaren.Common.VideoExportHelpers
{
    public static class VideoExportHelper
    {
        public static string Details(DateTime from, DateTime to, string folderPath, bool addPath = true)
        {
            string log = ", " + Static.StaticTexts.text_Range.ToLower() +
                         " " + Static.StaticTexts.text_from.ToLower() + from.ToString(" yyyy-MM-dd HH:mm:ss") + 
                         " " + Static.StaticTexts.text_to.ToLower() + to.ToString(" yyyy-MM-dd HH:mm:ss") +
                         " ";
            
            if(addPath) log += Static.StaticTexts.text_path.ToLower() + " " + folderPath; 
            
            return log;
        }
    }
}

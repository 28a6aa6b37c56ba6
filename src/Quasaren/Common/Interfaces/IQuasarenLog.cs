/*
 * Adds any number of strings to the log and saves its configuration.
 */
using System;

namespace Quasaren.Common.Interfaces
{
    public interface IQuasarenLog
    {
        void AddLog(params String[] StringToAdd);
        void SaveConfiguration();
    }
}

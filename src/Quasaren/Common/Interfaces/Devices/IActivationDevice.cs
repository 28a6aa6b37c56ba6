/*
 * Declares one activation call that takes addresses, a new password and firmware, and reports
 * success as a Boolean.
 */
using System;

namespace Quasaren.Common.Interfaces.Devices
{
    public interface IActivationDevice
    {
        Boolean ActivateDevice(String ip, String slaveIp, String newPassword, String firmware, Boolean answerFlag = false, int[] questions = null, String[] answers = null);
    }
}

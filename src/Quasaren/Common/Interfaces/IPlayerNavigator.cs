/*
 * Navigator form shown in a panel. SetPlaybackStartStamp takes a start stamp, and its play
 * argument defaults to true.
 */
using System;
using System.Windows.Forms;

namespace Quasaren.Common.Interfaces
{
    public interface IPlayerNavigator
    {
        void RefreshPlayer();
        void ShowForm(Panel panel);
        bool IsDisposedForm { get; }
        void CloseForm();

        void SetPlaybackStartStamp(DateTime stampStart, bool play = true);
    }
}

/*
 * Tells the root window about a newly selected object and asks it to refresh forms.
 */
using System;

namespace Quasaren.Common.Interfaces
{
    public interface IRefreshRootWindow
    {
        void NewSelectedObject(Object sender, Object obj);
        void RefreshFroms(Object sender);

    }
}

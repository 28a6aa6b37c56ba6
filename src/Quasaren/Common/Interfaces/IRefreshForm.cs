/*
 * One refresh call, NRefreshForm, that returns a Boolean.
 */
using System;

namespace Quasaren.Common.Interfaces
{
    public interface IRefreshForm
    {
        Boolean NRefreshForm();
    }
}

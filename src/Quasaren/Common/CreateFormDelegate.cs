/*
 * Declares delegates for creating a form and for showing one camera's video in a popup.
 */
using Quasaren.Common.Interfaces.Devices;
using System.Windows.Forms;

namespace Quasaren.Common;

public delegate bool CreateFormDelegate();

public delegate void ShowPopupVideo1x1Delegate(ICamera cam);

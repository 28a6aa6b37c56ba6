/*
 * Keeps one shared logger for the camera API and passes each call on to an inner IItemsLogger that
 * callers supply. The static constructor creates Instance before first use. Code calls SetLoger to
 * choose the inner logger. Until then, the inner logger is null, and every method uses a
 * null-conditional call, so any log call made before setup is dropped without error. The
 * constructor is public, so other separate instances can still be made alongside Instance.
 */
using Seldelor.Utilities.Logger;
using System.Collections.Generic;
using System;
using System.Runtime.CompilerServices;

namespace Quasaren.Common.Devices.CameraApi;

public class CameraApiLogger : IItemsLogger
{
    /// <summary>
    /// Set once by the static constructor; the private setter keeps outside code from replacing it.
    /// </summary>
    public static CameraApiLogger Instance { get; private set; } 
    static CameraApiLogger()
    {
        Instance = new CameraApiLogger();
    }

    public CameraApiLogger()
    {
    }
    /// <summary>
    /// Every forwarding method below reads this through ?., so while it is null a log call does
    /// nothing instead of throwing.
    /// </summary>
    IItemsLogger? Logger { get; set; }

    /// <summary>
    /// Replaces any earlier target, and calls made after it go only to the new logger.
    /// </summary>
    public void SetLoger (IItemsLogger logger)
    {
        Logger = logger;
    }
    public void Information(List<ILoggableItem> informations)
    {
        Logger?.Information(informations);
    }

    public void Warning(List<ILoggableItem> informations)
    {
        Logger?.Warning(informations);
    }

    public void Error(List<ILoggableItem> informations)
    {
        Logger?.Error(informations);
    }
    public void Debug(List<ILoggableItem> informations) => Logger?.Debug(informations);

    public void Information(params ILoggableItem[] informations) => Logger?.Information(informations);
    public void Warning(params ILoggableItem[] informations) => Logger?.Warning(informations);
    public void Error(params ILoggableItem[] informations) => Logger?.Error(informations);
    public void Debug(params ILoggableItem[] informations) => Logger?.Debug(informations);

    /// <summary>
    /// The caller attributes are filled in where this method is called, so the inner logger gets
    /// the caller's file and member rather than this class's.
    /// </summary>
    public void Error(Exception ex, [CallerFilePath] string sourceFilePath = "", [CallerMemberName] string memberName = "") =>
        Logger?.Error(ex, sourceFilePath, memberName);

    public void Debug(string Debug) => Logger?.Debug(Debug);

    public void Information(string log) => Logger?.Information(log);

    public void Warning(string log) => Logger?.Warning(log);

    public void Error(string log) => Logger?.Error(log);

    public void Debug(string text, Exception ex) => Logger?.Debug(text, ex);

    public void Information(string text, Exception ex) => Logger?.Information(text, ex);

    public void Warning(string text, Exception ex) => Logger?.Warning(text, ex);

    public void Error(string text, Exception ex) => Logger?.Error(text, ex);

    
}

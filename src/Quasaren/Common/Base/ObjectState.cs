namespace Quasaren.Common.Base;

/// <summary>
/// Defines the lifecycle states of an object.
/// </summary>
public enum ObjectState
{
    /// <summary>
    /// Instance is created and IsInitialized property is false, IsDisposed property is false.
    /// </summary>
    Created = 0,
    /// <summary>
    /// Instance is INITIALIZED and and IsInitialized property is true, IsDisposed property is false.
    /// </summary>
    Initialized = 1,
    /// <summary>
    /// Instance is disposing and IsInitialized property is false, IsDisposed property is false.
    /// </summary>
    Disposing = 2,
    /// <summary>
    /// Instance is disposed and IsInitialized property is false, IsDisposed property is true.
    /// </summary>
    Disposed = 3
}

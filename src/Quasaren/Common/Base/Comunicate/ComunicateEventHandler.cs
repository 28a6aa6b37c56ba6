/*
 * Declares the handler signature for communication events.
 */
namespace Quasaren.Common.Base.Comunicate;

public delegate void ComunicateEventHandler(object sender, ComunicateEventArgs e);

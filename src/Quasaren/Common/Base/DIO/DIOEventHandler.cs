/*
 * Declares the handler signature whose events carry DIOEventsArgs data.
 */
namespace Quasaren.Common.Base.DIO;

public delegate void DIOEventHandler(object sender, DIOEventsArgs e);

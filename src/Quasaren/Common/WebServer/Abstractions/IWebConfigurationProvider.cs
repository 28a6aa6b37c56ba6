namespace Quasaren.Common.WebServer.Abstractions;

/// <summary>
/// Marks the object that provides the web server's configuration (WebServerSettings).
/// </summary>
public interface IWebConfigurationProvider
{
}

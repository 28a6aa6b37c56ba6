/*
 * Saves certificate server settings for the given operator id and returns whether saving
 * succeeded.
 */
namespace Quasaren.Common.WebServer.Abstractions;

public interface ICertificateServerSettings
{
    bool SaveSettings(long loggedOperatorId);
}

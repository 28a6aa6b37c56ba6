/*
 * Contract for an offline file exchange that can generate a request file, load a returned file or
 * cancel the procedure.
 */
using Licensing.Shared.Requests;

namespace Licensing.Common.Interfaces;

public interface IOfflineFileHandler
{
    GetOfflineFileResponse GenerateOfflineRequestFile(GetOfflineFileRequest getOfflineFileRequest);

    LoadOfflineFileResponse LoadOfflineFile(LoadOfflineFileRequest loadOfflineFileRequest);

    void CancelOfflineFileProcedure();
}

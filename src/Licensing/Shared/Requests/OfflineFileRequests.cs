using System;

namespace Licensing.Shared.Requests;

/// <summary>
/// Asks for an offline request file holding <see cref="Request"/>, one of the requests below or a
/// registration request.
/// </summary>
public record GetOfflineFileRequest
{
	public object Request { get; init; }
}

public record GetOfflineFileResponse
{
	public byte[] FileData { get; init; }
}

/// <summary>
/// Carries the content of an offline response file.
/// </summary>
public record LoadOfflineFileRequest
{
	public byte[] FileData { get; init; }
}

public record LoadOfflineFileResponse
{
	public bool Succeed { get; init; }
}

public record SynchronizeRequest
{
}

public record ActivateKeyRequest
{
	public Guid Guid { get; init; }
}

public record DeactivateKeyRequest
{
	public Guid Guid { get; init; }
}

public record ActivateTrialRequest
{
}

using Quasaren.Common.Base;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;

namespace Quasaren.Devices;

/// <summary>
/// Definition of the Setup class.
/// </summary>
[Serializable]
public abstract class Setup : QuasarenObject, ISetup
{
	/// <summary>
	/// Gets the channel.
	/// </summary>
	/// <value>The channel.</value>
	public ICamera? Channel
	{
	  // Null when there is no parent or the parent is not an ICamera.
	  get { return parent as ICamera; }	  
	}
	/// <summary>
	/// Definition of the VariablesSetup class.
	/// </summary>
	[Serializable]
	public class VariablesSetup
	{
	}

	/// <summary>
	/// VariablesSetup object.
	/// </summary>
	protected VariablesSetup varSetup = new VariablesSetup();

	/// <summary>
	/// Constructor of the Setup class.
	/// </summary>
	/// <param name="owner">owner of the definition of the Setup class.</param>
	public Setup(QuasarenObject? owner) : base(owner) 
	{		
	}

	/// <summary>
	/// Reloads the configuration.
	/// </summary>
	/// <returns>The command to reload configuration from device in this definition.</returns>
	public virtual ReturnCode ReloadConfiguration()
	{
		// Derived setups override this. The base only reports that the device does not support it.
		return ReturnCode.NotImplementedInDevice;
	}

	/// <summary>
	/// Initializes this definition itself.
	/// </summary>
	/// <param name="cmd">The command to open this definition in this definition.</param>
	public override string OpenInit(ICmd cmd)
	{
		// Returns an empty string and leaves opening to derived classes.
		return "";
	}

	/// <summary>
	/// Closes the initialize.
	/// </summary>
	/// <param name="cmd">The command to close this definition in this definition.</param>
	public override string CloseInit(ICmd cmd)
	{
		// Returns an empty string and leaves closing to derived classes.
		return "";
	}
}

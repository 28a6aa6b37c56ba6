using Quasaren.Globalizator;
using System.Windows.Forms;

namespace Quasaren.Config.Config_GUI.Nodes
{
	/// <summary>
	/// Class BaseNode.
	/// Implements the <see cref="System.Windows.Forms.TreeNode" />
	/// </summary>
	/// <seealso cref="System.Windows.Forms.TreeNode" />
	public class BaseNode:System.Windows.Forms.TreeNode
	{
		/// <summary>
		/// The base object
		/// </summary>
		private object baseObject;

		/// <summary>
		/// Gets or sets the base object.
		/// </summary>
		/// <value>The base object.</value>
		public virtual object BaseObject
		{
			get { return baseObject; }
			set { baseObject = value; }
		}

		/// <summary>
		/// Sets the texts.
		/// </summary>
		protected virtual void SetTexts()
		{
			
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="BaseNode"/> class.
		/// </summary>
		public BaseNode()
		{
			// Strings are translated before SetTexts so overrides read the translated fields.
			Globalizator.Globalizator.TranslateStrings(this);
			// This is a virtual call from the constructor, so derived overrides run before the
			// derived constructor body.
			SetTexts();
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="BaseNode"/> class.
		/// </summary>
		/// <param name="text">The text.</param>
		public BaseNode(string text)
			:base(text)
		{
			Globalizator.Globalizator.TranslateStrings(this);
			SetTexts();
		}
	}
}

using UnityEngine;

namespace Dordevel
{
	/// <summary>
	/// A button's label and image, as read from the text and image fields of ButtonReceiver JSON.
	/// </summary>
	public class RenvanexButton
	{
		public string Text;
		public Texture2D Texture;
	}
}

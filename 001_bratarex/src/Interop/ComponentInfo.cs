using System;

namespace Interop.Versions
{
	/// <summary>
	/// What the update feed says of a new version: title holds the installer's address and
	/// description the product page.
	/// </summary>
	internal class ComponentInfo
	{
		internal bool isAvailable;

		internal string title;

		internal string description;

		internal Version version;
	}
}

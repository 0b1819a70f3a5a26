using UnityEngine;

namespace tk2dRuntime
{
	/// <summary>
	/// Forces the sprite collection to be built, irrespective of whether it is empty or not. 
	/// </summary>
	public interface ISpriteCollectionForceBuild
	{
		/// <summary>
		/// Identifies a sprite collection that will be rebuilt
		/// </summary>
		bool UsesSpriteCollection(tk2dSpriteCollectionData spriteCollection);
		
		/// <summary>
		/// Forces the sprite collection to be built.
		/// </summary>
		void ForceBuild();
	}
}

/*
 * Helpers for SmoothMoves bone animations. They read the length of the first clip, and they attach
 * or detach trigger frames and clips that are stored as a separate SMAnimationData resource. That
 * resource's name is the animation name plus a fixed suffix. Load and clear build the same
 * resource name, so clearing only detaches data while that resource is still registered with the
 * resource manager. A null target is logged, not thrown.
 */
namespace Display
{
	public class BoneAnimationUtil
	{
		public const string DataSuffix = "_smdata";

		public BoneAnimationUtil()
		{
		}

		#region Animation

		/// <summary>
		/// SmoothMoves get animation length.
		/// </summary>
		public static float GetClipLength(SmoothMoves.BoneAnimation animation)
		{
			float length = 0;

			if (animation != null)
			{
				// Initialisation runs before clip 0 is read. A null animation gives a length of 0
				// after a warning.
				animation.InitBoneAnimation();
				length = animation[0].length;
			}
			else
			{
				UnityMiddleWare.LogWarning(Strings.EncodedStringCache.aey());
			}

			return length;
		}

		public static void LoadAnimationData(SmoothMoves.BoneAnimation target, string animationName)
		{
			if (target != null)
			{
				string assetName = animationName + Strings.EncodedStringCache.ya();

				if (Traps.ResourceManager.Instance().HasResource(assetName))
				{
					// The cast result is used without a null check, so a resource stored under
					// this name must be an SMAnimationData.
					SMAnimationData data = Traps.ResourceManager.Instance().GetResource(assetName) as SMAnimationData;
					target.triggerFrames = data.triggerFrames;
					target.mAnimationClips = data.mAnimationClips;
				}
				else
				{
					UnityMiddleWare.LogError(Strings.EncodedStringCache.aeZ() + animationName);
				}
			}
			else
			{
				UnityMiddleWare.LogError(Strings.EncodedStringCache.aez());
			}
		}

		public static void ClearAnimationData(SmoothMoves.BoneAnimation target, string animationName)
		{
			if (target != null)
			{
				string assetName = animationName + Strings.EncodedStringCache.ya();

				if (Traps.ResourceManager.Instance().HasResource(assetName))
				{
					// Both fields are set to null on the target, but the resource itself stays in
					// the manager.
					target.triggerFrames = null;
					target.mAnimationClips = null;
				}
				else
				{
					UnityMiddleWare.LogWarning(Strings.EncodedStringCache.aFA() + animationName);
				}
			}
			else
			{
				UnityMiddleWare.LogError(Strings.EncodedStringCache.aFa());
			}
		}

		public static void CloseTriggers(SmoothMoves.BoneAnimation target)
		{

			if (target != null)
			{
				// This only raises a flag on the target. A null target is ignored without any log,
				// unlike the load and clear helpers.
				target.TriggerClose = true;
			}
		}
		#endregion
	}
}

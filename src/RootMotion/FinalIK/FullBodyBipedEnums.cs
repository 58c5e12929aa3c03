/*
 * Names the four limb chains and nine effectors of a full-body biped, numbered from zero.
 */
namespace RootMotion.FinalIK {
	[System.Serializable]
	public enum FullBodyBipedChain {
		LeftArm = 0,
		RightArm = 1,
		LeftLeg = 2,
		RightLeg = 3,
	}

	[System.Serializable]
	public enum FullBodyBipedEffector {
		Body = 0,
		LeftShoulder = 1,
		RightShoulder = 2,
		LeftThigh = 3,
		RightThigh = 4,
		LeftHand = 5,
		RightHand = 6,
		LeftFoot = 7,
		RightFoot = 8,
	}
}

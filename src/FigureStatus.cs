/*
 * Asset that groups a stage model with character models and pose clips.
 */
using UnityEngine;

[System.Serializable]
public class FigureStatus : ScriptableObject {
	public GameObject stageModel;
	public GameObject[] charaModels;
	public AnimationClip[] poseClips;
}

/*
 * Serializable bloom settings: a quality level plus threshold, intensity and softness, each
 * clamped by an inspector slider range.
 */
using UnityEngine;

namespace BloomProNS
{
[System.Serializable]
public class BloomHelperParams
{
	public EffectsQuality Quality;
	[Range(0.0f,0.99f)]
	public float BloomThreshold = 0.8f;
	[Range(0.0f,3.0f)]
	public float BloomIntensity = 1.5f;
	[Range(0.01f,3.0f)]
	public float BloomSoftness = 0.5f;
}

}

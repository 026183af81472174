using UnityEngine;

public enum LimbType {Head, Torso, LArm, RArm, LLeg, RLeg} // body parts

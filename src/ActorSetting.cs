/*
 * Settings asset holding the actor limit, read statically through a shared SettingInstance;
 * ActorPool sizes its pool from it.
 */
using UnityEngine;

public class ActorSetting : ScriptableObject
{
	public int maxActorCount;

	private static SettingInstance<ActorSetting> myInstance = new SettingInstance<ActorSetting>();
	public static int GetMaxActorCount() { return myInstance.GetInstance().maxActorCount; }
}

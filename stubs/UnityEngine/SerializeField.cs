// Stand-in for UnityEngine.SerializeField: a private field that the scene and assets fill.
using System;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute
	{
	}
}

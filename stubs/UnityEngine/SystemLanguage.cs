// Stand-in for UnityEngine.SystemLanguage: the languages that Application maps a culture to.
namespace UnityEngine
{
	public enum SystemLanguage
	{
		ChineseSimplified,
		English,
		Japanese,
		Unknown,
	}
}

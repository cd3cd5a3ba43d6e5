/// <summary>
/// Keeps a high score in one static instance, loaded through SaveDataManager on first use of the
/// type and written back by Save.
/// </summary>
public class SaveData
{
	public int _highScore = 0;
	const string encriptKey = "YOUR_ENCRYPTION_KEY";

	#region 実際に参照する型

	private static SaveData me;

	public static int highScore
	{
		get { return me._highScore; }
		set { me._highScore = value; }
	}

	static SaveData()
	{
		Load();
	}

	private static void Load()
	{
		me = SaveDataManager.Load<SaveData>(encriptKey);
	}

	public static void Save()
	{
		SaveDataManager.Save<SaveData>(me, encriptKey);
	}

	#endregion
}

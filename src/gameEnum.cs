/// <summary>
/// PlayerPrefs key names shared by the menu and the level screens.
/// </summary>
public class gameEnum
{
	public const string LevelsUnlocked="LevelsUnlocked";
	public const string Money="Money";
	public const string Train1unlocked="Train1unlocked";
	public const string Train2unlocked="Train2unlocked";
	public const string Train3unlocked="Train3unlocked";
	public const string Train4unlocked="Train4unlocked";
	public const string Train5unlocked="Train5unlocked";
}

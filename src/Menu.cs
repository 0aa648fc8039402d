/*
 * Runs the menu scene, whose pages are built from GUITexture elements. Start fills in missing
 * saved progress, rescales the UI groups to the screen and shows the saved cash. It then either
 * slides the main buttons in, or opens the upgrade page with the next level chosen when a level
 * has just been completed. Each mouse press goes to clickcontrol, which hit-tests named scene
 * objects to swap pages through the other pages' static `mee` instances, pick a train or level,
 * buy trains with saved money, or load the Loading scene. Static fields such as Trainnumber,
 * Levelnumber and islevelcomplete are shared with other scripts.
 */
using UnityEngine;
public class Menu : MonoBehaviour {
public Transform Menugroup;
public Transform Settingsgroup;
public Transform Levelgroup;
public Transform Levelsparent;
public Transform Upgradegroup;
public Transform Storegroup;
/// <summary>
/// Static, so it keeps its value across scene loads; if it is true when Start runs, the menu opens
/// on the upgrade page instead of the main buttons, and both Start and Menuup set it back to false.
/// </summary>
public static bool islevelcomplete;
public static bool inupgrade;
public static bool inlevel;
/// <summary>
/// Selected train: Awake sets it to 1 on every load, and Next and Previous keep it between 1 and 5.
/// </summary>
public static int Trainnumber;
/// <summary>
/// Level loaded by Select; a level button sets it, and so does Start after a completed level.
/// </summary>
public static int Levelnumber;
bool ismenu;
public static bool isupgrade;
/// <summary>
/// Page to return to when Store home is pressed; Start clears it and the store branch clears it
/// again after use.
/// </summary>
string Lastfunction;
GameObject Cash;
/// <summary>
/// Static, so this counts menu starts across the whole session rather than per scene load.
/// </summary>
public static int showedtimes;
public GUITexture promo;

/// <summary>
/// Awake runs before Start, so the popup ad is requested before the menu animations are scheduled.
/// </summary>
void Awake(){
	if(MTSAdsManager.Instance) {                                          
		MTSAdsManager.Instance.ShowPopupAd(GameState.MENU);
	}
		Trainnumber=1;
}
void Start () {
	showedtimes++;
	audio.Play ();
	// Restores normal time, since the Invoke delays below run on scaled time.
	Time.timeScale=1;
	// Must come before the Money read further down, so a first run shows 0 instead of reading a
	// missing key.
	Initiateplayerpref ();
	Scaleguitextures ();
	Cash=GameObject.Find("Cash");
	// Font size follows screen width; at 1280 px, 1280/35 in integer division gives 36.
	Cash.guiText.fontSize=Screen.width/35;
	Lastfunction=string.Empty;
	GameObject.Find("Trainengines").GetComponent<Trainenginechange>().changeengine();
	inupgrade=false;
	inlevel=false;
	GameObject.Find("Menubg").guiTexture.pixelInset=new Rect(0,0,Screen.width,Screen.height);
	// Normal entry: the buttons slide onto the screen with delays staggered from 1.75 to 2.85
	// seconds.
	if(!islevelcomplete){
		iTween.MoveTo(GameObject.Find("Play").gameObject,iTween.Hash("y",0.065,"time",0.5,"delay",2.25,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Moregames").gameObject,iTween.Hash("y",0.065,"time",0.5,"delay",2.5,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Footerup").gameObject,iTween.Hash("y",0.88,"time",0.5,"delay",2.75,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Footerdown").gameObject,iTween.Hash("y",0.005,"time",0.5,"delay",1.75,"easetype","easeOutExpo"));
		iTween.MoveTo(Cash,iTween.Hash("y",0.99,"time",0.5,"delay",2.85,"easetype","easeOutExpo"));
		ismenu=true;
		isupgrade=false;
	
	}
	else{
	Invoke("LevelComAd",.64f);
	Upgradepage.mee.Upgradeup();
	Levelnumber=Leveltarget.currentlevel+1;
		islevelcomplete=false;	
}
	Fadein ();
	Cash.guiText.text=""+PlayerPrefs.GetInt(gameEnum.Money);
	print("Levels"+Levelnumber);
	Invoke("MenuAds",.4f);
}
void MenuAds(){
if(MTSAdsManager.Instance) {                                          
		MTSAdsManager.Instance.ShowAd(GameState.MENU);
	}
}
/// <summary>
/// Every check in clickcontrol is tested against the same position with no early return, so
/// overlapping elements all react to one press.
/// </summary>
void Update () {
	if(Input.GetMouseButtonDown(0))
	{
		clickcontrol(Input.mousePosition);
		if(promo.GetScreenRect().Contains(Input.mousePosition))
		{
		}
	}
}
void LevelComAd(){
	print (" add in Menu For Level complete");
}
/// <summary>
/// Every named object must exist in the scene, because each Find result is used directly.
/// </summary>
void clickcontrol(Vector2 pos){
	// Store home sends the player back to the page recorded in Lastfunction, then clears it.
	if(GameObject.Find("Storehome").guiTexture.GetScreenRect().Contains(pos)){
		print("moneyu"+ismenu);
		if(Lastfunction=="Upgradedown")
		{
		Upgradepage.mee.Upgradeup();
		Storepage.mee.Storedown();
		Lastfunction=string.Empty;
	}
	if(Lastfunction=="Menudown"){
		Menuup();
		Storepage.mee.Storedown();
		Lastfunction=string.Empty;
	}
	}
	if(GameObject.Find("Sethome").guiTexture.GetScreenRect().Contains(pos)){
		Menuup();
		Settings.mee.Settingsdown();
	}
	if(GameObject.Find("Play").guiTexture.GetScreenRect().Contains(pos)){
		Menudown();
		Levels.mee.Levelsup();
	}
	if(GameObject.Find("Levelhome").guiTexture.GetScreenRect().Contains(pos)){
		Menuup();
		Levels.mee.Levelsdown();
	}
	// Opens the upgrade page for the current Levelnumber and refreshes the engine shown.
	if(GameObject.Find("Levelplay").guiTexture.GetScreenRect().Contains(pos)){
		inupgrade=true;
		Levels.mee.Levelsdown();
		Upgradepage.mee.Upgradeup();
		GameObject.Find("Trainengines").GetComponent<Trainenginechange>().changeengine();
	}
	// Level1 to Level10 respond only up to the saved unlocked count; with LevelsUnlocked at 3,
	// presses on Level4 to Level10 do nothing.
	for(int i=1;i<=10;i++){
		if(GameObject.Find("Level"+i).guiTexture.GetScreenRect().Contains(pos)){
			if(i<=PlayerPrefs.GetInt(gameEnum.LevelsUnlocked))
			{
				Levelnumber=i;
				inupgrade=true;
				Levels.mee.Levelsdown();
				Upgradepage.mee.Upgradeup();
				Debug.Log("Call Ad Here");
				Invoke("LevelComAd",1.2f);
				GameObject.Find("Trainengines").GetComponent<Trainenginechange>().changeengine();
			}
		}
	}
	// The bounds on Next and Previous hold Trainnumber within 1 to 5; engine and bogies are
	// refreshed after each step.
	if(GameObject.Find("Next").guiTexture.GetScreenRect().Contains(pos)&&Trainnumber<5){
		Trainnumber++;
		GameObject.Find("Trainengines").GetComponent<Trainenginechange>().changeengine();
		Bogiechange.mee.Changebogies();
	}
	if(GameObject.Find("Previous").guiTexture.GetScreenRect().Contains(pos)&&Trainnumber>1){
		Trainnumber--;
		
		GameObject.Find("Trainengines").GetComponent<Trainenginechange>().changeengine();
		Bogiechange.mee.Changebogies();
	}
	// Unlike the other buttons, this one uses HitTest rather than a screen-rect check.
	if(GameObject.Find("Upgradehome").guiTexture.HitTest(pos)){
		Upgradepage.mee.Upgradedown();
		Levels.mee.Levelsup();
	}
	// The level loads only while Select shows the texture named "Unlock"; with Levelnumber 4 the
	// Loading scene gets "LEVEL4".
	if(GameObject.Find("Select").guiTexture.GetScreenRect().Contains(pos)&&GameObject.Find("Select").guiTexture.texture.name=="Unlock"){		
		loading.levelname="LEVEL"+Levelnumber;
		Application.LoadLevel("Loading");
	}
	
	// Slides LevelsDrag to x -1 and dims Levelnext below Levelprevious; Levelprevious undoes both.
	if(GameObject.Find("Levelnext").guiTexture.GetScreenRect().Contains(pos)){
		iTween.MoveTo(GameObject.Find("LevelsDrag").gameObject,iTween.Hash("x",-1,"time",0.5f,"delay",0.3,"easetype","easeOutElastic"));
		iTween.FadeTo(GameObject.Find("Levelprevious"),iTween.Hash("alpha",0.5,"time",0.2,"delay",0.2,"easetype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find("Levelnext"),iTween.Hash("alpha",0.2,"time",0.2,"delay",0.2,"easetype","easeOutExpo"));
	}
	if(GameObject.Find("Levelprevious").guiTexture.GetScreenRect().Contains(pos)){
		iTween.MoveTo(GameObject.Find("LevelsDrag").gameObject,iTween.Hash("x",0,"time",0.5f,"delay",0.3,"easetype","easeOutElastic"));
		iTween.FadeTo(GameObject.Find("Levelprevious"),iTween.Hash("alpha",0.2,"time",0.2,"delay",0.2,"easetype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find("Levelnext"),iTween.Hash("alpha",0.5,"time",0.2,"delay",0.2,"easetype","easeOutExpo"));
	}
	// Buying requires Upgradebuy to have a texture. Trains 2 to 5 cost 25000, 50000, 75000 and
	// 100000, and the balance must be strictly greater than the price, so exactly 25000 cannot buy
	// train 2. With 30000 and train 2, 5000 remains and the train is marked unlocked. Only the
	// branch matching Trainnumber can run.
	if(GameObject.Find("Upgradebuy").guiTexture.GetScreenRect().Contains(pos)&&GameObject.Find("Upgradebuy").guiTexture.texture!=null){
		print("In buy"+PlayerPrefs.GetInt(gameEnum.Money)+" train 2"+PlayerPrefs.GetString(gameEnum.Train2unlocked));
		if(Trainnumber==2&&PlayerPrefs.GetInt(gameEnum.Money)>25000){
			print("In if");
			PlayerPrefs.SetInt(gameEnum.Money,PlayerPrefs.GetInt(gameEnum.Money)-25000);
			
			PlayerPrefs.SetString(gameEnum.Train2unlocked,"true");
		
			GameObject.Find("Trainengines").GetComponent<Trainenginechange>().changeengine();
			Cash.guiText.text=""+PlayerPrefs.GetInt(gameEnum.Money);
		}
		else{
			
		}
		if(Trainnumber==3&&PlayerPrefs.GetInt(gameEnum.Money)>50000){
			PlayerPrefs.SetInt(gameEnum.Money,PlayerPrefs.GetInt(gameEnum.Money)-50000);
			PlayerPrefs.SetString(gameEnum.Train3unlocked,"true");
			GameObject.Find("Trainengines").GetComponent<Trainenginechange>().changeengine();
			Cash.guiText.text=""+PlayerPrefs.GetInt(gameEnum.Money);
		}
		else{
			
		}
		if(Trainnumber==4&&PlayerPrefs.GetInt(gameEnum.Money)>75000){
			PlayerPrefs.SetInt(gameEnum.Money,PlayerPrefs.GetInt(gameEnum.Money)-75000);
			PlayerPrefs.SetString(gameEnum.Train4unlocked,"true");
			GameObject.Find("Trainengines").GetComponent<Trainenginechange>().changeengine();
			Cash.guiText.text=""+PlayerPrefs.GetInt(gameEnum.Money);
		}
		else{
			
		}
		if(Trainnumber==5&&PlayerPrefs.GetInt(gameEnum.Money)>100000){
			PlayerPrefs.SetInt(gameEnum.Money,PlayerPrefs.GetInt(gameEnum.Money)-100000);
			PlayerPrefs.SetString(gameEnum.Train5unlocked,"true");
			GameObject.Find("Trainengines").GetComponent<Trainenginechange>().changeengine();
			Cash.guiText.text=""+PlayerPrefs.GetInt(gameEnum.Money);
		}
		else{
			
		}
	}
}
/// <summary>
/// Brings the main buttons back to the same spots Start uses, but with slower timings.
/// </summary>
void Menuup(){
	ismenu=true;
	iTween.MoveTo(GameObject.Find("Play").gameObject,iTween.Hash("y",0.065,"time",0.75,"delay",1.5,"easetype","easeOutExpo"));
	iTween.MoveTo(GameObject.Find("Moregames").gameObject,iTween.Hash("y",0.065,"time",0.75,"delay",1.75,"easetype","easeOutExpo"));
	iTween.MoveTo(GameObject.Find("Footerup").gameObject,iTween.Hash("y",0.88,"time",0.75,"delay",1.75,"easetype","easeOutExpo"));
	iTween.MoveTo(GameObject.Find("Footerdown").gameObject,iTween.Hash("y",0.005,"time",0.75,"delay",1,"easetype","easeOutExpo"));
	iTween.MoveTo(Cash,iTween.Hash("y",0.99,"time",0.5,"delay",2.85,"easetype","easeOutExpo"));
	islevelcomplete=false;
}
/// <summary>
/// Sends the main buttons and cash off-screen quickly, to y -1.5 or 1.5.
/// </summary>
void Menudown(){
	ismenu=false;
	iTween.MoveTo(GameObject.Find("Play").gameObject,iTween.Hash("y",-1.5,"time",0.25f,"delay",0.5,"easetype","easeInExpo"));
	iTween.MoveTo(GameObject.Find("Moregames").gameObject,iTween.Hash("y",-1.5,"time",0.25f,"delay",0.6,"easetype","easeInExpo"));
	iTween.MoveTo(GameObject.Find("Footerup").gameObject,iTween.Hash("y",1.5,"time",0.25f,"delay",1,"easetype","easeInExpo"));
	iTween.MoveTo(GameObject.Find("Footerdown").gameObject,iTween.Hash("y",-1.5,"time",0.25f,"delay",1,"easetype","easeInExpo"));
	iTween.MoveTo(Cash,iTween.Hash("y",1.5,"time",0.25f,"delay",1,"easetype","easeInExpo"));
	
}
/// <summary>
/// Sets Facebook to half alpha and fades the level-select and upgrade elements to 0, so they start
/// hidden.
/// </summary>
void Fadein(){
	iTween.FadeTo(GameObject.Find("Facebook"),iTween.Hash("alpha",0.5f,"time",1.0f,"delay",0.01f,"easetype","easeOutExpo"));
	iTween.FadeTo(GameObject.Find("Levelplay"),iTween.Hash("alpha",0,"time",0.1f,"delay",0.25,"easetype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find("Level1"),iTween.Hash("alpha",0,"time",0.1f,"delay",0.1f,"easetype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find("Level2"),iTween.Hash("alpha",0,"time",0.1f,"delay",0.1f,"easetype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find("Level3"),iTween.Hash("alpha",0,"time",0.1f,"delay",0.1f,"easetype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find("Level4"),iTween.Hash("alpha",0,"time",0.1f,"delay",0.1f,"easetype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find("Level5"),iTween.Hash("alpha",0,"time",0.1f,"delay",0.1f,"easetype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find("Level6"),iTween.Hash("alpha",0,"time",0.1f,"delay",0.1f,"easetype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find("Level7"),iTween.Hash("alpha",0,"time",0.1f,"delay",0.1f,"easetype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find("Level8"),iTween.Hash("alpha",0,"time",0.1f,"delay",0.1f,"easetype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find("Level9"),iTween.Hash("alpha",0,"time",0.1f,"delay",0.1f,"easetype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find("Level10"),iTween.Hash("alpha",0,"time",0.1f,"delay",0.1f,"easetype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find("Levelbg"),iTween.Hash("alpha",0,"time",0.1f,"delay",0.1f,"easetype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find("Select").gameObject,iTween.Hash("alpha",0,"time",0.1f,"delay",0.1,"easetype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find("Status").gameObject,iTween.Hash("alpha",0,"time",0.1f,"delay",0.1,"easetype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find("Next").gameObject,iTween.Hash("alpha",0,"time",0.1f,"delay",0.1,"easetype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find("Previous").gameObject,iTween.Hash("alpha",0,"time",0.1f,"delay",0.1,"easetype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find("Trainname").gameObject,iTween.Hash("alpha",0,"time",0.1,"delay",0.1,"easetype","easeOutExpo"));
}
/// <summary>
/// Writes defaults only for missing keys, so saved progress is kept: one level and train 1
/// unlocked, trains 2 to 5 locked, and money 0.
/// </summary>
void Initiateplayerpref(){
	if(!PlayerPrefs.HasKey(gameEnum.LevelsUnlocked)){
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,1);
	}
	if(!PlayerPrefs.HasKey(gameEnum.Train1unlocked)){
		PlayerPrefs.SetString(gameEnum.Train1unlocked,"true");
	}
	if(!PlayerPrefs.HasKey(gameEnum.Train2unlocked)){
		PlayerPrefs.SetString(gameEnum.Train2unlocked,"false");
	}
	if(!PlayerPrefs.HasKey(gameEnum.Train3unlocked)){
		PlayerPrefs.SetString(gameEnum.Train3unlocked,"false");
	}
	if(!PlayerPrefs.HasKey(gameEnum.Train4unlocked)){
		PlayerPrefs.SetString(gameEnum.Train4unlocked,"false");
	}
	if(!PlayerPrefs.HasKey(gameEnum.Train5unlocked)){
		PlayerPrefs.SetString(gameEnum.Train5unlocked,"false");
	}
	if(!PlayerPrefs.HasKey(gameEnum.Money)){
		PlayerPrefs.SetInt(gameEnum.Money,0);
	}

}
/// <summary>
/// For every child of the six groups, passes its current inset size and a 1280x720 reference to
/// Guitexscale.buttoncalculations. It then sets the inset at offset 0,0 to Screen.width divided by
/// the resulting ydashval and zval.
/// </summary>
void Scaleguitextures(){
	foreach (Transform t in Menugroup) {
		Guitexscale.buttoncalculations(t.guiTexture.pixelInset.width,t.guiTexture.pixelInset.height,1280,720);
		t.guiTexture.pixelInset=new Rect(0,0,Screen.width/Guitexscale.ydashval,Screen.width/Guitexscale.zval);
	}
	foreach (Transform t in Settingsgroup) {
		Guitexscale.buttoncalculations(t.guiTexture.pixelInset.width,t.guiTexture.pixelInset.height,1280,720);
		t.guiTexture.pixelInset=new Rect(0,0,Screen.width/Guitexscale.ydashval,Screen.width/Guitexscale.zval);
	}
	foreach (Transform t in Levelgroup) {
		Guitexscale.buttoncalculations(t.guiTexture.pixelInset.width,t.guiTexture.pixelInset.height,1280,720);
		t.guiTexture.pixelInset=new Rect(0,0,Screen.width/Guitexscale.ydashval,Screen.width/Guitexscale.zval);
	}
	foreach (Transform t in Upgradegroup) {
		Guitexscale.buttoncalculations(t.guiTexture.pixelInset.width,t.guiTexture.pixelInset.height,1280,720);
		t.guiTexture.pixelInset=new Rect(0,0,Screen.width/Guitexscale.ydashval,Screen.width/Guitexscale.zval);
	}
	foreach (Transform t in Levelsparent) {
		Guitexscale.buttoncalculations(t.guiTexture.pixelInset.width,t.guiTexture.pixelInset.height,1280,720);
		t.guiTexture.pixelInset=new Rect(0,0,Screen.width/Guitexscale.ydashval,Screen.width/Guitexscale.zval);
	}
	foreach (Transform t in Storegroup) {
		Guitexscale.buttoncalculations(t.guiTexture.pixelInset.width,t.guiTexture.pixelInset.height,1280,720);
		t.guiTexture.pixelInset=new Rect(0,0,Screen.width/Guitexscale.ydashval,Screen.width/Guitexscale.zval);
	}
}
/// <summary>
/// Sets the unlocked count to 10, which matches the ten level buttons checked in clickcontrol.
/// </summary>
void UnLockAllLevels(){
PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,10);
}
}

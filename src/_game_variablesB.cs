/*
 * Holds the game's shared state as static fields: level progress, currency, per-item store tables
 * keyed by item name, and play statistics. The first instance to wake survives scene loads and
 * resets everything through newGame, while later copies destroy themselves. Start syncs crystals
 * and total play time with PlayerPrefs, and each Update recomputes capacity, capacity use, item
 * count and resale value from the store tables.
 */
using UnityEngine;
using System.Collections;

public class _game_variablesB : MonoBehaviour {
	
	/// <summary>
	/// Static, so it outlives scene loads; the first instance to wake sets it, which marks every
	/// later instance as a duplicate.
	/// </summary>
	static bool created = false;
	
	public static bool GUIclicked = false;	
	
	// Level State
	public static int pointsCaptured = 1;	
	public static int nextAttackCost = 100;
	public static int lives = 3;
	public static bool shopVisible = false;
	public GameObject shopGO;
	public static bool gameplaying = false;
	public static bool battlerunning = false;
	public static bool battlelevel = false;
	public static GameObject attackPoint;
	public static bool minibossDefeated = false;
	public static bool bossDefeated = false;
	public GameObject mapGO;
	public GameObject GameOverMenu;
	
	public static bool titlescreen = true;
	public static int crystals = 100;
	public static int gold = 1000;
	
	public static int capacity = 150;
	
	public static int tutorialstep = 0;
	
	//STATS
	public static float total_time_played = 0;
	public static int gold_total = 0;
	public static int crystals_total = 0;
	public static int goldvalue = 0;
	public static int capacity_used = 0;
	public static int total_items = 0;
	
	//STORE
	public static Hashtable inventory_amount;
	public static Hashtable inventory_active;	
	public static Hashtable inventory_unlock_price;
	public static Hashtable inventory_price;
	
	public static Hashtable inventory_level;
	public static Hashtable inventory_level_max;
	public static Hashtable inventory_level_cost;
	
	public static Hashtable inventory_capacity;
	public static Hashtable inventory_loot;
	
	//items looted in battle
	public static int loot_gold;
	public static int loot_crystal;
	
	/// <summary>
	/// Resets level state, money, loot and every store table to starting values; crystals, total
	/// play time and the tutorial step are left as they are. Update recomputes capacity from
	/// pointsCaptured each frame, so the 150 set here lasts only until then.
	/// </summary>
	public static void newGame() {
		nextAttackCost = 100;
		lives = 3;
		minibossDefeated = false;
		bossDefeated = false;
		gold = 1000;
		goldvalue = 0;
		
		capacity = 150;
		
		// INVENTORY
		capacity_used = 0;
		total_items = 0;


			
		//INITIALIZE STORE
		inventory_amount = new Hashtable() { {"hero", 0},{"warrior", 20},{"axeman", 0},
			{"archer", 0},{"rogue", 0},{"bomb", 0},{"potion", 0},{"flame", 0},{"bribe", 0} };
		
		inventory_active = new Hashtable() { {"hero", false},{"warrior", "true"},{"axeman", false},{"archer", false},
			{"rogue", false},	{"bomb", false},{"potion", false},{"flame", false},{"bribe", false} };
			
		inventory_unlock_price = new Hashtable() { {"hero", 350},{"warrior", 30},{"axeman", 35},
			{"archer", 40},{"rogue", 45},{"bomb", 80},{"potion", 80},{"flame", 45},{"bribe", 80} };
		
		inventory_price = new Hashtable() { {"hero", 1000},{"warrior", 100},{"axeman", 150},
			{"archer", 190},{"rogue", 350},	{"bomb", 1000},{"potion", 600},{"flame", 250},{"bribe", 2500} };
			
		inventory_level = new Hashtable() { {"hero", 0},{"warrior", 0},{"axeman", 0},
			{"archer", 0},{"rogue", 0},	{"bomb", 0},{"potion", 0},{"flame", 0},{"bribe", 0} };
			
		inventory_level_max = new Hashtable() { {"hero", 4},{"warrior", 4},{"axeman", 4},
			{"archer", 4},{"rogue", 4},	{"bomb", 4},{"potion", 4},{"flame", 0},{"bribe", 4} };
			
		inventory_level_cost = new Hashtable() { {"hero", 2000},{"warrior", 1000},{"axeman", 1000},
			{"archer", 1000},{"rogue", 1200},{"bomb", 1500},{"potion", 1200},{"flame", 1000},{"bribe", 1000} };
			
		inventory_capacity = new Hashtable() { {"hero", 5},{"warrior", 1},{"axeman", 1},
			{"archer", 1},{"rogue", 5},	{"bomb", 0},{"potion", 0},{"flame", 0},{"bribe", 0} };
			
		inventory_loot = new Hashtable() { {"hero", 0},{"warrior", 0},{"axeman", 0},
			{"archer", 0},{"rogue", 0},	{"bomb", 0},{"potion", 0},{"flame", 0},{"bribe", 0} };
			
		loot_gold = 0;
		loot_crystal = 0;
		
	}
	
	public virtual void  Awake (){
		Main();
		if(!created) {
			// Keeps this game object through level loads
			DontDestroyOnLoad(this.transform.gameObject);
			created = true;
			newGame();
		}
		else {// Kills duplicate
			Destroy(this.transform.gameObject);
		}
	}
				
	public virtual void  Start (){
		GUIclicked = false;
		// GetInt returns 0 for a key never saved, so on first launch the current values (100
		// crystals, zero time) are written before loadPrefs reads them back, which keeps crystals
		// from loading as 0.
		if(PlayerPrefs.GetInt("GAMECONTINUED")==0)
		{
			savePrefs();
			PlayerPrefs.SetInt("GAMECONTINUED",1);
		}
		loadPrefs();
	}
	
	public virtual void  Update (){
		// With no shop object assigned, shopVisible keeps its last value.
		if (shopGO != null) {
			if(shopGO.active) shopVisible = true;
			else shopVisible = false;
		}
		
		
		// With pointsCaptured at 1, capacity is 18 + 2 = 20.
		capacity = 18 + 2 * pointsCaptured;
		
		int tmpC = 0, tmpA = 0, tmpL = 0;
		capacity_used = 0;
		total_items = 0;
		
		goldvalue = 0;
		
		// Each item adds amount times capacity to capacity_used and the floor of 80% of price
		// times amount to goldvalue; 20 warriors at price 100 and capacity 1 add 20 used and 1600
		// gold.
		foreach (string key in inventory_capacity.Keys) {
			// Table values are boxed objects, so each is turned into a string and parsed back to
			// an int.
			tmpC = int.Parse(inventory_capacity[key]+"");
			tmpA = int.Parse(inventory_amount[key]+"");
			tmpL = (int) Mathf.Floor(0.8f * int.Parse(inventory_price[key]+"") * tmpA);
			goldvalue+=tmpL;
			total_items+=tmpA;
			capacity_used += tmpC*tmpA;
		}
		
		total_time_played += Time.deltaTime;

		
	}
	
    //HOOK FOR TUTORIAL
    public static void tutorialCompleteStep(int s){
    	// Advances only when s equals the current step, so repeated or out-of-order calls change
    	// nothing; at step 2, completing 2 gives 3, and completing 2 again does nothing.
    	if(tutorialstep == s) tutorialstep+=1;
    }
    
    
    
    //PREFS
    public static void loadPrefs(){
    	crystals = PlayerPrefs.GetInt("CRYSTALS");        
        
        total_time_played = PlayerPrefs.GetFloat("TOTALTIME");
    }
    
    public static void savePrefs(){
    	PlayerPrefs.SetInt("CRYSTALS", crystals);
    	PlayerPrefs.SetFloat("TOTALTIME", total_time_played);
    }
    	
	public virtual void Main() {
		Application.targetFrameRate = 60;
	}
}

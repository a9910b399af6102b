/*
 * Builds a scrollable gallery of fish buttons, one per level, and shades each entry as unlocked or
 * locked against Data.fishLevel. FirstSetting must run once before anything else: it creates the
 * panels and fills a set of parallel lists that are all indexed the same way. These lists hold the
 * button, background, lock icon, body and wing renderers, original body material and original wing
 * colour for each fish. MyFishMenuSetAndActive later walks those lists to restore or darken each
 * fish before showing the menu. A click is passed on to Boast_Menu only for an unlocked level.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class MyFish_Menu : MonoBehaviour {

	public Text MainLevelText;

	public GameObject MyFish_3Item_Panel_Frefab;
	public GameObject MyFish_Item_71_72_Panel_Frefab;
	public GameObject MyFish_Item_73_Panel_Frefab;
	public GameObject MyFish_Item_74_Panel_Frefab;
	public GameObject MyFish_Item_75_Panel_Frefab;
	public GameObject Blank_Panel_Frefab;
	/// <summary>
	/// Put on the body of every locked fish; each fish's own body material is kept in
	/// MyFish_Material_Body_List so it can be put back.
	/// </summary>
	public Material FishShadowMaterial;

	public FishObject FishObject;
	public Boast_Menu Boast_Menu;
	public UI_Control UI_Control;
	public GameObject MyFishContentPanel;

	private SkinnedMeshRenderer Body_SkinnedMeshRenderer;
	private SkinnedMeshRenderer Wigs_SkinnedMeshRenderer;
	private Color32 BackImgColor_white = new Color32(255,255,255,255);
	private Color32 BackImgColor_gray = new Color32(139,139,139,255);
	private Color Wing_Black_Color = Color.black;

	/// <summary>
	/// Entry i of each list below belongs to the same fish, because FirstSetting appends to all of
	/// them in the same order; MyFishMenuSetAndActive relies on the counts matching.
	/// </summary>
	public List<Button> MyFish_Button_List = new List<Button>();
	public List<SkinnedMeshRenderer> MyFish_SkinnedMeshRenderer_Body_List = new List<SkinnedMeshRenderer>();
	public List<SkinnedMeshRenderer> MyFish_SkinnedMeshRenderer_Wigs_List = new List<SkinnedMeshRenderer>();
	public List<Color> MyFish_Wigs_DiffuseColor_List = new List<Color>();

	public List<Material> MyFish_Material_Body_List = new List<Material>();
	public List<Material> MyFish_Material_Wigs_List = new List<Material>();

	public List<Image> MyFish_LockImg_List = new List<Image>();
	public List<Image> MyFish_BackImg_List = new List<Image>();

	/// <summary>
	/// Scratch references reused for each panel and fish as it is built; they keep no meaning after
	/// FirstSetting returns.
	/// </summary>
	private GameObject gameObjectTemp;
	private GameObject gameObjectFish;
	private BoxCollider boxCollider;
	private float scaleFact;

	private Vector3 vectorZero = Vector3.zero;
	private Vector3 vectorOne = Vector3.one;
	private Quaternion rotationZero = Quaternion.Euler(0, 0, 0);

	/// <summary>
	/// The same values are used both as the spawn pose and as the local pose under the button once
	/// the fish is parented.
	/// </summary>
	private Vector3 positionFish = new Vector3(0, -15, -100);
	private Quaternion rotationFish = Quaternion.Euler(0, 90, 0);

	/// <summary>
	/// Holds the most recently created panel; after the first loop it is the last three-slot panel.
	/// </summary>
	private MyFish_3Item MyFish_3Item;

	/// <summary>
	/// Sets up the menu in order: three-slot panels for the ordinary fish, their button listeners
	/// and fish models, then the hand-built panels for levels 71 to 75. After that it saves the
	/// wing colours and adds a trailing blank panel.
	/// </summary>
	public void FirstSetting(){

		// The last five prefabs are left out because they have their own panels below. For
		// example, 76 prefabs give FishCount 71 and SetCounter 23, and the loop makes 24 panels
		// with 72 slots.
		int FishCount = FishObject.LevelFishPrefab_List.Count-5;
		int SetCounter=FishCount/3;
		int Counter=0;
		for(int i=0; i<=SetCounter; i++){
			gameObjectTemp = Instantiate(MyFish_3Item_Panel_Frefab, vectorZero, rotationZero);
			MyFish_3Item = gameObjectTemp.GetComponent<MyFish_3Item>();
			gameObjectTemp.transform.parent = MyFishContentPanel.transform;
			gameObjectTemp.transform.localPosition = vectorZero;
			gameObjectTemp.transform.localScale = vectorOne; 
			gameObjectTemp.transform.localRotation = rotationZero;
			// Each slot is filled only while Counter is below FishCount, and unused slots have
			// their button hidden. With FishCount 71, the last panel fills slots 0 and 1 and hides
			// Btn_2.
			if(Counter<FishCount){
				MyFish_Button_List.Add(this.MyFish_3Item.Btn_0);
				MyFish_BackImg_List.Add(this.MyFish_3Item.BackImg_0);
				this.MyFish_3Item.LevelTextSet(0, Counter);
				MyFish_LockImg_List.Add(this.MyFish_3Item.LockImg_0);
				Counter++; 
			}
			else{
				this.MyFish_3Item.Btn_0.gameObject.SetActive(false);
			}
			if(Counter<FishCount){
				MyFish_Button_List.Add(this.MyFish_3Item.Btn_1);
				MyFish_BackImg_List.Add(this.MyFish_3Item.BackImg_1);
				this.MyFish_3Item.LevelTextSet(1, Counter);
				MyFish_LockImg_List.Add(this.MyFish_3Item.LockImg_1);
				Counter++; 
			}
			else{
				this.MyFish_3Item.Btn_1.gameObject.SetActive(false);
			}		
			if(Counter<FishCount){
				MyFish_Button_List.Add(this.MyFish_3Item.Btn_2);
				MyFish_BackImg_List.Add(this.MyFish_3Item.BackImg_2);
				this.MyFish_3Item.LevelTextSet(2, Counter);
				MyFish_LockImg_List.Add(this.MyFish_3Item.LockImg_2);
				Counter++; 
			}
			else{
				this.MyFish_3Item.Btn_2.gameObject.SetActive(false);
			}	

		}
		// Hides the third background of the final three-slot panel whether or not that slot holds
		// a fish.
		this.MyFish_3Item.BackImg_2.gameObject.SetActive(false);

		for(int i=0; i<MyFish_Button_List.Count; i++){
			// The local copy gives each lambda its own index; capturing i directly would make
			// every button use the loop's final value.
			int onClickIndex = i;
			MyFish_Button_List[i].GetComponent<Button>().onClick.AddListener(() => FishSetAndActive(onClickIndex) );

			gameObjectFish = Instantiate(FishObject.LevelFishPrefab_List[i], positionFish, rotationFish);
			// Removing FishMove keeps the preview fish from running its movement code inside the
			// menu.
			Destroy (gameObjectFish.GetComponent<FishMove>());
			boxCollider = gameObjectFish.GetComponent<BoxCollider>();
			// The scale is taken from the collider depth before the collider is destroyed, so each
			// model ends up about the same length. For example, size.z 1.7 gives scaleFact 0.5 and
			// a local scale of 80.
			scaleFact=0.85f/boxCollider.size.z;
			Destroy (boxCollider);
			gameObjectFish.transform.parent = MyFish_Button_List[i].transform;
			gameObjectFish.transform.localPosition = positionFish;
			gameObjectFish.transform.localScale = Vector3.one*scaleFact*160;
			gameObjectFish.transform.localRotation = rotationFish;

			// Expects the body renderer at child(0).child(1) and the wing renderer at
			// child(0).child(2) of the fish; a different prefab hierarchy fails here.
			Body_SkinnedMeshRenderer = gameObjectFish.transform.GetChild(0).gameObject.transform.GetChild(1).gameObject.GetComponent<SkinnedMeshRenderer>();
			Wigs_SkinnedMeshRenderer = gameObjectFish.transform.GetChild(0).gameObject.transform.GetChild(2).gameObject.GetComponent<SkinnedMeshRenderer>();
			MyFish_SkinnedMeshRenderer_Body_List.Add(Body_SkinnedMeshRenderer);
			MyFish_SkinnedMeshRenderer_Wigs_List.Add(Wigs_SkinnedMeshRenderer);

			// Renderer.material returns this renderer's own material instance; it is stored so a
			// locked fish, given FishShadowMaterial, can later be restored.
			MyFish_Material_Body_List.Add(Body_SkinnedMeshRenderer.material);
			MyFish_Material_Wigs_List.Add(Wigs_SkinnedMeshRenderer.material);	
		}


		#region Case 71 & 72
		// These panels already contain their fish under each button, so nothing is instantiated or
		// scaled here. The click levels 71 to 75 are fixed numbers, while the list position of
		// these entries is FishCount onward; the two agree when FishCount is 71.
		gameObjectTemp = Instantiate(MyFish_Item_71_72_Panel_Frefab, vectorZero, rotationZero);
		MyFish_3Item = gameObjectTemp.GetComponent<MyFish_3Item>();

		MyFish_Button_List.Add(this.MyFish_3Item.Btn_0);
		MyFish_BackImg_List.Add(this.MyFish_3Item.BackImg_0);
		this.MyFish_3Item.Btn_0.GetComponent<Button>().onClick.AddListener(() => FishSetAndActive(71) );

		// The fish model is expected to be the first child of the button.
		gameObjectFish = this.MyFish_3Item.Btn_0.transform.GetChild(0).gameObject;

		Body_SkinnedMeshRenderer = gameObjectFish.transform.GetChild(0).gameObject.transform.GetChild(1).gameObject.GetComponent<SkinnedMeshRenderer>();
		Wigs_SkinnedMeshRenderer = gameObjectFish.transform.GetChild(0).gameObject.transform.GetChild(2).gameObject.GetComponent<SkinnedMeshRenderer>();
		MyFish_SkinnedMeshRenderer_Body_List.Add(Body_SkinnedMeshRenderer);
		MyFish_SkinnedMeshRenderer_Wigs_List.Add(Wigs_SkinnedMeshRenderer);

		MyFish_Material_Body_List.Add(Body_SkinnedMeshRenderer.material);
		MyFish_Material_Wigs_List.Add(Wigs_SkinnedMeshRenderer.material);	
		MyFish_LockImg_List.Add(this.MyFish_3Item.LockImg_0);


		MyFish_Button_List.Add(this.MyFish_3Item.Btn_1);
		MyFish_BackImg_List.Add(this.MyFish_3Item.BackImg_1);
		this.MyFish_3Item.Btn_1.GetComponent<Button>().onClick.AddListener(() => FishSetAndActive(72) );

		gameObjectFish = this.MyFish_3Item.Btn_1.transform.GetChild(0).gameObject;

		Body_SkinnedMeshRenderer = gameObjectFish.transform.GetChild(0).gameObject.transform.GetChild(1).gameObject.GetComponent<SkinnedMeshRenderer>();
		Wigs_SkinnedMeshRenderer = gameObjectFish.transform.GetChild(0).gameObject.transform.GetChild(2).gameObject.GetComponent<SkinnedMeshRenderer>();
		MyFish_SkinnedMeshRenderer_Body_List.Add(Body_SkinnedMeshRenderer);
		MyFish_SkinnedMeshRenderer_Wigs_List.Add(Wigs_SkinnedMeshRenderer);

		MyFish_Material_Body_List.Add(Body_SkinnedMeshRenderer.material);
		MyFish_Material_Wigs_List.Add(Wigs_SkinnedMeshRenderer.material);	
		MyFish_LockImg_List.Add(this.MyFish_3Item.LockImg_1);


		gameObjectTemp.transform.parent = MyFishContentPanel.transform;
		gameObjectTemp.transform.localPosition = vectorZero;
		gameObjectTemp.transform.localScale = vectorOne;
		gameObjectTemp.transform.localRotation = rotationZero;
		#endregion
		#region Case 73
		gameObjectTemp = Instantiate(MyFish_Item_73_Panel_Frefab, vectorZero, rotationZero);
		MyFish_3Item = gameObjectTemp.GetComponent<MyFish_3Item>();

		MyFish_Button_List.Add(this.MyFish_3Item.Btn_0);
		MyFish_BackImg_List.Add(this.MyFish_3Item.BackImg_0);
		this.MyFish_3Item.Btn_0.GetComponent<Button>().onClick.AddListener(() => FishSetAndActive(73) );

		gameObjectFish = this.MyFish_3Item.Btn_0.transform.GetChild(0).gameObject;

		Body_SkinnedMeshRenderer = gameObjectFish.transform.GetChild(0).gameObject.transform.GetChild(1).gameObject.GetComponent<SkinnedMeshRenderer>();
		Wigs_SkinnedMeshRenderer = gameObjectFish.transform.GetChild(0).gameObject.transform.GetChild(2).gameObject.GetComponent<SkinnedMeshRenderer>();
		MyFish_SkinnedMeshRenderer_Body_List.Add(Body_SkinnedMeshRenderer);
		MyFish_SkinnedMeshRenderer_Wigs_List.Add(Wigs_SkinnedMeshRenderer);

		MyFish_Material_Body_List.Add(Body_SkinnedMeshRenderer.material);
		MyFish_Material_Wigs_List.Add(Wigs_SkinnedMeshRenderer.material);
		MyFish_LockImg_List.Add(this.MyFish_3Item.LockImg_0);

		gameObjectTemp.transform.parent = MyFishContentPanel.transform;
		gameObjectTemp.transform.localPosition = vectorZero;
		gameObjectTemp.transform.localScale = vectorOne;
		gameObjectTemp.transform.localRotation = rotationZero;
		#endregion
		#region Case 74
		gameObjectTemp = Instantiate(MyFish_Item_74_Panel_Frefab, vectorZero, rotationZero);
		MyFish_3Item = gameObjectTemp.GetComponent<MyFish_3Item>();

		MyFish_Button_List.Add(this.MyFish_3Item.Btn_0);
		MyFish_BackImg_List.Add(this.MyFish_3Item.BackImg_0);
		this.MyFish_3Item.Btn_0.GetComponent<Button>().onClick.AddListener(() => FishSetAndActive(74) );

		gameObjectFish = this.MyFish_3Item.Btn_0.transform.GetChild(0).gameObject;

		Body_SkinnedMeshRenderer = gameObjectFish.transform.GetChild(0).gameObject.transform.GetChild(1).gameObject.GetComponent<SkinnedMeshRenderer>();
		Wigs_SkinnedMeshRenderer = gameObjectFish.transform.GetChild(0).gameObject.transform.GetChild(2).gameObject.GetComponent<SkinnedMeshRenderer>();
		MyFish_SkinnedMeshRenderer_Body_List.Add(Body_SkinnedMeshRenderer);
		MyFish_SkinnedMeshRenderer_Wigs_List.Add(Wigs_SkinnedMeshRenderer);

		MyFish_Material_Body_List.Add(Body_SkinnedMeshRenderer.material);
		MyFish_Material_Wigs_List.Add(Wigs_SkinnedMeshRenderer.material);
		MyFish_LockImg_List.Add(this.MyFish_3Item.LockImg_0);

		gameObjectTemp.transform.parent = MyFishContentPanel.transform;
		gameObjectTemp.transform.localPosition = vectorZero;
		gameObjectTemp.transform.localScale = vectorOne;
		gameObjectTemp.transform.localRotation = rotationZero;

		#endregion
		#region Case 75
		gameObjectTemp = Instantiate(MyFish_Item_75_Panel_Frefab, vectorZero, rotationZero);
		MyFish_3Item = gameObjectTemp.GetComponent<MyFish_3Item>();

		MyFish_Button_List.Add(this.MyFish_3Item.Btn_0);
		MyFish_BackImg_List.Add(this.MyFish_3Item.BackImg_0);
		this.MyFish_3Item.Btn_0.GetComponent<Button>().onClick.AddListener(() => FishSetAndActive(75) );

		gameObjectFish = this.MyFish_3Item.Btn_0.transform.GetChild(0).gameObject;

		Body_SkinnedMeshRenderer = gameObjectFish.transform.GetChild(0).gameObject.transform.GetChild(1).gameObject.GetComponent<SkinnedMeshRenderer>();
		Wigs_SkinnedMeshRenderer = gameObjectFish.transform.GetChild(0).gameObject.transform.GetChild(2).gameObject.GetComponent<SkinnedMeshRenderer>();
		MyFish_SkinnedMeshRenderer_Body_List.Add(Body_SkinnedMeshRenderer);
		MyFish_SkinnedMeshRenderer_Wigs_List.Add(Wigs_SkinnedMeshRenderer);

		MyFish_Material_Body_List.Add(Body_SkinnedMeshRenderer.material);
		MyFish_Material_Wigs_List.Add(Wigs_SkinnedMeshRenderer.material);		
		MyFish_LockImg_List.Add(this.MyFish_3Item.LockImg_0);

		gameObjectTemp.transform.parent = MyFishContentPanel.transform;
		gameObjectTemp.transform.localPosition = vectorZero;
		gameObjectTemp.transform.localScale = vectorOne;
		gameObjectTemp.transform.localRotation = rotationZero;

		#endregion

		// Runs after every renderer has been added, so there is one saved colour per fish. It also
		// runs before any wing is painted black, so the saved value is the fish's own colour.
		for(int i=0; i<MyFish_SkinnedMeshRenderer_Wigs_List.Count; i++){
			MyFish_Wigs_DiffuseColor_List.Add(MyFish_SkinnedMeshRenderer_Wigs_List[i].material.GetColor ("_DiffuseColor") );
		}

		// A blank panel is added after all the fish panels, so it is the last child of the content
		// panel.
		gameObjectTemp = Instantiate(Blank_Panel_Frefab, vectorZero, rotationZero);
		gameObjectTemp.transform.parent = MyFishContentPanel.transform;
		gameObjectTemp.transform.localPosition = vectorZero;
		gameObjectTemp.transform.localScale = vectorOne;
		gameObjectTemp.transform.localRotation = rotationZero;

	}

	/// <summary>
	/// Clicks on fish above the player's level are ignored, so a locked button does nothing.
	/// </summary>
	private void FishSetAndActive(int level){
		if(level<=Data.fishLevel){
			Boast_Menu.FishSetAndActive(level);
		}
	}

	/// <summary>
	/// A fish counts as unlocked when its list index is at most Data.fishLevel. For example, with
	/// fishLevel 3, entries 0 to 3 get their own look and the rest are darkened.
	/// </summary>
	public void MyFishMenuSetAndActive(){
		MainLevelText.text = Data.fishLevel.ToString();
		for(int i=0; i<MyFish_Button_List.Count; i++){
			if(i<=Data.fishLevel){
				// Puts back the body material saved in FirstSetting, undoing a shadow material set
				// on an earlier call.
				MyFish_SkinnedMeshRenderer_Body_List[i].material = MyFish_Material_Body_List[i];
				MyFish_SkinnedMeshRenderer_Wigs_List[i].material.SetColor ("_DiffuseColor", MyFish_Wigs_DiffuseColor_List[i]);
				MyFish_LockImg_List[i].gameObject.SetActive(false);
				// Ordinary entries alternate between the two colours in
				// UI_Control.BackImgColorList by even or odd index; entries from index 71 on use
				// plain white.
				if(i<71){
					MyFish_BackImg_List[i].color = UI_Control.BackImgColorList[i%2];	
				}
				else{
					MyFish_BackImg_List[i].color = BackImgColor_white;
				}
			}
			else{
				MyFish_SkinnedMeshRenderer_Body_List[i].material = FishShadowMaterial;
				// Only the wing colour is changed, not the whole material, so the colour saved in
				// MyFish_Wigs_DiffuseColor_List can restore it later.
				MyFish_SkinnedMeshRenderer_Wigs_List[i].material.SetColor ("_DiffuseColor", Wing_Black_Color);
				MyFish_LockImg_List[i].gameObject.SetActive(true);
				MyFish_BackImg_List[i].color = BackImgColor_gray;
			}
		}
		// The menu is activated only after every entry has been shaded, so it appears with the
		// current lock state.
		this.gameObject.SetActive(true);
	}	

	public void SetActiveFalse(){
		this.gameObject.SetActive(false);
	}

	/// <summary>
	/// Reports activeSelf, the menu's own active flag, which ignores whether its parents are
	/// active.
	/// </summary>
	public bool ActiveStateGet(){
		return this.gameObject.activeSelf;
	}

}

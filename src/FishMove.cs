/*
 * Moves one creature each frame: it switches between a flying state, where it steers toward a
 * randomly varied heading in the y–z plane, and a resting state, where it eases toward a random
 * landing rotation. When matchFish is set, it steers toward that partner instead, and the side
 * marked matchFishMain checks for arrival. On arrival, equal fishLevel asks FishObject to spawn
 * the next level and hides both creatures; unequal levels reset Data.OneAuto_Left_Count and send
 * both flying. Separately, it emits coin bubbles on a timer, keeps its bubble and appear particle
 * following it, and re-randomises speed, pitch and direction on their own countdowns.
 */
using UnityEngine;

public class FishMove : MonoBehaviour {
	

	public bool fly_Ing=true;
	private Vector3 Fly_Position;
	private float fly_LeftTime;

	public int Butterfly_Version;

	private Quaternion Land_Rotation;
	public FishObject FishObject;

	public ParticleSystem AppearPartic;

	public int fishLevel;

	public GameObject matchFish;
	public FishMove matchFishFishMove;
	public bool matchFishMain;

	public bool escape=false;

	public Vector3 MyBoxColliderSize;
	public Animator ButterflyAnimator;

	public GameObject BubbleObject;

	public int fishEachCoinValue=2;

	private float updataLeftTime;

	public bool MoveRight=true;
	public float UpDownValue=20;
	private Quaternion fishRotation;
	private Vector3 moveVector3=Vector3.forward;
	public float Speed=0.5f;
	public float SpeedNow=0.5f;
	private bool oneAutoCheck=false;


	public float speedRandomLeftTime;
	public float xRandomLeftTime;
	private float turnRandomLeftTime;

	private Vector3 bubbleScale=new Vector3(0f,0f,1f);

	private Vector3 appearParticPosition;

	private Vector3 matchFishPosition=Vector3.zero;

	private float matchFishUpDownValue;

	

	public float fishCoinCreateLeftTime=Data.fishCoinCreateTime;

	private Vector3 fishCoinPosition;

	//--------------彎曲度---------
	public float curveSpeed=2.5f;


	//設置魚飛行的狀態
	public void Fly_Animation(bool fly,bool gameDataLoad=false){
		// Flying lasts 10–20 s with x in 101–900; resting lasts 5–10 s (0.1–10 s when
		// gameDataLoad) with x in 0–100, while y and z are kept.
		if(fly){
			fly_Ing=true;
			fly_LeftTime=Random.Range(10f,20f);
			Fly_Position.x=Random.Range(101f,900);
			if(Butterfly_Version==1){
				ButterflyAnimator.runtimeAnimatorController=FishObject.Butterfly_Fly_Ani;
			}else{
				ButterflyAnimator.runtimeAnimatorController=FishObject.Butterfly_Fly_Ani2;
			}
		}else{
			fly_Ing=false;
			if(gameDataLoad){
				fly_LeftTime=Random.Range(0.1f,10f);
			}else{
				fly_LeftTime=Random.Range(5f,10f);
			}
			
			Fly_Position.x=Random.Range(0f,100);

			// Resting spins randomly about x with fixed y and z angles, and Update approaches it
			// at a rate of deltaTime.
			Land_Rotation=Quaternion.Euler(Random.Range(0f,360f), -180, 90);

			if(Butterfly_Version==1){
				ButterflyAnimator.runtimeAnimatorController=FishObject.Butterfly_all_Ani;
			}else{
				ButterflyAnimator.runtimeAnimatorController=FishObject.Butterfly_all_Ani2;
			}
		}
		
		Fly_Position.y=transform.position.y;
		Fly_Position.z=transform.position.z;
		transform.position = Fly_Position;
	}

	public void BubbleObjectSet(GameObject BubbleObjectT,bool oneAutoCheck_T=false){
		// oneAutoCheck is stored so that a later successful merge knows whether to add to
		// Data.OneAuto_Left_Count.
		oneAutoCheck=oneAutoCheck_T;
		BubbleObject=BubbleObjectT;
		// Scale is uniform, 1.1818181 times the collider depth; a z size of 0.55 gives about 0.65
		// on every axis.
		bubbleScale.x=MyBoxColliderSize.z*1.1818181f;
		bubbleScale.y=bubbleScale.z=bubbleScale.x;
		BubbleObject.transform.localScale=bubbleScale;
	}


	public void BubbleObjectRemove(){
		if(BubbleObject!=null){
			BubbleObject.SetActive(false);
			BubbleObject=null;
		}
	}


	void Update() {

		// smoothDeltaTime is the step for every timer and lerp in this frame.
		updataLeftTime=Time.smoothDeltaTime;

		fishCoinCreateLeftTime-=updataLeftTime;
		if(fishCoinCreateLeftTime<0){
			// The coin appears half a collider depth ahead and 0.7 of the collider height up; the
			// timer restarts at the full interval and drops any overshoot.
			fishCoinPosition=transform.position+transform.forward*MyBoxColliderSize.z*0.5f;
			fishCoinPosition.y+=MyBoxColliderSize.y*0.7f;
			FishObject.InsertFishCoinBubble(fishCoinPosition,fishEachCoinValue);
			fishCoinCreateLeftTime=Data.fishCoinCreateTime;
		}

	
		
		if(matchFish==null){
			// The fly/rest timer runs only while unmatched, so a creature heading to a partner
			// keeps its state.
			fly_LeftTime-=updataLeftTime;
			if(fly_LeftTime<0){
				if(fly_Ing){
					Fly_Animation(false);
				}else{
					Fly_Animation(true);
				}
			}
			
			
			if(fly_Ing){			//飛行模式
				
				// SpeedNow approaches Speed at rate 3 per second; with Speed 1, SpeedNow 0.5 and a
				// step of 0.02, it becomes 0.53.
				SpeedNow=SpeedNow+(Speed-SpeedNow)*updataLeftTime*3;

				if(MoveRight){
					// A yaw of 0 or -180 faces +z or -z, and the roll tilts the body; faster
					// creatures turn quicker because the lerp factor scales with SpeedNow and
					// curveSpeed.
					fishRotation=Quaternion.Lerp(transform.rotation,Quaternion.Euler(UpDownValue,0,-45),updataLeftTime*SpeedNow*curveSpeed); 
				}else{
					fishRotation=Quaternion.Lerp(transform.rotation,Quaternion.Euler(UpDownValue,-180,45),updataLeftTime*SpeedNow*curveSpeed);
				}
				transform.rotation=fishRotation;
				
				moveVector3=transform.forward*SpeedNow*updataLeftTime;
				// Zeroing x keeps motion in the y–z plane, so x stays as Fly_Animation set it.
				moveVector3.x=0f;
				transform.position+=moveVector3;
			}else{		//降落到葉子模式

				transform.rotation=Quaternion.Lerp(transform.rotation,Land_Rotation,updataLeftTime);
			}

			 
		}else{
			//有匹配的魚
			SpeedNow=SpeedNow+(2.5f-SpeedNow)*updataLeftTime*3;
			
			
			
			
			
			// While matched, speed heads to 2.5 whatever Speed is, and facing follows which side
			// of the partner it is on in z.
			if(transform.position.z<matchFish.transform.position.z){
				MoveRight=true;
			}else{
				MoveRight=false;
			}
			
			
			matchFishPosition.x=transform.position.x;
			matchFishPosition.y=matchFish.transform.position.y;
			matchFishPosition.z=matchFish.transform.position.z;
			if(transform.position.z<matchFish.transform.position.z){
				// Pitch is minus the atan2 of height gap over the z distance, in degrees; a
				// partner 1 up and 1 across gives -45, which raises the nose.
				matchFishUpDownValue=-Mathf.Atan2(matchFishPosition.y-transform.position.y,matchFishPosition.z-transform.position.z)*180f/Mathf.PI;
			}else{
				matchFishUpDownValue=-Mathf.Atan2(matchFishPosition.y-transform.position.y,transform.position.z-matchFishPosition.z)*180f/Mathf.PI;
			}
			
			//--------------------往matchFish移動------------------
			if(MoveRight){
				fishRotation=Quaternion.Lerp(transform.rotation,Quaternion.Euler(matchFishUpDownValue,0,0),updataLeftTime*SpeedNow*curveSpeed); 
			}else{
				fishRotation=Quaternion.Lerp(transform.rotation,Quaternion.Euler(matchFishUpDownValue,-180,0),updataLeftTime*SpeedNow*curveSpeed);
			}
			transform.rotation=fishRotation;
			
			moveVector3=transform.forward*SpeedNow*updataLeftTime;
			moveVector3.x=0f;
			transform.position+=moveVector3;
			

			//配對成功
			if(matchFishMain){
				// Only the main side tests arrival, using the summed y and z gaps under 0.3, so
				// each pair resolves once.
				if(Mathf.Abs(matchFishPosition.z-transform.position.z)+Mathf.Abs(matchFishPosition.y-transform.position.y)<0.3f){
					if(fishLevel==matchFishFishMove.fishLevel){		//配對成功 創造下一等級的魚
						// If LevelFishInsert returns false, nothing is hidden, but the link and
						// bubbles are still cleared below.
						if(FishObject.LevelFishInsert(fishLevel+1,(transform.position+matchFishPosition)/2f,transform.rotation)){
							
							FishObject.Sound_Control.FishCreate_True_Play();

							gameObject.SetActive(false);
							matchFish.SetActive(false);

							FishObject.FishCountUI_Set();

							//判斷是否一鍵自動中 如果不是 才增加下一次一鍵自動的計數
							if(oneAutoCheck==false){
								Data.OneAuto_Left_Count++;
								FishObject.OneAutoUI_Set();
							}

							
							//--------- 如果商店有開 更新商店畫面 -------------
							if(FishObject.FishShop_Menu.ActiveStateGet()){
								FishObject.FishShop_Menu.FishLevelCount_Set();
							}
						}
						
						
					}else{		//配對不成功 兩隻魚飛走
						FishObject.FishCreate_False_Play();
						
						Data.OneAuto_Left_Count=0;
						FishObject.OneAutoUI_Set();
						
						if(fly_Ing==false){
							Fly_Animation(true);
						}
						if(matchFishFishMove.fly_Ing==false){
							matchFishFishMove.Fly_Animation(true);
						}
					}
					// Both sides are unlinked and lose their bubbles on any outcome, so next frame
					// both move normally again.
					matchFishFishMove.matchFish=null;
					matchFishFishMove.BubbleObjectRemove();
					matchFish=null;
					BubbleObjectRemove();
				}
				
			}//-------------END配對成功--------------
		}


		//------------------控制氣泡 與其它特效移動位置--------------------
		if(AppearPartic!=null){
			appearParticPosition=transform.position;
			appearParticPosition.y-=0.15f;
			AppearPartic.transform.position=appearParticPosition;
			// A particle that has stopped playing is dropped and no longer followed.
			if(AppearPartic.isPlaying==false){
				AppearPartic=null;
			}
		}
		if(BubbleObject!=null){
			moveVector3=transform.position;
			moveVector3.x+=0.5f;
			BubbleObject.transform.position=moveVector3;
		}


		// Crossing a z limit turns the creature inward; an escape ends with a burst of 1.5 that
		// decays toward a new Speed of 0.4–0.7.
		if(transform.position.z>MainCamera.rightLimit){
			MoveRight=false;
			if(escape){
				escape=false;
				Speed=Random.Range(0.4f,0.7f);
				SpeedNow=1.5F;
			}
		}else if(transform.position.z<MainCamera.leftLimit){
			MoveRight=true;
			if(escape){
				escape=false;
				Speed=Random.Range(0.4f,0.7f);
				SpeedNow=1.5F;
			}
		}
		
		if(transform.position.y>MainCamera.upLimit){
			// Negative UpDownValue raises the nose, so past the top a climbing pitch is replaced
			// with 0–20, which descends.
			if(UpDownValue<0){
				UpDownValue=Random.Range(0f,20f);
			}
			
		}else if(transform.position.y<MainCamera.downLimit){
			if(UpDownValue>0){
				UpDownValue=Random.Range(-20f,0f);
			}
			
		}
		

		
		speedRandomLeftTime-=updataLeftTime;
		xRandomLeftTime-=updataLeftTime;
		turnRandomLeftTime-=updataLeftTime;
		
		
		// Expiry also ends an escape; speeds above 0.7 last 1–2 s, slower ones 3–5 s.
		if(speedRandomLeftTime<0){
			if(escape){
				escape=false;
			}
			
			Speed=Random.Range(0.4f,1f);
			
			
			if(Speed>0.7f){
				speedRandomLeftTime=Random.Range(1f,2f);
			}else{
				speedRandomLeftTime=Random.Range(3f,5f);
			}
		}
		if(xRandomLeftTime<0){
			UpDownValue=Random.Range(-20f,20f);
			xRandomLeftTime=Random.Range(3f,5f);
			
		}
		if(turnRandomLeftTime<0){
			// turnRandomLeftTime starts at 0, so the first frame flips direction; later flips come
			// every 5–30 s.
			MoveRight=!MoveRight;
			turnRandomLeftTime=Random.Range(5f,30f);
		}
	}
	
}

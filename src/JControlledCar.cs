/*
 * Drives a JCar from touch joystick and keyboard input while the game state is Gaming. Update
 * turns input into flags (falg for throttle, N_shift for gear intent) and handles hotkeys.
 * FixedUpdate turns those flags and brake into gear shifts, a steer value and an accel value for
 * HandleMotor. ClickBrake, ClickSpeed, ClickR, ClickD and ClickP set the flags, and ClickBrake
 * also swaps the lamp objects.
 */
using UnityEngine;

public class JControlledCar : JCar {
	public bool automatic = true;
	private float steer;
	private float accel;
	public bool brake;
	public float shiftDownRPM = 1500;
	public float shiftUpRPM = 2700;
	public int N_shift = 2;
	
	private float m_fScreenWidth = 1024.0f;
	private float m_fScreenHeight = 768.0f;
	private float m_fScaleWidth;
	private float m_fScaleHeight;
	
	
	public GameObject chedeng1_liang;
	public GameObject chedeng2_liang;
	public GameObject Quad1_glow;
	public GameObject Quad2_glow;
	public GameObject Quad3_glow;
	public GameObject Quad4_glow;
	
	public GameObject chedeng1_mie;
	public GameObject chedeng2_mie;
	public GameObject chedeng3_mie;
	public GameObject chedeng4_mie;
	
	public bool falg;
	
	
	
	
	void Update () {

		if(GameManger.inter.gameState==GameManger.GameState.Gaming){
			if(Input.GetKeyDown("page up")) ShiftUp();
			if(Input.GetKeyDown("page down")) ShiftDown();
			if(Input.GetKeyDown("g")) automatic = !automatic;	
			if(Input.GetKeyDown("t")) {
				// T cycles the drive Front, All, Back, then Front again; afterwards every wheel's
				// motor and brake torque is zeroed so no wheel keeps the previous drive's values.
				switch(wheelDrive) {
					case JWheelType.Front:
						wheelDrive = JWheelType.All;break;
					case JWheelType.Back:
						wheelDrive =JWheelType.Front;break;
					case JWheelType.All:
						wheelDrive =JWheelType.Back;break;
				}
				foreach(WheelData w in wheels) {
					WheelCollider wc = w.col;
					wc.motorTorque=0;
					wc.brakeTorque=0;
				}
			}

			// Any vertical joystick input turns throttle on, and its sign sets N_shift to 1 or 0.
			// Horizontal-only input or no input turns throttle off and leaves N_shift unchanged.
			if(JoystickTouch.vertical!=0 || JoystickTouch.horizontal!=0){
				if (JoystickTouch.vertical!=0){
					ClickSpeed(true);
					
					if(JoystickTouch.vertical>0) ClickR();
					else ClickD();
				}
				else{
					ClickSpeed(false);
				}
			}
			else{
				ClickSpeed(false);
			}
		}
	}

	
	void FixedUpdate () {
		if(GameManger.inter.gameState == GameManger.GameState.Gaming){
		// N_shift 1 shifts up out of gear 0, N_shift 0 shifts down to gear 1, and N_shift 2 holds
		// the brake, as does the brake button while ClickBrake keeps brake set.
		if(N_shift == 1 && CurrentGear==0){
				ShiftUp();
			}
			if(N_shift == 0 && CurrentGear==1){ 
				ShiftDown();
			}
			bool braking = N_shift == 2 || brake;
		// Scaled by deltaTime, so full deflection of 1 at a 0.02 step gives a steer of 0.6.
		steer = JoystickTouch.horizontal*30f *Time.deltaTime; 

		if(automatic) {
			// Reads accel from the previous step, because accel is only updated below.
			if(MotorRPM > shiftUpRPM && accel > 0f) {
				ShiftUp();	
			} else if(MotorRPM < shiftDownRPM && CurrentGear > 1) {
				ShiftDown();
			}	
		}
		
		// Throttle rises 2 per second and falls 0.005 per step, held within 0 to 1.2 both ways; at
		// a 0.02 step, rising from 0 reaches 1.2 in 30 steps, while falling back takes 240.
		if(!falg)
		{
			accel -=0.005f;
			accel = Mathf.Clamp(accel,0f,1.2f);
		}else{
			accel += Time.deltaTime * 2f;
			accel = Mathf.Clamp(accel,0f,1.2f);
		}
		
		// This runs after clamping, so -1 reaches HandleMotor; on the next non-braking step the
		// clamp pulls it back to 0 first.
		if(braking){
			accel = -1f;
		}
		
		HandleMotor(steer, accel);
		}
	}
	void Awake(){
		m_fScaleWidth = Screen.width / m_fScreenWidth;
		m_fScaleHeight = Screen.height / m_fScreenHeight;
		
		brake = falg = false;
		Quad1_glow.renderer.enabled = false;
		Quad2_glow.renderer.enabled = false;
		Quad3_glow.renderer.enabled = false;
		Quad4_glow.renderer.enabled = false;
	}
	
	/// <summary>
	/// Press lights the _liang objects and glow quads and hides the _mie objects; release does the
	/// reverse, and brake follows press.
	/// </summary>
	public void ClickBrake(bool press){
		if(press){
			chedeng1_liang.SetActive(true);
			chedeng2_liang.SetActive(true);
			Quad1_glow.renderer.enabled = true;
			Quad2_glow.renderer.enabled = true;
			Quad3_glow.renderer.enabled = true;
			Quad4_glow.renderer.enabled = true;
			
			chedeng1_mie.SetActive(false);
			chedeng2_mie.SetActive(false);
			chedeng3_mie.SetActive(false);
			chedeng4_mie.SetActive(false);
			
			brake = true;
			
		}else{
			chedeng1_liang.SetActive(false);
			chedeng2_liang.SetActive(false);
			
			chedeng1_mie.SetActive(true);
			chedeng2_mie.SetActive(true);
			chedeng3_mie.SetActive(true);
			chedeng4_mie.SetActive(true);
			
			
		Quad1_glow.renderer.enabled = false;
		Quad2_glow.renderer.enabled = false;
		Quad3_glow.renderer.enabled = false;
		Quad4_glow.renderer.enabled = false;
		
			brake = false;
		}
	}
	
	public void ClickSpeed(bool press){
		falg = press;
	}
	
	public void ClickR(){
		N_shift = 1;
	}
	
	public void ClickD(){
		N_shift = 0;
	}
	
	public void ClickP(){
		N_shift = 2;
	}
}

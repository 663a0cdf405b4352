using UnityEngine;

public enum JWheelType { Front, Back, All }

[System.Serializable]
public class WheelData {
	public WheelCollider col;
	public bool front;
}

public class JCar : MonoBehaviour {
	public JWheelType wheelDrive = JWheelType.Back;
	public WheelData[] wheels;
	// Gear 0 is reverse, 1 and up go forward.
	public float[] gears = {-3.5f, 3.6f, 2.1f, 1.4f, 1.0f, 0.8f};
	public float motorTorque = 60f;
	public float brakeTorque = 300f;
	public float maxSteer = 30f;
	public float idleRPM = 800f;
	public bool MotorRunning = true;
	
	[HideInInspector]
	public int CurrentGear = 1;
	[HideInInspector]
	public float MotorRPM;
	[HideInInspector]
	public float CurrentSpeed;
	[HideInInspector]
	public float TotalDistance;
	
	public void ShiftUp(){
		if(CurrentGear < gears.Length-1)
			CurrentGear++;
	}
	
	public void ShiftDown(){
		if(CurrentGear > 0)
			CurrentGear--;
	}
	
	/// <summary>
	/// Called each physics step. accel above 0 drives the wheels that wheelDrive names through the
	/// current gear; below 0 it brakes every wheel and drives none.
	/// </summary>
	public void HandleMotor(float steer, float accel){
		float rpm = 0;
		int driven = 0;
		foreach(WheelData w in wheels) {
			if(w.front) w.col.steerAngle = steer*maxSteer;
			bool drive = wheelDrive == JWheelType.All || w.front == (wheelDrive == JWheelType.Front);
			w.col.motorTorque = drive && accel > 0 ? accel*motorTorque*gears[CurrentGear] : 0;
			w.col.brakeTorque = accel < 0 ? -accel*brakeTorque : 0;
			if(drive) {
				rpm += w.col.rpm;
				driven++;
			}
		}
		MotorRPM = Mathf.Max(idleRPM, Mathf.Abs(rpm/driven*gears[CurrentGear]));
		// Speed in km/h; in reverse gear the odometer counts back.
		CurrentSpeed = rigidbody.velocity.magnitude*3.6f;
		TotalDistance += rigidbody.velocity.magnitude*Time.deltaTime*(CurrentGear==0 ? -1 : 1);
	}
}
